/*
 * Pushes the Player rigidbody along Force while a touch rests still on this GUITexture, or once
 * per mouse press on the object.
 */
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
                if (guiTexture.HitTest(touch.position))
                {
                    // The 500 scale and deltaTime make the push each frame proportional to that
                    // frame's duration.
                    Player.rigidbody.AddForce(Force * 500 * Time.deltaTime);
                }
            }
        }
    }

    public virtual void OnMouseDown()
    {
        Player.rigidbody.AddForce(Force * 500 * Time.deltaTime);
    }
}
