/*
 * On a matching Clicked message, sets MainManager.Levels to QuestionNo, which sizes the next built
 * run.
 */
using System;
using UnityEngine;

[Serializable]
public class QuestionsNoSelect : MonoBehaviour
{
    public int FunctionNo;

    public int QuestionNo;

    public QuestionsNoSelect()
    {
    }

    public virtual void Clicked(int FuncNo)
    {
        if (FuncNo == FunctionNo)
        {
            MainManager.Levels = QuestionNo;
        }
    }
}
