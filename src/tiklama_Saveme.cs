/*
 * Spends RPoint on a save-me whose cost falls as the stored MemS tier rises, then reloads scene 1
 * with isSaveMe set.
 */
using UnityEngine;

[System.Serializable]
public class tiklama_Saveme : MonoBehaviour
{

	public int memorypoint;
	public int Mems;
	static public bool isSave;
	static public bool isSaveMe;

    // Use this for initialization
    public virtual void Start()
    {
		Mems = PlayerPrefs.GetInt ("MemS");
	
		memorypoint = PlayerPrefs.GetInt ("RPoint");

    }

	public virtual void OnMouseDown ()
	{
	
	
		// Costs are 2500, 2000 and 1000 for tiers 1 to 3. With too few points or any other tier
		// nothing is spent, but isSave below is still set.
		if (Mems == 1) {
			if (memorypoint >= 2500) {
				memorypoint-=2500;
				RPsave ();
				isSaveMe = true;
				Application.LoadLevel (1);

			}
		} else if (Mems == 2) {
			if (memorypoint >= 2000) {
				memorypoint-=2000;
				RPsave ();
				isSaveMe = true;
				Application.LoadLevel (1);
			}
	
		} else if (Mems == 3) {
			if (memorypoint >= 1000) {
				memorypoint-=1000;
				RPsave ();
				isSaveMe = true;
				Application.LoadLevel (1);
			}
		}
		isSave = true;

	}

	public virtual void RPsave(){
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("RPoint", memorypoint);
		PlayerPrefs.Save ();

	}
    
public virtual void Main() { }
}
