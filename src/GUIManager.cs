/*
 * Button handlers that each load one fixed scene, such as the Map, the menus and the Story scene
 * for each region.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class GUIManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnPlay()
    {
       SceneManager.LoadScene("Map");
    }
     /// <summary>
     /// The Arab story scene is named plain Story.
     /// </summary>
     public void OnArab()
    {
       SceneManager.LoadScene("Story");
    }
    public void OnChina()
    {
       SceneManager.LoadScene("Story_china");
    }
    public void OnAmrik()
    {
       SceneManager.LoadScene("Story_amrik");
    }
    public void OnIndo()
    {
       SceneManager.LoadScene("Story_indo");
    }
     public void OnAfsel()
    {
       SceneManager.LoadScene("Story_afrika");
    }
    public void OnMenu()
    {
       SceneManager.LoadScene("Menu");
    }
    
    public void Onleader()
    {
        SceneManager.LoadScene("Leaderboard");
    }
    public void Ontutor()
    {
        SceneManager.LoadScene("tutor");
    }
    public void OnSetting()
    {
        SceneManager.LoadScene("setting");
    }
    /// <summary>
    /// Returns to the play scene where a life was last lost, as stored under lastloaded by
    /// DeteksiSamoah and BatasAkhirgame.
    /// </summary>
    public void OnBack()
    {
        string savedLocation = PlayerPrefs.GetString("lastloaded");
        SceneManager.LoadScene(savedLocation);
    }
}
