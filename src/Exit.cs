/*
 * Quits the application when this object's collider is clicked.
 */
using UnityEngine;

public class Exit : MonoBehaviour {
	
	public virtual void OnMouseDown () {
				Application.Quit();
	}
}
