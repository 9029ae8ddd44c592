/*
 * When it receives Clicked, writes the gained and lost point totals into two labels; Player sets
 * both fields first.
 */
using System;
using UnityEngine;

[Serializable]
public class PointsManager : MonoBehaviour
{
    public int PointsGet;
    public int PointsLost;
    public GUIText PointsGetText;
    public GUIText PointsLostText;
    public virtual void Clicked()
    {
        PointsGetText.text = "Points Get : " + PointsGet;
        PointsLostText.text = "Points Lost : " + PointsLost;
    }

    public virtual void Main() { }
}
