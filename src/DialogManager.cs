/*
 * Plays a Dialog one sentence at a time. StartDialog opens the animator panel, shows the name and
 * queues every sentence. Each DisplayNextSentence call then types the next sentence into
 * dialogText, one character per frame. When the queue is empty, the panel closes and the active
 * Story scene decides which main play scene loads next.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DialogManager : MonoBehaviour
{
    public Text nameText;
    public Text dialogText;
    public Animator animator;
    public Queue<string> kalimatnya;
  
    // Start is called before the first frame update
    void Start()
    {
        // StartDialog uses this queue, so it must not be called before Start has run.
        kalimatnya = new Queue<string>();
    }

    public void StartDialog(Dialog dialog)
    {
        animator.SetBool("IsOpen", true);
        Debug.Log("Start Story");

        nameText.text = dialog.name;

        kalimatnya.Clear();

        foreach (string kalimat in dialog.kalimatnya)
        {
            kalimatnya.Enqueue(kalimat);
        }

        DisplayNextSentence();
    }

    public void DisplayNextSentence()
    {
        if (kalimatnya.Count == 0)
        {
            EndDialog();
            return;
        }

        string kalimat = kalimatnya.Dequeue();

        // Stops a sentence that is still being typed, so two coroutines never write to the text at
        // once; skipping ahead shows the new sentence from its start.
        StopAllCoroutines();

        StartCoroutine(TypeSentence(kalimat));
    }

    IEnumerator TypeSentence(string sentence)
    {
        dialogText.text = string.Empty;


        foreach (char letter in sentence.ToCharArray())
        {
            dialogText.text += letter;
            yield return null;
        }
    }

    void EndDialog()
    {
        animator.SetBool("IsOpen", false);
        

        if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Story"))
            SceneManager.LoadScene("main_arab");

        else if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Story_amrik"))
            SceneManager.LoadScene("main_amerika");
    
        else if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Story_china"))
            SceneManager.LoadScene("main_china");
        
        else if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Story_afrika"))
            SceneManager.LoadScene("main_afrika");

        else if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Story_indo"))
            SceneManager.LoadScene("main_indo");
    }
    
}
