/*
 * On wake, sets the sibling ContrastEnhance effect on or off once from its stored preference.
 */
using System;
using UnityEngine;

[Serializable]
public class SetContrastEnhance : MonoBehaviour
{
    public SetContrastEnhance() { }
    public virtual void Awake()
    {
        ContrastEnhance contrastEnhance = gameObject.GetComponent<ContrastEnhance>();
        // An unset key reads as 0 and disables it; other values leave it unchanged.
        if (PlayerPrefs.GetInt("ContrastEnhance") == 0)
            contrastEnhance.enabled = false;
        if (PlayerPrefs.GetInt("ContrastEnhance") == 1)
            contrastEnhance.enabled = true;
    }

    public virtual void Main() { }
}
