using UnityEngine;

// Rotasi gameObject yang diikat dengan script ini terhadap sudut sembarang
public class Gerak : MonoBehaviour
{

    public Sprite[] sprites;
    public float speedRotasi;
    //Kecepatan rotasi dapat diatur pada editor unity
    Vector3 maju;
    Vector3 mundur;

    Vector3 screenPoint;
    Vector3 offset;
    private float firstY;

    float speed = 3f;
    

    // Konversi sudut dari euler menjadi quarternion


    private static Quaternion toQuartenion(Vector3 euler)
    {
        Quaternion q;

        float heading = euler.y; // psi
        float attitude = euler.x; // theta
        float bank = euler.z; // phi

        float c1 = Mathf.Cos(bank * 0.5f);
        float s1 = Mathf.Sin(bank * 0.5f);
        float c2 = Mathf.Cos(attitude * 0.5f);
        float s2 = Mathf.Sin(attitude * 0.5f);
        float c3 = Mathf.Cos(heading * 0.5f);
        float s3 = Mathf.Sin(heading * 0.5f);

        //x y z adalah sumbu
        //w adalah sudut

        q.x = c1 * s2 * c3 - s1 * c2 * s3;
        q.y = c1 * c2 * s3 + s1 * s2 * c3;
        q.z = s1 * c2 * c3 - c1 * s2 * s3;
        q.w = c1 * c2 * c3 + s1 * s2 * s3;

        return q;
    }

    // Start is called before the first frame update
    void Start()
    {
       // Random.Range with integers excludes the upper bound, so the index stays within sprites.
       // An empty array throws here.
       int rand = Random.Range(0, sprites.Length);
       gameObject.GetComponent<SpriteRenderer> ().sprite = sprites [rand];
        maju = new Vector3(0, 0, 1);
        mundur = new Vector3(0, 0, -1);

       
    }

    // Update is called once per frame
    void Update()
    {
        //Mengatur rotasi terhadap sumbu z dan kecepetan rotasi
        transform.rotation = transform.rotation * toQuartenion(maju * speedRotasi * Time.deltaTime);
        // Drifts left at 3 units per second. The z position is dropped to 0 each frame.
        float XPosition = speed * Time.deltaTime * -1f + transform.position.x;
        transform.position = new Vector3(XPosition, transform.position.y);
    }

    void OnMouseDown()
    {
        // Stores the starting height so that releasing the piece puts it back in its lane.
        firstY = transform.position.y;
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        //momen pertemuan posisi kursor mouse dan posisi dari objek gameObject pada editor unity
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        //perhitungan offset antara kursor dan gameObject player, agar saat drag berjalan sesuai arah kursor
    }

    void OnMouseDrag()
    {
        Vector3 curtScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curtPosition = Camera.main.ScreenToWorldPoint(curtScreenPoint) + offset;
        transform.position = curtPosition;
    }

    void OnMouseUp()
    {
        // Only the height is restored. The x position stays where the drop happened.
        transform.position = new Vector3(transform.position.x, firstY, transform.position.z);
        // jika mouse diangkat dari drag sampah, kondisi kembali sama seperti saat drag dimulai
        // agar sampah kembali jalan
    }
}
