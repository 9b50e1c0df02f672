using UnityEngine;

public class pauseplay : MonoBehaviour
{
    private int countl;
    public bool check;
    // Start is called before the first frame update
    void Start()
    {
        check = true;
    }

    // Update is called once per frame
    void Update()
    {
        // timeScale is written every frame from check, so other code that changes it is
        // overridden.
        if (check == false)
           {
                pauseGame();
           }
            else if (check == true)
           {
                continueGame();
           }
    }
    public void Onpause()
    {
        // Odd presses pause the game, even presses resume it: 1 pauses, 2 runs, 3 pauses.
        countl += 1;
        if (countl%2 == 1)
        {
            check = false;
        }
        else if (countl%2 == 0)
        {
            check = true;
        }


    }
    void pauseGame()
    {
        Time.timeScale = 0f;
    }
  
    void continueGame()
    {
        Time.timeScale = 1f;
    }

}
