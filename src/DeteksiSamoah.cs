/*
 * Scores items dropped onto this collider. A tag matching nameTag adds one point to scoree, plays
 * the correct sound and saves the score as that region's high score. Any other tag takes a life
 * from DataSementara.lives, plays the wrong sound and stores the scene under lastloaded. Start
 * resets the score to 0 and lives to 3, so each load of a play scene starts fresh. Game over loads
 * when the lives text reads "0".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DeteksiSamoah : MonoBehaviour
{
    public string nameTag;
    /// <summary>
    /// Static, so it keeps its value across scene loads and the Data classes can show it as Your
    /// score.
    /// </summary>
    public static int scoree = 0;

    public AudioClip audioBenar;
    public AudioClip audioSalah;
    
    private AudioSource MediaPlayerBenar;
    private AudioSource MediaPlayerSalah;


    public Text textScore;
    public Text textLives;
    // Start is called before the first frame update
    void Start()
    {

        MediaPlayerBenar = gameObject.AddComponent<AudioSource>();
        MediaPlayerBenar.clip = audioBenar;

        
       
        scoree = 0;
        

        MediaPlayerSalah = gameObject.AddComponent<AudioSource>();
        MediaPlayerSalah.clip = audioSalah;
       

        DataSementara.lives = 3;
        
 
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

    //Mendeteksi Ketika gameObject bertubrukan dengan gameObject lainnya
    void OnTriggerEnter2D(Collider2D collision)
    {   
        Scene scene = SceneManager.GetActiveScene();
        

        if (collision.tag.Equals(nameTag))
        //kondisi ketika sampah didrag ke player
        {
            
                scoree = scoree + 1;
                textScore.text = scoree.ToString();
                Destroy(collision.gameObject);
                MediaPlayerBenar.Play();
            
                // Each main scene saves through its own class. A scene not named here saves
                // nothing. DataAfsel writes the same highscore key as DataSementara.
                if (scene.name.Equals("main_afrika")) {
					DataAfsel.SaveHighScoreAfsel(scoree);
			} else if (scene.name.Equals("main_arab")) {
					DataArab.SaveHighScorearab(scoree);
                    Debug.Log("ini arab");
			} else if (scene.name.Equals("main_amerika")) {
					Dataamerika.SaveHighScoreamerika(scoree);
                    Debug.Log("ini amerika");
			}
            else if (scene.name.Equals("main_china")){
                Debug.Log("ini china");
                    Datachina.SaveHighScorechina(scoree);
            }
            else if (scene.name.Equals("main_indo"))
            {
                Debug.Log("ini indo");
                Dataindo.SaveHighScoreindo(scoree);
            }
        }
        else
        //kondisi ketika sampah didrag ke tempat yang salah
        {
            DataSementara.lives = DataSementara.lives - 1;
            textLives.text = DataSementara.lives.ToString();

            PlayerPrefs.SetString("lastloaded",SceneManager.GetActiveScene().name);

            // For example, at 1 life the miss sets the text to "0" and game over loads here.
            if (textLives.text.Equals("0"))
            {
                SceneManager.LoadScene("gameover");
            }
            else
            {

            }

            Destroy(collision.gameObject);
            MediaPlayerSalah.Play();
            
            
            
        }   
    }
    
}
