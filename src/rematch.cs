using UnityEngine;

[System.Serializable]
public class rematch : MonoBehaviour
{

    void OnClick()
    {
        // Reloads the scene that is open now, which resets every object in it, including this
        // scene's win and loss counts.
        Application.LoadLevel(Application.loadedLevel);
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
