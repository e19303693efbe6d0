using UnityEngine;

public class rotationtest : MonoBehaviour 
{
	public float yRotation ;
	public GameObject Z1;
	// Use this for initialization
	void Start ()
	{
		
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The axis adds up to 1 degree per frame, so turn speed follows the frame rate.
		yRotation += Input.GetAxis("Horizontal");
        Z1.transform.eulerAngles = new Vector3(10,  yRotation, 0);      
	}
}
