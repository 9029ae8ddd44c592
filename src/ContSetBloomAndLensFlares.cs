/*
 * Every frame, matches the sibling BloomAndLensFlares effect to its stored preference, so changes
 * apply while running.
 */
using System;
using UnityEngine;

[Serializable]
public class ContSetBloomAndLensFlares : MonoBehaviour
{
    public ContSetBloomAndLensFlares() { }
    public virtual void Update()
    {
        BloomAndLensFlares bloomAndLensFlares = gameObject.GetComponent<BloomAndLensFlares>();
        // An unset key reads as 0 and disables it; values other than 0 or 1 leave it unchanged.
        if (PlayerPrefs.GetInt("BloomAndLensFlares") == 0)
            bloomAndLensFlares.enabled = false;
        if (PlayerPrefs.GetInt("BloomAndLensFlares") == 1)
            bloomAndLensFlares.enabled = true;
    }

    public virtual void Main() { }
}
