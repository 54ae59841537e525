using UnityEngine;

/// <summary>
/// Moves the finger marker to the point where a touch starts.
/// </summary>
public class Parmak : MonoBehaviour {
	public virtual void Update(){
		
		foreach(Touch touch in Input.touches) 
			if(touch.phase == TouchPhase.Began ) {
			transform.position = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x,touch.position.y,0));
		}
	}
}
