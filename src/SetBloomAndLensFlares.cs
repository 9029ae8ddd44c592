/*
 * On wake, sets the sibling BloomAndLensFlares effect on or off once from its stored preference.
 */
using System;
using UnityEngine;

[Serializable]
public class SetBloomAndLensFlares : MonoBehaviour
{
    public SetBloomAndLensFlares() { }
    public virtual void Awake()
    {
        BloomAndLensFlares bloomAndLensFlares = gameObject.GetComponent<BloomAndLensFlares>();
        // An unset key reads as 0 and disables it; other values leave it unchanged.
        if (PlayerPrefs.GetInt("BloomAndLensFlares") == 0)
            bloomAndLensFlares.enabled = false;
        if (PlayerPrefs.GetInt("BloomAndLensFlares") == 1)
            bloomAndLensFlares.enabled = true;
    }

    public virtual void Main() { }
}
