using UnityEngine;

public class screenajustment : MonoBehaviour
{
    // Start is called before the first frame update

    void Start()
    {
        // Forces a 3:5 width-to-height ratio, for example 600 by 1000.
        Camera.main.aspect = 3.0f / 5.0f;
       
    }

    // Update is called once per frame
    void Update()
    {

    }
}
