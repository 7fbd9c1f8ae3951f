/*
 * Quits the application when its button is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class exitGame : MonoBehaviour
{
    public virtual void OnClick() => Application.Quit();

    public virtual void Main()
    {
    }
}
