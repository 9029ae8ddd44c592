/*
 * Answer tile that shows its Value as 3D text each frame. Touched by any collider, it spawns the
 * correct or wrong effect, reports Answer to LevelManager with 1 for correct or 2 for wrong, and
 * destroys itself. DestroyMe removes it the same way without reporting.
 */
using System;
using UnityEngine;

[Serializable]
public class Score : MonoBehaviour
{
    public int Value;
    public bool CorrectAnswer;
    public Transform CorrectEffect;
    public Transform WrongEffect;
    public Transform LevelManager;
    public TextMesh Text;
    public virtual void OnTriggerEnter(Collider Hit)
    {
        if (CorrectAnswer)
        {
            Instantiate(CorrectEffect, transform.position, Quaternion.identity);
            LevelManager.SendMessage("Answer", 1);
        }
        if (!CorrectAnswer)
        {
            Instantiate(WrongEffect, transform.position, Quaternion.identity);
            LevelManager.SendMessage("Answer", 2);
        }
        Destroy(gameObject);
    }

    /// <summary>
    /// The fraction is dropped toward zero, so 3.7 shows 3.
    /// </summary>
    public virtual void ValueNumber(float No) { Value = (int)No; }
    public virtual void CorrectAnswerOk() { CorrectAnswer = true; }
    public virtual void DestroyMe()
    {
        if (CorrectAnswer)
            Instantiate(CorrectEffect, transform.position, Quaternion.identity);
        if (!CorrectAnswer)
            Instantiate(WrongEffect, transform.position, Quaternion.identity);
        Destroy(gameObject);
    }

    public virtual void Update() { Text.text = Value.ToString(); }
    public virtual void Main() { }
}
