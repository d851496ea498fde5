using UnityEngine;

public class ControladorPrincipal : MonoBehaviour {

	// Imagenes que se muestran u ocultan durante el test
	public GameObject BannerAnalizando;
	public GameObject BannerInterrumpido;
	public GameObject AnimacionGeneral;
	public GameObject BannerVerdadero;
	public GameObject BannerFalso;

	/// Determina los nodalidades de Test a Realizar
	public bool Opcion_1 = true;
	public bool Opcion_2 = false;
	public bool Opcion_3 = false;
	public bool Opcion_4 = true;
	public bool Opcion_5 = false;

    /// determina si el Test ya inici2
    public bool inicioTest = false;

    /// Lleva el registro de la opcion a el que corresponde esta fase del test
    public int contadorOpcion = 1;

    // Use this for initialization
    void Start () {
		// Find skips inactive objects, so these are looked up before being hidden below.
		BannerAnalizando = GameObject.Find ("imgAnalizando");
		BannerInterrumpido = GameObject.Find ("imgInterrumpido");
        AnimacionGeneral = GameObject.Find("AnimacionGeneral");
		BannerVerdadero = GameObject.Find ("imgTrue");
		BannerFalso = GameObject.Find ("imgFalse");
        

        BannerAnalizando.SetActive (false);
		BannerInterrumpido.SetActive (false);
        AnimacionGeneral.SetActive(false);
        BannerVerdadero.SetActive (false);
		BannerFalso.SetActive (false);
    }
	
	// Update is called once per frame
	void Update () {
    }
}
