using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Result screen for the "main_indo" level, keyed "highscore5".
/// </summary>
public class Dataindo : MonoBehaviour
{
    public static int lives = 3;
    public Text textHighscore;
    public Text your;
    // Start is called before the first frame update
    void Start()
    {
        textHighscore.text = "Highscore = " + LoadHighScoreindo().ToString();
        your.text = "Your score = " + DeteksiSamoah.scoree.ToString();
    }

    // Load High Score
    public static int LoadHighScoreindo()
    {
        int retHighScore = 0;

        // A missing key is created as 0, so the first read returns 0.
        if (! PlayerPrefs.HasKey("highscore5"))
        {
            PlayerPrefs.SetInt("highscore5",0);
        }
        else
        {
            retHighScore = PlayerPrefs.GetInt("highscore5");
        }
        return retHighScore;
    }

    //Save High Score
    public static void SaveHighScoreindo(int score)
    {
        int newHigScore = 0;
        // A missing key is created first; then the larger of the stored and new values is kept, so
        // the first score counts too.
        if (! PlayerPrefs.HasKey("highscore5"))
        {
            PlayerPrefs.SetInt("highscore5",0);
        }
        newHigScore = PlayerPrefs.GetInt("highscore5");
        if (score > newHigScore)
        {
            newHigScore = score;
        }
        PlayerPrefs.SetInt("highscore5", newHigScore);
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
