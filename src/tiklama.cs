/*
 * Clicking this object loads the scene with build index 1.
 */
using UnityEngine;

[System.Serializable]
public class tiklama : MonoBehaviour
{

	public virtual void OnMouseDown ()
	{

		Application.LoadLevel (1);
	}
    public virtual void Main() { }
}
