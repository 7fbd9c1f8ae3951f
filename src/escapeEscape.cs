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
    /// goes. The kept player and opponent are destroyed, as on the match-end screen.
    /// </summary>
    public virtual void OnClick()
    {
        Application.LoadLevel(1);
        ((deal_CardsV2)GameObject.Find("gameManager").GetComponent(typeof(deal_CardsV2))).DestroyPlayerAndOpponent();
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
