using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Result screen for the "main_arab" level, keyed "highscore3".
/// </summary>
public class DataArab : MonoBehaviour
{
    public static int lives = 3;
    public Text textHighscore;
    public Text your;

    // Start is called before the first frame update
    void Start()
    {
        textHighscore.text = "Highscore = " + LoadHighScorearab().ToString();
        your.text = "Your score = " + DeteksiSamoah.scoree.ToString();
    }

    // Load High Score
    public static int LoadHighScorearab()
    {
        int retHighScore = 0;

        // A missing key is created as 0, so the first read returns 0.
        if (! PlayerPrefs.HasKey("highscore3"))
        {
            PlayerPrefs.SetInt("highscore3",0);
        }
        else
        {
            retHighScore = PlayerPrefs.GetInt("highscore3");
        }
        return retHighScore;
    }

    //Save High Score
    public static void SaveHighScorearab(int score)
    {
        int newHigScore = 0;
        // A missing key is created first; then the larger of the stored and new values is kept, so
        // the first score counts too.
        if (! PlayerPrefs.HasKey("highscore3"))
        {
            PlayerPrefs.SetInt("highscore3",0);
        }
        newHigScore = PlayerPrefs.GetInt("highscore3");
        if (score > newHigScore)
        {
            newHigScore = score;
        }
        PlayerPrefs.SetInt("highscore3", newHigScore);
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
