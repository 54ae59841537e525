/*
 * Moves a tilt-controlled character and makes it bounce. Each frame, Android() pushes the body
 * sideways by the accelerometer x value. It also adds an upward force while the static flag
 * yerdemi is true, and a constant downward force on every frame. The two collision callbacks set
 * and clear yerdemi on contact with any "Bulut"-tagged object, and record that object's y in the
 * static camerayer.
 */
using UnityEngine;


public class AndroidPlayer : MonoBehaviour {

	public Animator anim;
	public static bool yerdemi;
	bool zipladimi;
	public int hiz=15;
	public int ziplamahizi=75;
	public static Vector3 camerayer;
	public float jumpSpeedY=50000;
	public float dusmeHizi=400.0f;


	public virtual void Start () {
		anim=(Animator)GetComponent ("Animator");
	}
	
	
	public virtual void Update (){
		Android();
	}
	
	
	public  virtual void Android() {
		anim.SetBool("Kosma",true);
		// Tilt force is scaled by frame time here but not in the second push below, which
		// dominates.
		rigidbody2D.AddForce(new Vector2(Input.acceleration.x,0)*400*Time.deltaTime);	
			
			
		var turnedRotation = transform.rotation;
        // Writes the quaternion's y component directly, not an Euler angle; forwardRotation below
        // overwrites it in the same frame.
        turnedRotation.y = 180;
        transform.rotation = turnedRotation;	
			
		anim.SetBool("Kosma",true);
		rigidbody2D.AddForce(new Vector2(Input.acceleration.x,0)*400);
		var forwardRotation = transform.rotation;
        forwardRotation.y = 0;
        transform.rotation = forwardRotation;

		// Nothing in this class sets "Bekleme" back to false, so it stays true after the first
		// small tilt.
		if(Input.acceleration.x< 1 && Input.acceleration.x>-1 )anim.SetBool("Bekleme",true);
		if(yerdemi == false) anim.SetTrigger("Ziplama");

			
	if (Input.GetKeyDown(KeyCode.Escape))
	Application.Quit();
			
		// The jump force is added on every frame that yerdemi is true, not only when the screen is
		// touched. It keeps pushing until the body leaves the Bulut and OnCollisionExit2D clears
		// the flag.
		if( yerdemi==true) {
			anim.SetTrigger("Ziplama");
			anim.SetBool("Inme",false);
			rigidbody2D.AddForce(new Vector2(0,jumpSpeedY));
			}
			// This is added whether or not the body is grounded, so it acts as extra gravity.
			rigidbody2D.AddForce(Vector3.down*dusmeHizi);
	}
	
	
	
	
	/// <summary>
	/// This callback fires on each physics step of contact, so the grounded state is refreshed for
	/// as long as the contact lasts.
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

}
