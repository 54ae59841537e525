using UnityEngine;

/// <summary>
/// Moves the finger marker to the touch point when a touch starts; it reads mousePosition, which
/// Unity fills from the first touch.
/// </summary>
public class Parmak : MonoBehaviour {
	public virtual void Update(){
		
		foreach(Touch touch in Input.touches) 
			if(touch.phase == TouchPhase.Began ) {
			transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,0));
		}
	}
}
