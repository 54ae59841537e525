/*
 * A click sets static basladimi and aktif to true, then destroys the button.
 */
using UnityEngine;

[System.Serializable]
public class boostbtn : MonoBehaviour
{
	static public bool basladimi;
	static public bool aktif;

	public virtual void OnMouseDown ()
	{
		basladimi = true;
		aktif = true;
		Destroy (gameObject);
	}
    public virtual void Main() { }
}
