/*
 * Shop entry: when clicked with its FunctionNo while the sibling BuyItem reports OK, it stores
 * ItemID as the selected skin.
 */
using System;
using UnityEngine;

[Serializable]
public class UseItem : MonoBehaviour
{
    public int FunctionNo;
    public int ItemID;
    public string SaveName;
    public UseItem() { }
    public virtual void Clicked(int FuncNo)
    {
        if (FuncNo == FunctionNo && GetComponent<BuyItem>().OK)
        {
            PlayerPrefs.SetInt("SelectedSkin", ItemID);
            GetComponent<BuyItem>().Text.guiText.text = "Used";
        }
    }

    public virtual void Update()
    {
        // Every frame, the entry matching the stored skin labels itself Used, so a skin chosen
        // earlier shows as used on load.
        if (PlayerPrefs.GetInt("SelectedSkin") == ItemID)
            GetComponent<BuyItem>().Text.guiText.text = "Used";
    }

    public virtual void Main() { }
}
