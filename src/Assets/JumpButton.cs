/*
 * Sends Jump to the Player object when a touch is held still on this GUITexture or the object is
 * clicked, but only while its JumpTimer is below 0, and tints the button FullColor when a jump is
 * possible and ZerolColor otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class JumpButton : MonoBehaviour
{
    public GameObject player;

    public Color FullColor;

    public Color ZerolColor;

    public JumpButton()
    {
    }

    public virtual void Awake()
    {
        // Found by name, so the scene needs an object named Player carrying a Player component.
        player = GameObject.Find("Player");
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
                    if (!(player.GetComponent<Player>().JumpTimer >= 0))
                    {
                        player.SendMessage("Jump");
                    }
                }
            }
        }
        if (!(player.GetComponent<Player>().JumpTimer >= 0))
        {
            guiTexture.color = FullColor;
        }
        else
        {
            guiTexture.color = ZerolColor;
        }
    }

    public virtual void OnMouseDown()
    {
        if (!(player.GetComponent<Player>().JumpTimer >= 0))
        {
            player.SendMessage("Jump");
        }
    }
}
