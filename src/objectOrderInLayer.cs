/*
 * Sets a renderer's sorting order from -y*10 plus additionalLayer; with staticPosition set it does
 * so once in Start and then removes this component.
 */
using UnityEngine; 
using System;
using Debug=UnityEngine.Debug;

[System.Serializable]
public class objectOrderInLayer : MonoBehaviour {

	public bool staticPosition = true;
	public Renderer theRenderer;

	public int additionalLayer;


	public void Start () {
		theRenderer = (Renderer)GetComponent("Renderer");
		// For example, y = 1.5 with additionalLayer 3 gives -12.
		theRenderer.sortingOrder = (int)(-transform.position.y * 10 + additionalLayer);
		
		if(staticPosition){
			Destroy(this);
		}

	}
	
	public void Update () {				
		
		theRenderer.sortingOrder = (int)(-transform.position.y * 10 + additionalLayer);
		
	}
}
