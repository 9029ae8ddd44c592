using System;
using Boo.Lang.Runtime;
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
        PointsGetText.text = RuntimeServices.op_Addition("Points Get : ", PointsGet);
        PointsLostText.text = RuntimeServices.op_Addition("Points Lost : ", PointsLost);
    }

    public virtual void Main() { }
}
