using UnityEngine;
using System.Collections.Generic;

public class Touchinput : MonoBehaviour {

	// Capas que reciben los toques
	public LayerMask touchInputMask;
	// Objetos tocados en el fotograma anterior
	public GameObject[] touchesOld;
	// Ultimo impacto del rayo
	public RaycastHit hit;

	private List<GameObject> touchList = new List<GameObject>();

	void Update () {
		// Sale de la aplicacion al precional la tecla escape
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();

		// This block runs only while a finger is down. On the frame the last finger lifts,
		// touchCount is zero and no exit messages are sent.
		if (Input.touchCount > 0) { // if there is any touch
			// Save old touch list
			touchesOld = new GameObject[touchList.Count];
			// Last frame's hits are copied before clearing, so they can be compared with this
			// frame's hits below.
			touchList.CopyTo(touchesOld);
			touchList.Clear();
			// For each touch in all fingers
			foreach (Touch touch in Input.touches) {
				// Needs a Camera on this same GameObject.
				Ray ray = GetComponent<Camera>().ScreenPointToRay(touch.position);
				RaycastHit touchHit;
				// objects hitted
				if (Physics.Raycast(ray, out touchHit, Mathf.Infinity, touchInputMask)) {
					GameObject recipient = touchHit.transform.gameObject;
					touchList.Add(recipient);
					// At first touch
					if (touch.phase == TouchPhase.Began) {
						// DontRequireReceiver lets objects without a handler be hit without an
						// error.
						recipient.SendMessage("OnTouchDown", touchHit.point, SendMessageOptions.DontRequireReceiver);
					}
					// At touch up
					if (touch.phase == TouchPhase.Ended) {
						recipient.SendMessage("OnTouchUp", touchHit.point, SendMessageOptions.DontRequireReceiver);
					}
					// While touching
					if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary) {
						recipient.SendMessage("OnTouchStay", touchHit.point, SendMessageOptions.DontRequireReceiver);
					}
					// At touch exit
					if (touch.phase == TouchPhase.Canceled) {
						recipient.SendMessage("OnTouchExit", touchHit.point, SendMessageOptions.DontRequireReceiver);
					}
				}
			}
			// Touch exit SendMessage
			foreach (GameObject g in touchesOld) {
				// An object hit last frame but not this frame gets OnTouchExit, which clears its
				// pressed flag.
				if (!touchList.Contains(g)) {
					g.SendMessage("OnTouchExit", hit.point, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
