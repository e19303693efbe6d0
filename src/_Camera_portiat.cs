using UnityEngine;

/// <summary>
/// Sets portrait once in Start. A later write to Screen.orientation from elsewhere overrides it.
/// </summary>
public class _Camera_portiat : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {


        // ฟังก์ชั่น ล็อค หน้าจอ เป็นแนวตั้ง
        Screen.orientation = ScreenOrientation.Portrait;
    }

    // Update is called once per frame
    void Update()
    {
    }



}
