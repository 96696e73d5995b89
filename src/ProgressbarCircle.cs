/*
 * Sets a radial image fill from a fraction clamped between 0 and MaxFillAmount, and can recolour
 * the strip.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProgressbarCircle : MonoBehaviour
{
    [SerializeField]
    Image strip;
    float MaxFillAmount = 1;

    public void progress(int num, int total)
    {
        // For example, num 3 with total 4 gives 0.75.
        float value = (float)num / total;
        progress(value);
    }

    public void progress(float _progress)
    {
        if (_progress > MaxFillAmount) _progress = MaxFillAmount;
        else if (_progress < 0) _progress = 0;

        strip.fillAmount = _progress;
    }

    public void setColorStrip(Color color)
    {
        strip.color = color;
    }

}
