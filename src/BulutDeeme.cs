/*
 * Makes bulut1 solid while an "Oyuncu" collider stays inside this trigger. When it leaves, bulut1
 * turns back into a trigger and Player.yerdemi is cleared.
 */
using UnityEngine;

public class BulutDeeme : MonoBehaviour {
	public GameObject bulut1;

	
	
	
	public virtual void OnTriggerStay2D(Collider2D col){
		if(col.gameObject.collider2D.tag =="Oyuncu")
			bulut1.collider2D.isTrigger=false;

	}
	
	public virtual void OnTriggerExit2D(Collider2D col){
		if(col.gameObject.collider2D.tag=="Oyuncu"){
			bulut1.collider2D.isTrigger=true;
			Player.yerdemi=false;
		}
		
	}
}
