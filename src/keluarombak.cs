using UnityEngine;

public class keluarombak : MonoBehaviour
{
    float timer;
    public GameObject[] obyekSampah;
    public float jeda = 2f;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Spawns one random wave prefab once more than jeda seconds have built up. An empty array
        // throws.
        timer += Time.deltaTime;
        //menghitung waktu terus berjalan

        if (timer > jeda)
        {
            int rand = Random.Range(0, obyekSampah.Length);
            // menghasilkan angka random berdasarkan panjang array dari objek main di editor
            //objek ombak
            Instantiate(obyekSampah[rand], transform.position, transform.rotation);
            //mau gunain cmn 1 item sampah sesuai array yg tersedia di editor
            timer = 0;
            //reset timer bakal muncul sampah lagi setelah jeda yg diatur
        }
    }
}
