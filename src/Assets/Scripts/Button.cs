using UnityEngine;

public class Button : MonoBehaviour
{
    // Verdadero mientras un dedo toca el objeto
    public bool EstoyPulsando;

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Touchinput calls this through SendMessage when a touch begins on this collider. The flag
    /// stays set until OnTouchUp or OnTouchExit clears it.
    /// </summary>
    void OnTouchDown()
    {
        EstoyPulsando = true;
        Debug.Log("estoy punsaldo el elefante");
    }

    void OnTouchUp()
    {
        EstoyPulsando = false;
    }

    void OnTouchStay()
    {
        if ((!EstoyPulsando) && (EstoyPulsando == true))
        {
            EstoyPulsando = false;
        }
    }

    void OnTouchExit()
    {
        EstoyPulsando = false;
    }
}
