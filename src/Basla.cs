/*
 * Loads scene index 1 when a "Parmak"-tagged object enters this trigger.
 */
using UnityEngine;




public class Basla : MonoBehaviour {
	public virtual void OnTriggerEnter2D(Collider2D col){
			if(col.gameObject.tag == "Parmak")  Application.LoadLevel(1);
	}
	

}
