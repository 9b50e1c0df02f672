/*
 * Acts as a boundary trigger for items that pass by. Objects tagged ombakkanan or ombakkiri are
 * only destroyed. Anything else takes one life from DataSementara.lives, plays the miss sound,
 * records the scene and updates the lives text. Game over loads when that text reads "0", checked
 * on each hit and every frame.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;


public class BatasAkhirgame : MonoBehaviour
{
    public Text textLives;
    public AudioClip audioSalah;
    private AudioSource MediaPlayerSalah;

    // Start is called before the first frame update
    void Start()
    {
        MediaPlayerSalah = gameObject.AddComponent<AudioSource>();
        MediaPlayerSalah.clip = audioSalah;
    }

    // Update is called once per frame
    void Update()
    {   
        if (textLives.text.Equals("0"))
            {
                SceneManager.LoadScene("gameover");
            }
            else
            {

            }


    }

    void OnTriggerEnter2D(Collider2D collision)
    {   
        if (collision.gameObject.tag.Equals("ombakkanan") || collision.gameObject.tag.Equals("ombakkiri")){
            Destroy(collision.gameObject);

        }
        else{
            DataSementara.lives = DataSementara.lives - 1;
            MediaPlayerSalah.Play();

            // Lets GUIManager.OnBack reload this scene later.
            PlayerPrefs.SetString("lastloaded",SceneManager.GetActiveScene().name);
            textLives.text = DataSementara.lives.ToString();

            Destroy(collision.gameObject);

            if (textLives.text.Equals("0"))
            {
                SceneManager.LoadScene("gameover");
            }
            else
            {

            }

            }

        
    }



}
