using UnityEngine;

public class Throw : MonoBehaviour
{
    public GameObject shuriken;
    public Rigidbody2D rb;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.C))
        {
            throwing();
        }

    }

    public void throwing()

    {

        GameObject thrown = Instantiate(shuriken);

        thrown.transform.position = transform.position;


        // rb is the thrown shuriken's body. It gets one world unit per second to the right.
        rb = thrown.GetComponent<Rigidbody2D>();
        rb.velocity = Vector2.right;


    }


}
