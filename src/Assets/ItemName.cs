/*
 * On a matching Clicked message, writes Name into the Text label, replacing whatever it showed.
 */
using System;
using UnityEngine;

[Serializable]
public class ItemName : MonoBehaviour
{
    public int FunctionNo;

    public string Name;

    public GUIText Text;

    public ItemName()
    {
    }

    public virtual void Clicked(int FuncNo)
    {
        if (FuncNo == FunctionNo)
        {
            Text.text = Name;
        }
    }

    public virtual void Update()
    {
    }
}
