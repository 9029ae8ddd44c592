/*
 * Eases a GUI texture's width toward Value percent of FullValue, rescaled from an 861-pixel
 * reference width to the current screen.
 */
using System;
using UnityEngine;

[Serializable]
public class ProgressPar : MonoBehaviour
{
    private float OScale;
    public float Value;
    public float FullValue;
    public ProgressPar() { Value = 100; }
    public virtual void Awake()
    {
        // Example: FullValue 861 on a 1722-wide screen becomes 1722, so OScale is 17.22 and Value
        // 50 targets 861 pixels.
        FullValue = FullValue / 861 * Screen.width;
        OScale = FullValue / 100;
    }

    public virtual void Update()
    {
        float width = Mathf.Lerp(guiTexture.pixelInset.width, OScale * Value, 2 * Time.deltaTime);
        Rect pixelInset = guiTexture.pixelInset;
        pixelInset.width = width;
        guiTexture.pixelInset = pixelInset;
    }

    public virtual void Main() { }
}
