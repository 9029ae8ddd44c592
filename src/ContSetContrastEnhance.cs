/*
 * Every frame, matches the sibling ContrastEnhance effect to its stored preference, so changes
 * apply while running.
 */
using System;
using UnityEngine;

[Serializable]
public class ContSetContrastEnhance : MonoBehaviour
{
    public ContSetContrastEnhance() { }
    public virtual void Update()
    {
        ContrastEnhance contrastEnhance = gameObject.GetComponent<ContrastEnhance>();
        // An unset key reads as 0 and disables it; values other than 0 or 1 leave it unchanged.
        if (PlayerPrefs.GetInt("ContrastEnhance") == 0)
            contrastEnhance.enabled = false;
        if (PlayerPrefs.GetInt("ContrastEnhance") == 1)
            contrastEnhance.enabled = true;
    }

    public virtual void Main() { }
}
