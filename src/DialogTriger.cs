/*
 * Hands its dialog to the first DialogManager found in the scene.
 */
using UnityEngine;

public class DialogTriger : MonoBehaviour
{
    public Dialog dialog; 

   public void TriggerDialog()
    {
        FindObjectOfType<DialogManager>().StartDialog(dialog);
    }
}
