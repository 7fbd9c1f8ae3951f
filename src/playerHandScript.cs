/*
 * Each click calls SummonCard, which uses NGUITools.AddChild to instantiate theCard as a child of
 * pPos1.
 */
using UnityEngine;

[System.Serializable]
public class playerHandScript : MonoBehaviour
{
    public GameObject pPos1;
    public GameObject theCard;
	public GameObject testObject;

    void OnClick()
    {
        SummonCard();
    }
    public void SummonCard()
    {
        NGUITools.AddChild(pPos1, theCard);
    }
}
