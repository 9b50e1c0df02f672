using UnityEngine;
using UnityEngine.UI;

public class TextBoxManager : MonoBehaviour
{
    public GameObject textBox;
    public Text theText;
    public TextAsset textFile;
    public string[] textLines;

    public int currentLine;
    public int endAtLine;


    // Start is called before the first frame update
    void Start()
    {
        if (textFile != null)
        {
            // Splitting on '\n' leaves '\r' on each line for Windows line endings, and a trailing
            // newline yields an empty last entry.
            textLines = (textFile.text.Split('\n'));
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
