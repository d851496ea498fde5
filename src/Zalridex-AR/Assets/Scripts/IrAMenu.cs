using UnityEngine;
using UnityEngine.SceneManagement;

public class IrAMenu : MonoBehaviour
{
    // Sonido del boton
    public AudioSource SonidoBoton;

    // Use this for initialization
    void Start()
    {
        SonidoBoton = GetComponent<AudioSource> ();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Sets an absolute position, so repeated presses always land at x 0.
    /// </summary>
    void OnMouseUp()
    {
        // Camara a posicion Menu principal
        Camera.main.transform.position = new Vector3(0,0f,-10f);
        // Sonido boton
        SonidoBoton.Play();
    }
}
