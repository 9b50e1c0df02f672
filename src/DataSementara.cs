using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Its lives value is the one the play scripts actually decrement. Its high score shares the key
/// "highscore" with DataAfsel.
/// </summary>
public class DataSementara : MonoBehaviour
{
    public static int lives = 3;
    public Text textHighscore;
    public Text your;
    // Start is called before the first frame update
    void Start()
    {
        textHighscore.text = "Highscore = " + LoadHighScore().ToString();
        your.text = "Your score = " + DeteksiSamoah.scoree.ToString();
    }

    // Load High Score
    public static int LoadHighScore()
    {
        int retHighScore = 0;

        // A missing key is created as 0, so the first read returns 0.
        if (! PlayerPrefs.HasKey("highscore"))
        {
            PlayerPrefs.SetInt("highscore",0);
        }
        else
        {
            retHighScore = PlayerPrefs.GetInt("highscore");
        }
        return retHighScore;
    }

    //Save High Score
    public static void SaveHighScore(int score)
    {
        int newHigScore = 0;
        // A missing key is created first; then the larger of the stored and new values is kept, so
        // the first score counts too.
        if (! PlayerPrefs.HasKey("highscore"))
        {
            PlayerPrefs.SetInt("highscore",0);
        }
        newHigScore = PlayerPrefs.GetInt("highscore");
        if (score > newHigScore)
        {
            newHigScore = score;
        }
        PlayerPrefs.SetInt("highscore", newHigScore);
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
