/*
 * Destroys every "Bulut"-tagged object that stays inside this trigger.
 */
using UnityEngine;



public class Copcu : MonoBehaviour {
	
	public virtual void OnTriggerStay2D(Collider2D col ){
		if (col.gameObject.tag=="Bulut") Destroy(col.gameObject);
	}

	
}
