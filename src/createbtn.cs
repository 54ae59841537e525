/*
 * Clicks set olustumu and decrement Kamera.createcount, destroying the button once it is at most
 * zero.
 */
using UnityEngine;

[System.Serializable]
public class createbtn : MonoBehaviour
{
	static public bool olustumu;

	public virtual void OnMouseDown ()
	{
		olustumu = true;
		Kamera.createcount--;

		if (Kamera.createcount <= 0)
			Destroy (gameObject);

	}
    public virtual void Main() { }
}
