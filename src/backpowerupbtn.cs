/*
 * On click, restores the time scale that game over froze and loads scene 0.
 */
using UnityEngine;


public class backpowerupbtn : MonoBehaviour {
	
	
	
	public virtual void OnMouseDown(){
		Time.timeScale=1;
		Application.LoadLevel(0);
		
	}	
}
