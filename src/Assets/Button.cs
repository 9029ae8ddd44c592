/*
 * Sends Clicked with FunctionNo to Target when a touch begins on this GUITexture or the mouse
 * presses the object; most Clicked handlers here act only when that number equals their own
 * FunctionNo.
 */
using System;
using UnityEngine;

[Serializable]
public class Button : MonoBehaviour
{
    public int FunctionNo;

    public Transform Target;

    public Button()
    {
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            // Only the first touch is tested.
            Touch touch = Input.touches[0];
            if (touch.phase == TouchPhase.Began)
            {
                if (guiTexture.HitTest(touch.position))
                {
                    Target.SendMessage("Clicked", FunctionNo);
                }
            }
        }
    }

    public virtual void OnMouseDown()
    {
        Target.SendMessage("Clicked", FunctionNo);
    }
}
