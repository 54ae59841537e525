/*
 * Buys an upgrade tier on click, choosing which one by this object's world position. The y rows
 * 2.12, 1.17, 0.15 and -0.87 select MemC, MemS, MemB and MemM. The x columns -0.6, 0.3 and 1.2
 * select tiers 1 to 3. The tier is saved first, then an AlisVeris method charges the matching
 * static price from powerupscrpt, saves RPoint and reloads scene 2.
 */
using UnityEngine;

[System.Serializable]
public class powertiklama : MonoBehaviour
{

    public int memoryrp;
    public int c, s, b, m;

    // Use this for initialization
    public virtual void Start()
    {
        memoryrp = PlayerPrefs.GetInt("RPoint");
    }

	public virtual void OnMouseDown ()
	{
		// Re-reads the balance so the charge starts from the stored value, not the one read in
		// Start.
		memoryrp = PlayerPrefs.GetInt ("RPoint");

		// Unity compares Vector3 values approximately, so these literals must stay in step with
		// the slot positions used in powerupscrpt.Bulutlar; for example, (0.3, 1.17) stores MemS 2
		// and calls sAlisVeris.
		if (transform.position == new Vector3 (-0.6f, 2.12f, 0)) {
			PlayerPrefs.SetInt ("MemC", 1);
			cAlisVeris ();
		} else if (transform.position == new Vector3 (0.3f, 2.12f, 0)) {
			PlayerPrefs.SetInt ("MemC", 2);
			cAlisVeris ();
		} else if (transform.position == new Vector3 (1.2f, 2.12f, 0)) {
			PlayerPrefs.SetInt ("MemC", 3);
			cAlisVeris ();
		}



		if (transform.position == new Vector3 (-0.6f, 1.17f, 0)) {
			PlayerPrefs.SetInt ("MemS", 1);
			sAlisVeris ();
		} else if (transform.position == new Vector3 (0.3f, 1.17f, 0)) {
			PlayerPrefs.SetInt ("MemS", 2);
			sAlisVeris ();
		} else if (transform.position == new Vector3 (1.2f, 1.17f, 0)) {
			PlayerPrefs.SetInt ("MemS", 3);
			sAlisVeris ();
		}



		if (transform.position == new Vector3 (-0.6f, 0.15f, 0)) {
			PlayerPrefs.SetInt ("MemB", 1);
			bAlisVeris ();
		} else if (transform.position == new Vector3 (0.3f, 0.15f, 0)) {
			PlayerPrefs.SetInt ("MemB", 2);
			bAlisVeris ();
		} else if (transform.position == new Vector3 (1.2f, 0.15f, 0)) {
			PlayerPrefs.SetInt ("MemB", 3);
			bAlisVeris ();
		}



		if (transform.position == new Vector3 (-0.6f, -0.87f, 0)) {
			PlayerPrefs.SetInt ("MemM", 1);
			mAlisVeris ();
		} else if (transform.position == new Vector3 (0.3f, -0.87f, 0)) {
			PlayerPrefs.SetInt ("MemM", 2);
			mAlisVeris ();
		} else if (transform.position == new Vector3 (1.2f, -0.87f, 0)) {
			PlayerPrefs.SetInt ("MemM", 3);
			mAlisVeris ();
		}



	}

	/// <summary>
	/// Charges whatever cPrice Textler last set from the owned C tiers, then persists RPoint before
	/// the scene changes.
	/// </summary>
	public virtual void cAlisVeris ()
	{
		memoryrp -= powerupscrpt.cPrice;
		PlayerPrefs.SetInt ("RPoint", memoryrp);
		PlayerPrefs.Save ();
		Application.LoadLevel (2);
	}

	public virtual void sAlisVeris ()
	{
		memoryrp -= powerupscrpt.sPrice;
		PlayerPrefs.SetInt ("RPoint", memoryrp);
		PlayerPrefs.Save ();
		Application.LoadLevel (2);
	}

	public virtual void bAlisVeris ()
	{
		memoryrp -= powerupscrpt.bPrice;
		PlayerPrefs.SetInt ("RPoint", memoryrp);
		PlayerPrefs.Save ();
		Application.LoadLevel (2);
	}

	public virtual void mAlisVeris ()
	{
		memoryrp -= powerupscrpt.mPrice;
		PlayerPrefs.SetInt ("RPoint", memoryrp);
		PlayerPrefs.Save ();
		Application.LoadLevel (2);
	}

    public virtual void Main() { }

}
