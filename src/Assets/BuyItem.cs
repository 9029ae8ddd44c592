/*
 * Sells an item for saved Points: a matching Clicked message, if Cost does not exceed the balance
 * and OK is clear, marks SaveName as owned, deducts Cost and sets OK; the label shows "Sold" once
 * OK is set and the price otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class BuyItem : MonoBehaviour
{
    public int FunctionNo;

    public int Cost;

    public string SaveName;

    public bool OK;

    public GUIText Text;

    public BuyItem()
    {
    }

    public virtual void Awake()
    {
        if (PlayerPrefs.GetInt(SaveName) == 1)
        {
            OK = true;
            Text.guiText.text = "Sold";
        }
        else
        {
            Text.guiText.text = Cost.ToString();
        }
    }

    public virtual void Clicked(int FuncNo)
    {
        if (FuncNo == FunctionNo)
        {
            // Equal counts as affordable, so Cost 50 with 50 points buys the item and leaves 0.
            if (Cost < PlayerPrefs.GetInt("Points") || Cost == PlayerPrefs.GetInt("Points"))
            {
                if (!OK)
                {
                    PlayerPrefs.SetInt(SaveName, 1);
                    PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") - Cost);
                    OK = true;
                    Text.guiText.text = "Sold";
                }
            }
        }
    }

    public virtual void Update()
    {
        if (OK)
        {
            OK = true;
            Text.guiText.text = "Sold";
        }
        else
        {
            Text.guiText.text = Cost.ToString();
        }
    }
}
