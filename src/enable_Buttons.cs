/*
 * On click, finds the object named gameManager, takes its deal_CardsV2 component and calls
 * EnableAllButtons on it.
 */
using UnityEngine;

[System.Serializable]
public class enable_Buttons : MonoBehaviour
{
    public virtual void OnClick()
    {
        EnableTheButtons();
    }

    public virtual void EnableTheButtons()
    {
        GameObject a = GameObject.Find("gameManager");
        deal_CardsV2 b = (deal_CardsV2)a.GetComponent(typeof(deal_CardsV2));
        b.EnableAllButtons();
    }

    public virtual void Main()
    {
    }
}
