/*
 * Builds the upgrade shop from saved progress when the object starts. Start runs in a fixed order.
 * It reads the RPoint balance and the owned tier, 0 to 3, of the four lines C, S, B and M. It
 * turns those tiers into static per-tier flags. It then uses the flags and the balance to place
 * one marker prefab on each of twelve slots and to set the four static next-tier prices and their
 * labels. Bulutlar and Textler both read the flags, so MemoryAction must run before them.
 */
using UnityEngine;

[System.Serializable]
public class powerupscrpt : MonoBehaviour
{

	/// <summary>
	/// cN is true once tier N of line C is owned; MemoryAction only ever sets these to true, and as
	/// statics they keep that value across scene loads.
	/// </summary>
	static public bool c1;
	static public bool c2;
	static public bool c3;

	static public bool s1;
	static public bool s2;
	static public bool s3;

	static public bool b1;
	static public bool b2;
	static public bool b3;

	static public bool m1;
	static public bool m2;
	static public bool m3;

	/// <summary>
	/// Marker prefabs: aktif marks an owned slot, notr a buyable one, and pasif one that is locked
	/// or unaffordable.
	/// </summary>
	public GameObject aktif;
	public GameObject notr;
	public GameObject pasif;

	public GUIText cText;
	public GUIText sText;
	public GUIText bText;
	public GUIText mText;

	public int memoryrp;
	public int c, s, b,m;
	/// <summary>
	/// Next-tier prices written by Textler; powertiklama reads them when it charges a purchase.
	/// </summary>
	static public int cPrice,sPrice,bPrice,mPrice;

    // Use this for initialization
	public virtual void Start ()
	{
		memoryrp = PlayerPrefs.GetInt ("RPoint");
		Memory ();
		MemoryAction ();
		Bulutlar ();
		Textler ();
	}

	public  virtual void Memory ()
	{
		// GetInt returns 0 for a missing key, so a fresh save counts as no tiers owned.
		c = PlayerPrefs.GetInt ("MemC");
		s = PlayerPrefs.GetInt ("MemS");
		b = PlayerPrefs.GetInt ("MemB");
		m = PlayerPrefs.GetInt ("MemM");
	}

	public  virtual void MemoryAction ()
	{

		// Owning tier n sets flags 1 through n, and any value outside 1 to 3 sets none. Example:
		// MemB 2 sets b1 and b2 and leaves b3 as it was.
		if (c == 1)
			c1 = true;
		else if (c == 2) {
			c1 = true;
			c2 = true;
		} else if (c == 3) {
			c1 = true;
			c2 = true;
			c3 = true;
		}




		if (s == 1)
			s1 = true;
		else if (s == 2) {
			s1 = true;
			s2 = true;
		} else if (s == 3) {
			s1 = true;
			s2 = true;
			s3 = true;
		}




		if (b == 1)
			b1 = true;
		else if (b == 2) {
			b1 = true;
			b2 = true;
		} else if (b == 3) {
			b1 = true;
			b2 = true;
			b3 = true;
		}




		if (m == 1)
			m1 = true;
		else if (m == 2) {
			m1 = true;
			m2 = true;
		} else if (m == 3) {
			m1 = true;
			m2 = true;
			m3 = true;
		}
	}


	public virtual void Textler ()
	{


		// Each line's price follows its first unowned tier, so C costs 15000, then 30000, then
		// 50000. The else branch covers c1 and c2 both set, so with all three tiers owned the
		// label still shows 50000.
		if (c1 == false) {
			cPrice = 15000;
			cText.text = cPrice.ToString ();
		} else if (c1 == true && c2 == false) {
			cPrice = 30000;
			cText.text = cPrice.ToString ();
		} else {
			cPrice = 50000;
			cText.text = cPrice.ToString ();
		}



		if (s1 == false) {
			sPrice = 10000;
			sText.text = sPrice.ToString ();	
		} else if (s1 == true && s2 == false) {
			sPrice = 15000;
			sText.text = sPrice.ToString ();
		} else {
			sPrice = 20000;
			sText.text = sPrice.ToString ();
		}




		if (b1 == false) {
			bPrice = 20000;
			bText.text = bPrice.ToString ();	
		} else if (b1 == true && b2 == false) {
			bPrice = 30000;
			bText.text = bPrice.ToString ();
		} else {
			bPrice = 60000;
			bText.text = bPrice.ToString ();
		}




		if (m1 == false) {
			mPrice = 30000;
			mText.text = mPrice.ToString ();	
		} else if (m1 == true && m2 == false) {
			mPrice = 45000;
			mText.text = mPrice.ToString ();
		} else {
			mPrice = 50000;
			mText.text = mPrice.ToString ();
		}
	}

	public virtual void  Bulutlar ()
	{

		// The first slot of each row depends only on its own flag and the line's first price;
		// these thresholds repeat Textler's prices and must change with them.
		if (c1 == true)
			Instantiate (aktif, new Vector3 (-0.6f, 2.12f, 0), Quaternion.identity);
		else if (c1 == false && memoryrp < 15000)
			Instantiate (pasif, new Vector3 (-0.6f, 2.12f, 0), Quaternion.identity);
		else if (c1 == false && memoryrp >= 15000)
			Instantiate (notr, new Vector3 (-0.6f, 2.12f, 0), Quaternion.identity);

		// A later slot stays pasif while the previous tier is unowned or its price is out of
		// reach, so exactly one prefab lands on each slot. Example: with c1 true, c2 false and
		// 35000 points, the row shows aktif, notr, pasif, the last one because c2 is false.
		if (c2 == true)
			Instantiate (aktif, new Vector3 (0.3f, 2.12f, 0), Quaternion.identity);
		else if (c1 == false || memoryrp < 30000)
			Instantiate (pasif, new Vector3 (0.3f, 2.12f, 0), Quaternion.identity);
		else if (c2 == false && memoryrp >= 30000)
			Instantiate (notr, new Vector3 (0.3f, 2.12f, 0), Quaternion.identity);

		if (c3 == true)
			Instantiate (aktif, new Vector3 (1.2f, 2.12f, 0), Quaternion.identity);
		else if (c2 == false || memoryrp < 50000)
			Instantiate (pasif, new Vector3 (1.2f, 2.12f, 0), Quaternion.identity);
		else if (c3 == false && memoryrp >= 50000)
			Instantiate (notr, new Vector3 (1.2f, 2.12f, 0), Quaternion.identity);




		// The same pattern applies to S, at 10000, 15000 and 20000.
		if (s1 == true)
			Instantiate (aktif, new Vector3 (-0.6f, 1.17f, 0), Quaternion.identity);
		else if (s1 == false && memoryrp < 10000)
			Instantiate (pasif, new Vector3 (-0.6f, 1.17f, 0), Quaternion.identity);
		else if (s1 == false && memoryrp >= 10000)
			Instantiate (notr, new Vector3 (-0.6f, 1.17f, 0), Quaternion.identity);

		if (s2 == true)
			Instantiate (aktif, new Vector3 (0.3f, 1.17f, 0), Quaternion.identity);
		else if (s1 == false || memoryrp < 15000)
			Instantiate (pasif, new Vector3 (0.3f, 1.17f, 0), Quaternion.identity);
		else if (s2 == false && memoryrp >= 15000)
			Instantiate (notr, new Vector3 (0.3f, 1.17f, 0), Quaternion.identity);

		if (s3 == true)
			Instantiate (aktif, new Vector3 (1.2f, 1.17f, 0), Quaternion.identity);
		else if (s2 == false || memoryrp < 20000)
			Instantiate (pasif, new Vector3 (1.2f, 1.17f, 0), Quaternion.identity);
		else if (s3 == false && memoryrp >= 20000)
			Instantiate (notr, new Vector3 (1.2f, 1.17f, 0), Quaternion.identity);




		// B uses 20000, 30000 and 60000.
		if (b1 == true)
			Instantiate (aktif, new Vector3 (-0.6f, 0.15f, 0), Quaternion.identity);
		else if (b1 == false && memoryrp < 20000)
			Instantiate (pasif, new Vector3 (-0.6f, 0.15f, 0), Quaternion.identity);
		else if (b1 == false && memoryrp >= 20000)
			Instantiate (notr, new Vector3 (-0.6f, 0.15f, 0), Quaternion.identity);

		if (b2 == true)
			Instantiate (aktif, new Vector3 (0.3f, 0.15f, 0), Quaternion.identity);
		else if (b1 == false || memoryrp < 30000)
			Instantiate (pasif, new Vector3 (0.3f, 0.15f, 0), Quaternion.identity);
		else if (b2 == false && memoryrp >= 30000)
			Instantiate (notr, new Vector3 (0.3f, 0.15f, 0), Quaternion.identity);

		if (b3 == true)
			Instantiate (aktif, new Vector3 (1.2f, 0.15f, 0), Quaternion.identity);
		else if (b2 == false || memoryrp < 60000)
			Instantiate (pasif, new Vector3 (1.2f, 0.15f, 0), Quaternion.identity);
		else if (b3 == false && memoryrp >= 60000)
			Instantiate (notr, new Vector3 (1.2f, 0.15f, 0), Quaternion.identity);




		// M uses 30000, 45000 and 50000.
		if (m1 == true)
			Instantiate (aktif, new Vector3 (-0.6f, -0.87f, 0), Quaternion.identity);
		else if (m1 == false && memoryrp < 30000)
			Instantiate (pasif, new Vector3 (-0.6f, -0.87f, 0), Quaternion.identity);
		else if (m1 == false && memoryrp >= 30000)
			Instantiate (notr, new Vector3 (-0.6f, -0.87f, 0), Quaternion.identity);

		if (m2 == true)
			Instantiate (aktif, new Vector3 (0.3f, -0.87f, 0), Quaternion.identity);
		else if (m1 == false || memoryrp < 45000)
			Instantiate (pasif, new Vector3 (0.3f, -0.87f, 0), Quaternion.identity);
		else if (m2 == false && memoryrp >= 45000)
			Instantiate (notr, new Vector3 (0.3f, -0.87f, 0), Quaternion.identity);

		if (m3 == true)
			Instantiate (aktif, new Vector3 (1.2f, -0.87f, 0), Quaternion.identity);
		else if (m2 == false || memoryrp < 50000)
			Instantiate (pasif, new Vector3 (1.2f, -0.87f, 0), Quaternion.identity);
		else if (m3 == false && memoryrp >= 50000)
			Instantiate (notr, new Vector3 (1.2f, -0.87f, 0), Quaternion.identity);


	}

    public virtual void Main() { }
}
