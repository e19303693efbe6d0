// Replaces a third-party progress bar asset (outside code): only the member that Demo uses.
using UnityEngine;
using UnityEngine.UI;

public class ProgressBar : MonoBehaviour
{
    public Image bar;
    float barValue;

    /// <summary>Kept within 0..100 and shown as the bar's fill.</summary>
    public float BarValue
    {
        get => barValue;
        set
        {
            barValue = System.Math.Clamp(value, 0f, 100f);
            bar.fillAmount = barValue / 100;
        }
    }
}
