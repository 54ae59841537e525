/*
 * Once a "BulutTetikleyici" object enters its trigger, moves pozisyon 0.5 units per frame, back
 * and forth between x = 33 and -33. Start picks the first direction from which side pozisyon
 * starts on.
 */
using UnityEngine;



public class movedbulut: MonoBehaviour {
	
	public Transform pozisyon;
	public bool isPozitif;
	public bool isTetik;
	
	public virtual void Start(){
		isTetik=false;
		if(pozisyon.transform.position.x>=0)
			isPozitif=true;
		else if(pozisyon.transform.position.x<0) isPozitif=false; 
	}
	
	/// <summary>
	/// The step is per frame, not per second. Both branches can run in one frame. Example: at 32.5
	/// it moves to 33, flips direction, and the second branch returns it to 32.5.
	/// </summary>
	public virtual void Update () {
		if(isTetik==true){
			if (isPozitif ==true){
				var position= pozisyon.transform.position;
				position.x+=0.5f;
				pozisyon.transform.position=position;
				
				if (pozisyon.transform.position.x>=33)
					isPozitif=false;
			}
			
			if(!isPozitif){
				var position= pozisyon.transform.position;
				position.x-=0.5f;
				pozisyon.transform.position=position;
				
				if (pozisyon.transform.position.x<=-33)
					isPozitif=true;
			}
			
		}
	}
	
	public virtual void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.tag== "BulutTetikleyici")
			isTetik=true;
	}
	
	
}
