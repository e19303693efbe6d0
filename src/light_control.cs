/*
 * Keeps the light at range 15 for about 0.4 seconds, while timeout drops from 0.5 to 0.1, then
 * sets range 0.
 */
using UnityEngine;

public class light_control : MonoBehaviour
{
    public Light Light;

    private float timeout = 0.5f;


    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (timeout > 0.1f)
        {
            timeout -= Time.deltaTime;
            Light.range = 15;

        }
        else
        {
            Light.range = 0;
        }
    }
}
