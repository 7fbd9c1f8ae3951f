using UnityEngine;

[System.Serializable]
public class SpriteLayerSetter : MonoBehaviour
{
	public	string		sortingLayerName;
	public	bool		staticPosition					= true;
	public	Renderer	theRenderer;
	public	int			spriteLayer						= -15;
	
	public void Start()
	{
		theRenderer								= (Renderer)GetComponent("Renderer");
		theRenderer.sortingOrder				= spriteLayer;
		// With staticPosition set, the default, the layer is set once and this component removes
		// itself. Only a non-static sprite keeps reapplying spriteLayer.
		if (staticPosition)
			Destroy(this);
	}

	public void	Update()
	{
		theRenderer.sortingOrder				= spriteLayer;
	}
}
