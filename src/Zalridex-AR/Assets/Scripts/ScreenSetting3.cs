/*
 * Does the same job for the third test option: Start sets the visible image from Opcion_3, and
 * each click inverts Opcion_3, plays the button sound and swaps "btnTrue3" and "btnFalse3" so the
 * shown image tracks the flag.
 */
using UnityEngine;
public class ScreenSetting3 : MonoBehaviour {

    // Sonido del boton
    public AudioSource SonidoBoton;
    // Controlador con las opciones del test
    public ControladorPrincipal varControladorPrincipal;
    // Imagenes de la opcion verdadera y falsa
    public GameObject BotonTrue;
    public GameObject BotonFalse;

    // Use this for initialization
    void Start()
    {
        SonidoBoton = GetComponent<AudioSource>();

        // The lookups run only once in Start; if either image were inactive here, GameObject.Find
        // would not return it, and later SetActive calls would fail.
        varControladorPrincipal = GameObject.Find ("CamaraPrincipal").GetComponent <ControladorPrincipal>();

        BotonTrue = GameObject.Find("btnTrue3");
        BotonFalse = GameObject.Find("btnFalse3");

        if (varControladorPrincipal.Opcion_3 == true)
        {
            BotonTrue.SetActive(true);
            BotonFalse.SetActive(false);
        }
        else
        {
            BotonTrue.SetActive(false);
            BotonFalse.SetActive(true);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown () {

        if (varControladorPrincipal.Opcion_3 == true)
        {
            varControladorPrincipal.Opcion_3 = false;
            SonidoBoton.Play();
            // Resetting contadorOpcion means that after any change, Pulsador's next completed test
            // uses option 1, then 2, and so on up to 5.
            varControladorPrincipal.contadorOpcion = 1;
            BotonTrue.SetActive(false);
            BotonFalse.SetActive(true);
        }
        else
        {
            varControladorPrincipal.Opcion_3 = true;
            SonidoBoton.Play();
            varControladorPrincipal.contadorOpcion = 1;
            BotonTrue.SetActive(true);
            BotonFalse.SetActive(false);
        }
    }
}
