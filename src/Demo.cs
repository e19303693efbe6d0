/*
 * Starts both bars at 50, then on each physics step raises or lowers both by one while keypad plus
 * or minus is held.
 */
using UnityEngine;
public class Demo : MonoBehaviour
{
	public ProgressBar Pb;
	public ProgressBarCircle PbC;

	// Use this for initialization
	void Start() 
	{		
		Pb.BarValue = 50f;
		PbC.BarValue = 50f;
	}

	void FixedUpdate() 
	{
		if(Input.GetKey(KeyCode.KeypadPlus))
		{
			Pb.BarValue ++;
			PbC.BarValue ++;
		}

		if(Input.GetKey(KeyCode.KeypadMinus))
		{
			Pb.BarValue --;
			PbC.BarValue --;
		}
	}
}
