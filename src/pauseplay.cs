using UnityEngine;

public class pauseplay : MonoBehaviour
{
    private int countl;
    public bool check;
    public pauseplay()
    {
    }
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
        // The first press sets check to true, which keeps the game running. It pauses only on the
        // second press, then alternates: 1 runs, 2 pauses, 3 runs.
        countl += 1;
        if (countl%2 == 1)
        {
            check = true;
        }
        else if (countl%2 == 0)
        {
            check = false;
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
