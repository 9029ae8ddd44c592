/*
 * Adds AddPoints to the saved Points total each time this component awakes.
 */
using System;
using UnityEngine;

[Serializable]
public class PointsAdder : MonoBehaviour
{
    public int AddPoints;

    public PointsAdder()
    {
    }

    public virtual void Awake()
    {
        PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + AddPoints);
    }
}
