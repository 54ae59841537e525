/*
 * Moves the main character with the keys and the tilt sensor, and makes it bounce. Update runs key
 * movement, jumping and gravity, tilt with screen wrap, and the boost timer, in that order. The
 * static flag yerdemi is set by Bulut contact, Kamera.createbulut and Boost, and cleared on
 * leaving a Bulut or by BulutDeeme. While it is true, Ziplama jumps on every frame. Once
 * Kamera.oldumu is set, Update mutes audio and freezes time on each later frame.
 */
using UnityEngine;



public class Player : MonoBehaviour {
	
	public Animator anim;
	public static bool yerdemi;
	bool zipladimi;
	public int hiz=15;
	public int ziplamahizi=100;
	public static Vector3 camerayer;
	public AudioClip ziplamaSesi;
	public float jumpSpeedY=50000;
	public float dusmeHizi=400.0f;
	public float myTimer=2.0f;
	public float myTimer2=2.0f;
	public int memb;

	public virtual void Start () {
		anim=(Animator)GetComponent ("Animator");
		// Reads the boost duration before the first Boost call can use myTimer.
		BoostTimer ();
	}
	
	
	public virtual void Update (){
		
		Hareket();
		Ziplama();
		AndroidSensor();
		Boost();
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		if (Kamera.oldumu==true ) {
			AudioListener.volume=0;
			Time.timeScale=0;}
	}
	
	public  virtual void Android(){
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
		
		foreach( Touch touch in Input.touches) 
			if(touch.phase == TouchPhase.Began && yerdemi==true ) {
			anim.SetTrigger("Ziplama");
			anim.SetBool("Inme",false);
			}
	}
	
	public  virtual void AndroidSensor(){
		anim.SetBool("Kosma",true);
		
		// A tilt to the left pushes and turns the sprite left, a tilt to the right right; no tilt
		// leaves the turn the keys gave. Both wraps run every frame.
		if(Input.acceleration.x<0){
		// The force is scaled by frame time. Example: a tilt of -0.5 at a deltaTime of 0.02 gives
		// a force of -300.
		rigidbody2D.AddForce(new Vector2(Input.acceleration.x*30000*Time.deltaTime,0));
		var leftScale = transform.localScale;
        leftScale.x = -0.2f;
        transform.localScale = leftScale;
		}
		
		
		
		solaisinlan();
		
		anim.SetBool("Kosma",true);
		
		
		if(Input.acceleration.x>0){
		rigidbody2D.AddForce(new Vector2(Input.acceleration.x*30000*Time.deltaTime,0));
		var rightScale = transform.localScale;
        rightScale.x = 0.2f;
        transform.localScale = rightScale;
		}
		
		
		sagaisinlan();
	}
	
	/// <summary>
	/// Each wrap lands exactly on the other side's bound. Both checks are strict, so a wrapped body
	/// does not wrap straight back: -41 is not below -41, and 50 is not above 50.
	/// </summary>
	public  virtual void sagaisinlan(){
		
		if(transform.position.x > 50){
			var position = transform.position;
			position.x = -41;
			transform.position=position;
		}
	}
	
	public  virtual void solaisinlan(){
		if(transform.position.x < -41){
			var position= transform.position;
			position.x=50;
			transform.position=position;
		}
	}
	
	/// <summary>
	/// Keys move the transform directly at hiz units per second, around the physics. Running is
	/// switched off on key release or while airborne.
	/// </summary>
	public  virtual void Hareket() {
		
		if(Input.GetKey(KeyCode.D)) {
			anim.SetBool("Kosma",true);
			
			var position= transform.position;
			position.x+=hiz * Time.deltaTime;
			transform.position=position;
			
			var scale = transform.localScale;
        	scale.x = 0.2f;
        	transform.localScale = scale;
			sagaisinlan();
		}
		if(Input.GetKeyUp(KeyCode.D) || yerdemi==false )anim.SetBool("Kosma",false);
		if(Input.GetKey(KeyCode.A)) {
			anim.SetBool("Kosma",true);
			
			
			
			
			var position= transform.position;
			position.x-=hiz * Time.deltaTime;
			transform.position=position;
			var scale = transform.localScale;
        	scale.x = -0.2f;
        	transform.localScale = scale;
			
			solaisinlan();
		}
		if(Input.GetKeyUp(KeyCode.A) || yerdemi==false )anim.SetBool("Kosma",false);
		if(yerdemi == false) anim.SetTrigger("Ziplama");

			
	if (Input.GetKeyDown(KeyCode.Escape))
	Application.Quit();
	}
	
	/// <summary>
	/// Velocity is zeroed before the jump force so that every bounce starts from rest, whatever the
	/// fall speed. The sound plays on each frame the jump fires. A and D add air control only while
	/// airborne.
	/// </summary>
	public  virtual void Ziplama() {
		
		if(yerdemi==true) {
			anim.SetTrigger("Ziplama");
			anim.SetBool("Inme",false);
			rigidbody2D.velocity = Vector2.zero;
			rigidbody2D.AddForce(new Vector2(0,jumpSpeedY));
			audio.PlayOneShot(ziplamaSesi,1.0f);
			
			}
		
		if(Input.GetKey(KeyCode.A)&& yerdemi==false){
			rigidbody2D.AddForce(new Vector2(-10000*Time.deltaTime,0));
		}
		
		if(Input.GetKey(KeyCode.D) && yerdemi==false){
			rigidbody2D.AddForce(new Vector2(10000*Time.deltaTime,0));
		}
		
		rigidbody2D.AddForce(Vector3.down*dusmeHizi);
		

	}
	
	
	
	/// <summary>
	/// This fires on each contact step, so a body resting on a Bulut keeps yerdemi true and jumps
	/// again.
	/// </summary>
	public  virtual void OnCollisionStay2D (Collision2D col) {
		if(col.gameObject.tag == "Bulut"){
			camerayer.y=col.transform.position.y;
			zipladimi=false;
			yerdemi=true;
			anim.SetBool("Inme",true);
			
			
		}
	}
	
	public  virtual void OnCollisionExit2D(Collision2D col){
		if(col.gameObject.tag == "Bulut") {
			camerayer.y=col.transform.position.y;
			zipladimi=true;
			yerdemi=false;
			anim.SetBool("Inme",false);

		}
	}
	
	/// <summary>
	/// Levels 1, 2 and 3 give 2, 3 and 5 seconds; any other value keeps the 2.0 defaults. myTimer2
	/// holds the value restored after each boost.
	/// </summary>
	public  virtual void BoostTimer (){
		memb= PlayerPrefs.GetInt("MemB");
		if (memb==1){
			myTimer= 2.0f;
			myTimer2=2.0f;
		}
		if (memb==2){
			myTimer= 3.0f;
			myTimer2=3.0f;
		}
		if (memb==3){
			myTimer= 5.0f;
			myTimer2=5.0f;
		}
	}
	
	/// <summary>
	/// While the boost runs, yerdemi is forced true so Ziplama jumps every frame. Example: level 3
	/// lasts 5 seconds, about 300 frames at 60 fps. When time runs out, the flags are cleared and
	/// the timer is refilled.
	/// </summary>
	public  virtual void Boost (){
		if (boostbtn.basladimi==true) {
			
			if (myTimer>0) {
				yerdemi = true;
				myTimer -= Time.deltaTime;
			}
			if (myTimer<=0) {
				yerdemi = false;
				myTimer=myTimer2;
				boostbtn.basladimi=false;
			}
		}
	}


}
