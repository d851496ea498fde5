using UnityEngine;

/// <summary>
/// The counter drives the test. 1 means ready, 2 to 359 means running, and 0 means finished with
/// the result shown until the finger lifts.
/// </summary>
public class Pulsador : MonoBehaviour {

	// Script que detecta el toque sobre el pulsador
	public Script_detectar_toque varScriptButton1;
	// Controlador con las opciones del test
	public ControladorPrincipal varControladorPrincipal;

	// Asigna el estado del pulsador a la variable pulsado
	public bool EstadoPulsado;
    // Controla el numero de imagenes que se ha ejcutado maneja los tiempos de slide
	public int contadorFotogramas = 1;
    //Actica Boolean para vibrar unavez
	public bool varVibrarUnaVez = true;
    // Declaracion de preoperty 
    public bool tipoAnimacion;

    //Acceso a las diferentes imagenes para poder modificar en el run time
    public GameObject BannerInicial;

    public GameObject BannerAnalizando;

    public GameObject BannerInterrumpido;

    public GameObject AnimacionGeneral;

    public GameObject BannerVerdadero;

    public GameObject BannerFalso;

    public GameObject AnimacionDedo;

    // Use this for initialization
    void Start () {

		// Find skips inactive objects, so all of these must be active when Start runs.
		BannerAnalizando = GameObject.Find ("imgAnalizando");
		BannerInterrumpido = GameObject.Find ("imgInterrumpido");
        AnimacionGeneral = GameObject.Find("AnimacionGeneral");
		BannerVerdadero = GameObject.Find ("imgTrue");
		BannerFalso = GameObject.Find ("imgFalse");
		BannerInicial = GameObject.Find ("imgPlaceFinger");
        AnimacionDedo = GameObject.Find("animDedo");

    }
	
	// Update is called once per frame
	void Update () {

        //Accede al objeto y a la variable del Scritp 1 de Derechos 
        varScriptButton1 = GetComponent<Script_detectar_toque>();
        //Adquiere el estado del pulsador
        EstadoPulsado = varScriptButton1.EstoyPulsando;

        // The option is read only while ready, so tipoAnimacion stays fixed for the whole run. It
        // keeps the option in use even after contadorOpcion advances at the end.
        if (contadorFotogramas == 1)
        {
           
            // Requires a GameObject named CamaraPrincipal carrying ControladorPrincipal.
            varControladorPrincipal = GameObject.Find("CamaraPrincipal").GetComponent<ControladorPrincipal>();

            if (varControladorPrincipal.contadorOpcion == 1)
            {
                tipoAnimacion = varControladorPrincipal.Opcion_1;
            }
            if (varControladorPrincipal.contadorOpcion == 2)
            {
                tipoAnimacion = varControladorPrincipal.Opcion_2;
            }
            if (varControladorPrincipal.contadorOpcion == 3)
            {
                tipoAnimacion = varControladorPrincipal.Opcion_3;
            }
            if (varControladorPrincipal.contadorOpcion == 4)
            {
                tipoAnimacion = varControladorPrincipal.Opcion_4;
            }
            if (varControladorPrincipal.contadorOpcion == 5)
            {
                tipoAnimacion = varControladorPrincipal.Opcion_5;
            }

        }

        // Si el pulsador fue precionado 
        if (EstadoPulsado)
        {
            AnimacionDedo.SetActive(false);
            //Titulos desactiva mientras que se preciona el boton
            BannerInterrumpido.SetActive(false);
            // Efectos si es la primera iteraacion del mentras que se preciona el boton
            if (contadorFotogramas == 1)
            {
                //Animacion
                AnimacionGeneral.SetActive(false);
                // Turning it off and on in the same frame runs its OnDisable and OnEnable again.
                AnimacionGeneral.SetActive(true);
                //Banners
                BannerVerdadero.SetActive(false);
                BannerFalso.SetActive(false);
                // Incrementa contador 
                contadorFotogramas++;
            }
                // Efectos para loopiteraciones del mientras que se preciona el boton
            if (contadorFotogramas > 1)
            {
                // Vibrates at counter 2, 60, 120, 180 and 240. At 60 frames per second that is
                // roughly once per second.
                if (contadorFotogramas == 2)
                {
                    Handheld.Vibrate();
                }
                if (contadorFotogramas == 60)
                {
                    Handheld.Vibrate();
                }
                if (contadorFotogramas == 120)
                {
                    Handheld.Vibrate();
                }
                if (contadorFotogramas == 180)
                {
                    Handheld.Vibrate();
                }
                if (contadorFotogramas == 240)
                {
                    Handheld.Vibrate();
                }
                // Incrementa contador 
                contadorFotogramas++;
                // Banners
                BannerInicial.SetActive(false);
                BannerAnalizando.SetActive(true);
                AnimacionGeneral.SetActive(true);
                // Acciones si llega hasta el final del salto
                if (contadorFotogramas == 360)
                {
                    // Cycles 1, 2, 3, 4, 5, 1 so the next run uses the next option.
                    if (varControladorPrincipal.contadorOpcion == 5)
                    {

                        varControladorPrincipal.contadorOpcion = 1;
                    }
                    else
                    {
                        varControladorPrincipal.contadorOpcion++;
                    }
                    BannerAnalizando.SetActive(false);
                    if (tipoAnimacion == true)
                    {
                        BannerVerdadero.SetActive(true);
                    }
                    if (tipoAnimacion == false)
                    {
                        BannerFalso.SetActive(true);
                    }

                    // While still pressed at 0, neither the ready block nor the running block
                    // matches, so the result banner stays until release.
                    contadorFotogramas = 0;
                }
            }
        }
        if (EstadoPulsado == false)
        {
            // Releasing mid-run shows the interrupted banner and rearms at 1.
            if (contadorFotogramas > 1)
            {
                BannerAnalizando.SetActive(false);
                BannerInterrumpido.SetActive(true);
                AnimacionGeneral.SetActive(false);
                // variable para determinar si aparece la imagen verdadero
                contadorFotogramas = 1;
            }
            else if (contadorFotogramas == 0)
            {
                // Releasing after a finished run rearms without touching the banners.
                contadorFotogramas = 1;
            }



        }

    }
}
