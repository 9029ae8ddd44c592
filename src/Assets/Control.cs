using System;
using UnityEngine;

[Serializable]
public class Control : MonoBehaviour
{
    public Vector3 Force;

    public Transform Player;

    public Control()
    {
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];
            if (touch.phase == TouchPhase.Stationary)
            {
                if (((GUIElement)((Component)this).guiTexture).HitTest((Vector3)touch.position))
                {
                    ((Component)Player).rigidbody.AddForce(Force * (float)500 * Time.deltaTime);
                }
            }
        }
    }

    public virtual void OnMouseDown()
    {
        ((Component)Player).rigidbody.AddForce(Force * (float)500 * Time.deltaTime);
    }
}
