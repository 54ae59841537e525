/*
 * Shows the current score and rain points, and saves the high score and banked points. Kamera
 * writes toplam, rainPoint and memoryrp. Start loads the saved values and, after a save-me,
 * restores the run. Update redraws the texts, shows a "Hight Score" banner for myTimer seconds,
 * and writes "RPoint" and "YuksekSkor" on every frame.
 */
using UnityEngine;

public class Score : MonoBehaviour {
	
	
	public GUIText score;
	public GUIText rpText;
	public  static int toplam;
	
	
	
	
	
	
	
	public  static int yuksekSkor;
	
	public float myTimer=0.5f;
	
	public GUIText hightext;
	public  static float rpMultip=0.05f;
	public static int rainPoint;
	public static int memoryrp;
	
	public virtual void Start () {
		
		
		score.text=toplam.ToString();
		
		
		yuksekSkor = PlayerPrefs.GetInt("YuksekSkor");
		
		
		memoryrp = PlayerPrefs.GetInt("RPoint");
		
		toplam=0;
		
		rainPoint=0;
		
		if(tiklama_Saveme.isSaveMe==true){
			toplam = PlayerPrefs.GetInt("SaveMeScore");
			rainPoint = PlayerPrefs.GetInt("SaveMeRP");
			tiklama_Saveme.isSaveMe=false;
		}
		
	}
	
	public virtual void Update () {
		
		// This reload is needed because the SetInt below writes memoryrp every frame. Without it,
		// a value stored by another script would be overwritten with the older one.
		if (tiklama_Saveme.isSave==true ){
			memoryrp = PlayerPrefs.GetInt("RPoint");
			tiklama_Saveme.isSave=false;
			
		}
		rpText.text=rainPoint.ToString();
		score.text=toplam.ToString();
		
		
		
		//high score
		if (toplam > yuksekSkor){
			yuksekSkor = toplam;
			
			// myTimer is never refilled, so the banner appears at most once per scene load.
			if (myTimer>0) {
				hightext.enabled=true;
				hightext.text="Hight Score";
				
			}
		}  
		// The banner's time runs out whether or not the score still rises.
		if (hightext.enabled) myTimer -= Time.deltaTime;
		if (myTimer<=0) hightext.enabled=false;
		
		
		
		
		//puaları kaydet.
		PlayerPrefs.SetInt("RPoint",memoryrp);
		PlayerPrefs.SetInt("YuksekSkor", yuksekSkor);
		PlayerPrefs.Save();
		
		
	}
}
