using UnityEngine;

public class Script_Vaca : MonoBehaviour {

	// Permite que el sonido suene una sola vez por toque
	public bool varSoloSueneUnaVez;
	// Animacion del animal con la boca cerrada
	public GameObject varAnimacion;
	// Imagen del animal con la boca abierta
	public GameObject varBocaAbierta;
	// Sonido del animal
	public AudioSource varSonido;
	// Script que detecta el toque sobre el boton
	public Script_detectar_toque varScriptButton1;
	// Estado del boton en este fotograma
	public bool valorBoton1;

	// Use this for initialization
	void Start () {
		varSoloSueneUnaVez = true;
		varAnimacion = GameObject.Find("Vaca_Animacion");
		varBocaAbierta = GameObject.Find("Vaca_Boca_Abierta");
		// GameObject.Find returns only active objects, so both must be active in the scene when
		// Start runs. This hides the open-mouth image after finding it.
		varBocaAbierta.active = false;
		// Carga las caracteristicas del componente audio source que fue añadida como componente al GameObject QuadBoton
		varSonido = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Sale de la aplicacion al precional la tecla escape
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
		
		// Needs a Script_detectar_toque on this same GameObject. The flag is read again every
		// frame.
		varScriptButton1 = GetComponent<Script_detectar_toque>();		
		valorBoton1 = varScriptButton1.EstoyPulsando;
		
		// La vaca abre la boca mientras este pulsado
		if (valorBoton1) {
			// The flag is reset only on release, so the sound plays once per press rather than
			// once per frame.
			if (varSoloSueneUnaVez) {
				varSonido.Play ();
				varSoloSueneUnaVez = false;
			}
			varBocaAbierta.active = true;
			varAnimacion.active = false;
		}
		// Caso contrario la vaca no se mueve
		else if (!valorBoton1) {
			varBocaAbierta.active = false;
			varAnimacion.active = true;
			varSoloSueneUnaVez = true;
		}
	}
}
