using UnityEngine;
using UnityEngine.SceneManagement;

public class Cambio_Camara : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Translate is relative to the current position and uses the camera's local axes.
        Camera.main.transform.Translate(18.69f, 0, -10f);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown()
    {
        // Este programa permite cambiar a la escena 1
        // al tocarle con el mause al cuadrado.
        SceneManager.LoadScene(1);

    }


}
