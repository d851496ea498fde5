using UnityEngine;

public class ScreenSetting : MonoBehaviour {

    // Controlador con las opciones del test
    public ControladorPrincipal varControladorPrincipal;
    // Imagenes de la opcion verdadera y falsa
    public GameObject BotonTrue;
    public GameObject BotonFalse;

    // Use this for initialization
    void Start () {

        // Requires a GameObject named CamaraPrincipal carrying ControladorPrincipal.
        varControladorPrincipal = GameObject.Find ("CamaraPrincipal").GetComponent <ControladorPrincipal>();

        // Both buttons must be active when Start runs, since Find skips inactive objects. Only one
        // stays shown.
        BotonTrue = GameObject.Find("btnTrue1");
        BotonFalse = GameObject.Find("btnFalse1");

        if (varControladorPrincipal.Opcion_1 == true)
        {
            BotonTrue.active = true;
            BotonFalse.active = false;
        }
        else
        {
            BotonTrue.active = false;
            BotonFalse.active = true;
        }
    }
	
	// Update is called once per frame
	void Update () {
	    
	}
    void OnMouseDown () {

        // Flips Opcion_1 and keeps exactly one of the two buttons shown.
        if (varControladorPrincipal.Opcion_1 == true){
        varControladorPrincipal.Opcion_1 =false;
            BotonTrue.active = false;
            BotonFalse.active = true;
        }
        else
        {
            varControladorPrincipal.Opcion_1 = true;
            BotonTrue.active = true;
            BotonFalse.active = false;
        }

    }
    
}
