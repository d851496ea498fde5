using UnityEngine;

public class Script_detectar_toque : MonoBehaviour
{
    // Verdadero mientras un dedo toca el objeto
    public bool EstoyPulsando;

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Touchinput calls this through SendMessage. The flag stays true until OnTouchUp or
    /// OnTouchExit clears it.
    /// </summary>
    void OnTouchDown()
    {
        EstoyPulsando = true;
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
