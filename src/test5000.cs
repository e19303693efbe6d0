/*
 * Drives a fill bar: Start stores a as the full value b, and each HP call removes 5, so 20 falls
 * to 0.75.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class test5000 : MonoBehaviour
{

    public float a;
    public float b;
    public Image FILL;

    void Start()
    {
        b = a;

        FILL.fillAmount = a / b;
    }

    public void HP()
    {
        a = a - 5;
        FILL.fillAmount = a / b;
    }



}
