/*
 * Keeps a single instance of this component and, on confirm, copies the Slider_musik slider value
 * into the global listener volume before loading Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class BackgroundMusic : MonoBehaviour
{
    float volumee;
    static BackgroundMusic instance;

    public BackgroundMusic Instance()
        {

             return instance;
        }

    void Awake()
    {
        // A second copy destroys its own GameObject and returns, leaving the first one stored.
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        instance = this;
    }

    void start()
    {
        
    } 

    public void OnSlider()
    {

      volumee = GameObject.Find("Slider_musik").GetComponent<Slider>().value;
      AudioListener.volume = volumee;

    }
    public void OnConfirm()
    {
        OnSlider();
        SceneManager.LoadScene("Menu");
    }

    void update()
    {   
        Awake();
    }
} 
