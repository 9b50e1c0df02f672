using UnityEngine;


public class BatasAkhir : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Anything that reaches this boundary is destroyed without any score or life change, in both
    /// 2D and 3D physics.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {

        Destroy(collision.gameObject);

    }
    void OnTriggerEnter(Collider collision)
    {   

        Destroy(collision.gameObject);
    }



}
