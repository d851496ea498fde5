using UnityEngine;

public class prueba_pulsar : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    void OnTouchDown()
    {
        // This only logs and keeps no pressed state.
        Debug.Log("estoy punsaldo el elefante");
    }
}
