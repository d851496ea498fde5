using UnityEngine;
using UnityEngine.SceneManagement;

public class IrASetting : MonoBehaviour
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
    /// Sets an absolute position, so repeated presses always land at x 9.35.
    /// </summary>
    void OnMouseUp () {
        // Camara a posicion Setting
        Camera.main.transform.position = new Vector3(9.35f, 0, -10f);
        // Sonido boton
        SonidoBoton.Play();
    }
}
