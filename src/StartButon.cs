/*
 * Loads scene 1 when a "Parmak" object meets this object during a frame in which a touch began.
 * The same check sits in trigger enter, trigger stay and collision enter, so any of these contacts
 * can start the game.
 */
using UnityEngine;

public class StartButon : MonoBehaviour {
	
	public virtual void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag == "Parmak") {
			foreach(Touch touch in Input.touches) 
				if(touch.phase == TouchPhase.Began ) {
				Application.LoadLevel(1);
			}
			
		}
	}
	
	/// <summary>
	/// This covers a marker that was already inside when a new touch began.
	/// </summary>
	public virtual void OnTriggerStay2D(Collider2D col){
		if(col.gameObject.tag == "Parmak") {
			
			foreach(Touch touch in Input.touches) 
				if(touch.phase == TouchPhase.Began ) {
				Application.LoadLevel(1);
			}
			
		}
	}
	
	public virtual void OnCollisionEnter2D(Collision2D col){
		if(col.gameObject.tag == "Parmak") {
			foreach(Touch touch in Input.touches) 
				if(touch.phase == TouchPhase.Began ) {
				Application.LoadLevel(1);
			}
		}
		
	}
}
