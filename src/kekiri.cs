using UnityEngine;

public class kekiri : MonoBehaviour
{
    float speed = 3f;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Moves right at 3 units per second. z is reset to 0.
        float XPosition = speed * Time.deltaTime *1f + transform.position.x;
        transform.position = new Vector3(XPosition, transform.position.y);
    }
}
