/*
 * Sends one Clicked message with FunctionNo to Target on its first Update, then disables itself;
 * re-enabling the component repeats it.
 */
using System;
using UnityEngine;

[Serializable]
public class FakeButtonClick : MonoBehaviour
{
    public int FunctionNo;

    public Transform Target;

    private float ClickTime;

    public FakeButtonClick()
    {
        ClickTime = 1;
    }

    public virtual void Update()
    {
        if (!(ClickTime <= 0))
        {
            Target.SendMessage("Clicked", FunctionNo);
            enabled = false;
        }
    }
}
