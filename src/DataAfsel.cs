using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the result for the "main_afrika" level. Its best score is stored under the PlayerPrefs key
/// "highscore", which DataSementara also uses.
/// </summary>
public class DataAfsel : MonoBehaviour
{
    public static int lives = 3;
    public Text textHighscore;
    public Text your;

    // Start is called before the first frame update
    void Start()
    {
        textHighscore.text = "Highscore = " + LoadHighScoreAfsel().ToString();
        your.text = "Your score = " + DeteksiSamoah.scoree.ToString();
    }

    // Load High Score
    public static int LoadHighScoreAfsel()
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
    public static void SaveHighScoreAfsel(int score)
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
