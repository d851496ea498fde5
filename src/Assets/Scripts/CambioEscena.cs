using UnityEngine;
using UnityEngine.SceneManagement;

public class CambioEscena : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Loads the scene at build index 1, so the build order decides which scene opens.
	/// </summary>
	void OnMouseDown () {
		// Este programa permite cambiar a la escena 1
		// al tocarle con el mause al cuadrado.
		SceneManager.LoadScene(1);

	}
}
