/*
 * Moves the camera up after the followed target, spawns clouds ahead of it and runs the game-over
 * screen. Each frame the target is above the camera, the camera snaps to the target's y. On that
 * frame Score.toplam gains multiscorvar, and one cloud is spawned ikibulutarasimesafe above the
 * last one; its kind is picked from rnd and the current score. If the target drops more than 82
 * units below the camera, the round ends: points are banked once, clouds are cleared, the texts
 * are shown and time is frozen. Start reads the upgrade levels and builds the power-up icons, and
 * boostandcreate, createbulut and booster rebuild them when the static button flags change.
 */
using UnityEngine;



public class Kamera : MonoBehaviour {
	
	public Transform TakipEdilecek;
	public double defaulty=-50;
	public GameObject Bulut;
	/// <summary>
	/// While true, the next Update spawns the five starting clouds and then clears this.
	/// </summary>
	public bool firsttime=true;
	public GUIText GOver;
	public GUIText Retry;
	public GUIText HighScore;
	public  static bool oldumu;
	
	public Texture btnTexture;
	public bool showButton  =true;
	
	
	public GUIText score;
	
	/// <summary>
	/// This is the vertical gap added to defaulty for each cloud spawned as the camera climbs.
	/// </summary>
	public int ikibulutarasimesafe=30;
	
	
	public static bool rpkayit;
	public GameObject rpbuton;
	public GameObject savemebuton;
	
	public int saveMeControl;
	public int RainPoint;
	public int boostControl;
	public int createControl;
	public int multiControl;
	
	
	public GameObject aktifBulut  ;
	public GameObject pasifBulut ;
	public GameObject aktifGunes    ;
	public GameObject notrGunes ;
	public GameObject pasifGunes;
	
	public static int createcount;
	public int multiscorvar=10;
	
	
	public GameObject camerat;
	public Transform cam;
	
	GameObject takipedilecekboost;
	GameObject takipedilecekcreate;	
	public GameObject retrybuton;
	
	public GUIText highbiggertext;
	public GUIText rptext;
	public GameObject rpsymbol;
	public bool isNotr;
	
	public int rnd;
	
	public GameObject hareketliBulut;
	public GameObject RPBulut;
	public GameObject[] bulutlar;
	/// <summary>
	/// Counts pickups reported through altin.isTaker. Each one adds 10 banked points at game over.
	/// </summary>
	int rpCount;
	
	
	
	/// <summary>
	/// Parents both icons to camerat so they scroll with the view. Both fields must already be set,
	/// which is why Start calls this after boostandcreate.
	/// </summary>
	public virtual void child(){
		takipedilecekboost.transform.parent = camerat.transform;
		takipedilecekcreate.transform.parent = camerat.transform;
	}
	
	public virtual void Start(){ //oyunun baslangici
		
		// These are restored because game over sets timeScale to 0 and Player sets the volume to
		// 0, and a retry reloads this scene.
		Time.timeScale=1;
		AudioListener.volume=1;
		rpkayit=false;
		oldumu=false;
		rpbuton.active=false;
		retrybuton.active=false;
		savemebuton.active=false;
		
		// These are upgrade levels; a key that was never saved reads as 0.
		saveMeControl = PlayerPrefs.GetInt("MemS");
		boostControl = PlayerPrefs.GetInt("MemB");
		createControl = PlayerPrefs.GetInt("MemC");
		RainPoint=PlayerPrefs.GetInt("RPoint");
		
		
		rpCount=0; 
		
		
		countboostandcreate();
		boostandcreate();
		multiplier();
		child();
	}
	
	public virtual void Update ( ){
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		if(firsttime==true){
			// Starting from -50, the loop places the clouds at y -25, 0, 25, 50 and 75.
			for(var i= 0;i<5;i++){
				defaulty = defaulty + 25;
				Instantiate(Bulut,new Vector3(Random.Range(-33,33),(float)defaulty,0),Quaternion.identity);
			}
			firsttime=false;
		}
		
		// The camera only ever moves up. Each frame the target is above it adds score once and
		// spawns one cloud. Example: with multiscorvar 10 and rpMultip 0.05, a toplam of 200 gives
		// a rainPoint of 10.
		if(TakipEdilecek.position.y > transform.position.y){
			// The integer overload excludes the maximum, so rnd is 1 to 100.
			rnd=Random.Range(1,101);
			
			Score.toplam = Score.toplam + multiscorvar;
			Score.rainPoint=(int)(Score.rpMultip*Score.toplam);
			
			defaulty = defaulty + ikibulutarasimesafe;
			
			
			var position= transform.position;
			position.y=TakipEdilecek.position.y;
			transform.position=position;
			
			
			
			
			// Up to 500 points, rnd 1-5 spawns an RPBulut and anything else a plain Bulut. The x
			// position is a whole number from -29 to 37.
			if (Score.toplam<=500){
				if(rnd<6){
					Instantiate(RPBulut , new Vector3(Random.Range(-29,38),(float)defaulty,0),Quaternion.identity);
				}
				else Instantiate(Bulut , new Vector3(Random.Range(-29,38),(float)defaulty,0),Quaternion.identity);
				
			}
			
			else if (Score.toplam>500 && Score.toplam<=1000){
				// Over 500 points, rnd 1-20 spawns a moving cloud and 22-26 an RPBulut. The values
				// 21 and 27-100 fall through to a plain cloud.
				if(rnd<21){
					Instantiate(hareketliBulut , new Vector3(Random.Range(-29,38),(float)defaulty,0),Quaternion.identity);
				}
				else if(rnd>21 && rnd<27){
					Instantiate(RPBulut , new Vector3(Random.Range(-29,38),(float)defaulty,0),Quaternion.identity);
				}
				
				else Instantiate(Bulut , new Vector3(Random.Range(-29,38),(float)defaulty,0),Quaternion.identity);
				
			}
			else if (Score.toplam>1000){
				// Over 1000 points, rnd 1-35 spawns a moving cloud and 37-40 an RPBulut. The
				// values 36 and 41-100 give a plain cloud.
				if(rnd<36){
					Instantiate(hareketliBulut , new Vector3(Random.Range(-29,38),(float)defaulty,0),Quaternion.identity);
				}
				else if(rnd>36 && rnd<41){
					Instantiate(RPBulut , new Vector3(Random.Range(-29,38),(float)defaulty,0),Quaternion.identity);
				}
				
				else Instantiate(Bulut , new Vector3(Random.Range(-29,38),(float)defaulty,0),Quaternion.identity);
				
			}
			
			
			
			
		}
		
		
		
		// Update keeps running while timeScale is 0, so this block repeats on every frame after
		// game over. rpkayit limits the banking to once.
		if(TakipEdilecek.position.y < transform.position.y - 82){
			if(rpkayit==false){
				// Example: a rainPoint of 30 and 2 pickups add 50 to memoryrp. Score writes
				// memoryrp to "RPoint" every frame.
				Score.memoryrp=Score.memoryrp + Score.rainPoint + rpCount*10;
				rpkayit=true;
				
			}
			
			bulutlar= GameObject.FindGameObjectsWithTag("Bulut");
			for( var c=0; c < bulutlar.Length; c++)
				if (bulutlar[c] != null) Destroy(bulutlar[c]);
			GOver.enabled=true;
			Retry.text = "Dwarf Man\n" + "\nTouch Retry ?";
			Retry.enabled = true;
			HighScore.text = "Score : " + Score.toplam + "\nHigh Score : " + Score.yuksekSkor;
			HighScore.enabled = true;
			takipedilecekcreate.active=false;
			takipedilecekboost.active=false;	
			rptext.active=false;
			rpsymbol.active=false;
			score.enabled=false;
			showButton=false;
			highbiggertext.enabled=false;		
			
			Time.timeScale=0;			
			powerSaveMe();	
			retrybuton.active=true;	
			oldumu=true;
			
			// Score.Start reloads these values when a save-me is taken.
			PlayerPrefs.SetInt("SaveMeScore", Score.toplam);
			PlayerPrefs.SetInt("SaveMeRP", Score.rainPoint);
			PlayerPrefs.Save();
			
			// This is polled on every game-over frame. It zeroes the scores and reloads the
			// current scene.
			if(retrybtn.isRetry==true){
				Score.toplam =0;
				Score.rainPoint=0;
				retrybtn.isRetry=false;
				retrybuton.active=false;
				Application.LoadLevel(Application.loadedLevel);
			}
			
			
		}
		
		// These run every frame, including after game over.
		createbulut();
		booster();
		
		// The flag is consumed here, so each time it is set counts once.
		if(altin.isTaker==true){
			rpCount++;
			altin.isTaker=false;
		}
		
	}
	
	
	
	/// <summary>
	/// A save-me is offered only when the stored RainPoint covers the cost for the upgrade level:
	/// level 1 needs 2500, level 2 needs 2000 and level 3 needs 1000. Otherwise only rpbuton is
	/// shown, centred. Both placements are 42 units below the camera.
	/// </summary>
	public virtual void powerSaveMe(){
		if ((saveMeControl == 1 && this.RainPoint>=2500) || (saveMeControl ==2 && this.RainPoint>=2000) || (saveMeControl ==3 && this.RainPoint>=1000) ){
			savemebuton.transform.position=new Vector3(-20,transform.position.y-42,0);
			rpbuton.transform.position=new Vector3(20,transform.position.y-42,0);
			
			savemebuton.active=true;
			rpbuton.active=true;
			
			
			
		}
		else{
			rpbuton.transform.position=new Vector3(0,transform.position.y-42,0);
			rpbuton.active=true;
		}
		
	}
	
	/// <summary>
	/// Only levels 1-3 are mapped. Any other value leaves the static count as it was, and being
	/// static it survives scene reloads.
	/// </summary>
	public virtual void countboostandcreate(){
		if(createControl == 1) createcount=1;
		else if(createControl == 2) createcount=2;
		else if(createControl == 3) createcount=3;
	}
	
	/// <summary>
	/// With an upgrade, charges left and no create pending, this places the active create icon at a
	/// fixed spot. With no charges left it places the passive icon next to the camera and parents
	/// it. With no upgrade it places the passive icon at the fixed spot. The boost sun is built
	/// only when no create is pending: active if upgraded and not yet used, passive if not
	/// upgraded.
	/// </summary>
	public virtual void boostandcreate(){
		
		if(createControl > 0){
			if(createcount>0){
				if (createbtn.olustumu==false){
					takipedilecekcreate = (GameObject)Instantiate(aktifBulut , new Vector3(-36,-62,5),Quaternion.identity);
					
				}
			}
			else{
				takipedilecekcreate = (GameObject)Instantiate(pasifBulut , new Vector3(cam.position.x+37,cam.position.y+58,5),Quaternion.identity);
				child();
			}
		}
		else takipedilecekcreate = (GameObject)Instantiate(pasifBulut , new Vector3(-36,-62,5),Quaternion.identity);
		
		
		if(createbtn.olustumu!=true){
			
			if(boostControl > 0){
				if(isNotr==false) 
					takipedilecekboost = (GameObject)Instantiate(aktifGunes , new Vector3(37,-62,5),Quaternion.identity);
				
			}
			
			else takipedilecekboost=(GameObject)Instantiate(pasifGunes,new Vector3(37,-62,5),Quaternion.identity);
			
			
		}
		
	}
	
	/// <summary>
	/// Spawns a cloud 10 units under the target. It sets Player.yerdemi so that Player.Ziplama
	/// jumps on it. boostandcreate runs before the flag is cleared, so it still sees a pending
	/// create and skips the active create icon and the boost icon.
	/// </summary>
	public virtual void createbulut(){
		
		if(createbtn.olustumu==true){
			
			Instantiate(Bulut , new Vector3(TakipEdilecek.position.x, TakipEdilecek.position.y-10 , 0),Quaternion.identity);		
			boostandcreate();		
			
			Player.yerdemi=true;
			createbtn.olustumu=false;
		}
		
	}
	
	/// <summary>
	/// Points per climb step: levels 1, 2 and 3 give 12, 14 and 15; any other value gives 10.
	/// </summary>
	public virtual void multiplier(){
		multiControl = PlayerPrefs.GetInt("MemM");
		
		if(multiControl ==1) multiscorvar=12;
		else if(multiControl ==2) multiscorvar=14;
		else if(multiControl ==3) multiscorvar=15;
		else multiscorvar=10;	
	}
	
	//boosterin yapili oldugu fonk.
	public virtual void booster(){
		// Replaces the boost icon with the neutral sun beside the camera. Setting isNotr stops
		// boostandcreate from building an active sun again.
		if(boostbtn.aktif==true){
			
			takipedilecekboost = (GameObject)Instantiate(notrGunes , new Vector3(cam.position.x + 37,cam.position.y + 42,5),Quaternion.identity);
			child();
			boostbtn.aktif=false;
			isNotr=true;
		}
		
		
	}
	
}
