/*
 * Resumes play from the escape panel. Start caches the deal_CardsV2 component of the object named
 * gameManager, and a click hides the panel and sets that component's escape field back to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class escapeContinue : MonoBehaviour
{
    public GameObject escapePanel;
    public GameObject theGameManager;
    public deal_CardsV2 theGameManagerScript;

    public virtual void Start()
    {
        // Start must run before OnClick, which uses this cached component.
        theGameManager = GameObject.Find("gameManager");
        theGameManagerScript = (deal_CardsV2)theGameManager.GetComponent(typeof(deal_CardsV2));
    }

    public virtual void OnClick()
    {
        escapePanel.SetActive(false);
        theGameManagerScript.escape = 0;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
