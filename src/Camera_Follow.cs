/*
 * Keeps a camera sized from the screen height and centered on a target.
 */
using UnityEngine;
using UnityEngine.UI;


public class Camera_Follow : MonoBehaviour {
    public Transform playerTank;

    public float cameraDistance = 30f;
    // Use this for initialization

    void Awake()
    {
        // The division is integer first, so a 1080-pixel screen gives 540, then 540 / 30 = 18.
        GetComponent<Camera>().orthographicSize = (Screen.height / 2) / cameraDistance;
    }
    void FixedUpdate()
    {
        // Only x and y follow the target. The camera keeps its own z.
        transform.position = new Vector3(playerTank.position.x, playerTank.position.y, transform.position.z);


    }
}
