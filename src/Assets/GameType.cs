/*
 * Deactivates its GameObject at Start unless Type equals the static MainManager.GameType.
 */
using System;
using UnityEngine;

[Serializable]
public class GameType : MonoBehaviour
{
    public int Type;

    public GameType()
    {
    }

    public virtual void Start()
    {
        if (Type != MainManager.GameType)
        {
            gameObject.SetActive(false);
        }
    }
}
