using UnityEngine;
using UnityEngine.UI;

public partial class ScreenSetting2 : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        SonidoBoton = GetComponent<AudioSource> ();

        varControladorPrincipal = GameObject.Find ("CamaraPrincipal").GetComponent <ControladorPrincipal>();

        BotonTrue = GameObject.Find("btnTrue2");
        BotonFalse = GameObject.Find("btnFalse2");

        if (varControladorPrincipal.Opcion_2 == true)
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

        if (varControladorPrincipal.Opcion_2 == true){
        varControladorPrincipal.Opcion_2 =false;
            SonidoBoton.Play();
            varControladorPrincipal.contadorOpcion = 1;
            BotonTrue.SetActive(false);
            BotonFalse.SetActive(true);
        }
        else
        {
            varControladorPrincipal.Opcion_2 = true;
            SonidoBoton.Play();
            varControladorPrincipal.contadorOpcion = 1;
            BotonTrue.SetActive(true);
            BotonFalse.SetActive(false);
        }
    }
}
