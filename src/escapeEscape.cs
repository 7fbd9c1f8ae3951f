using System;
using UnityEngine;

[Serializable]
public class escapeEscape : MonoBehaviour
{
    public virtual void Start()
    {
    }

    /// <summary>
    /// Loads the scene at build index 1, so reordering the build list changes where this button
    /// goes.
    /// </summary>
    public virtual void OnClick() => Application.LoadLevel(1);

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
