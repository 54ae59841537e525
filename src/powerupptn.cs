/*
 * Clicking this object loads the scene with build index 2.
 */
using UnityEngine;

[System.Serializable]
public class powerupptn : MonoBehaviour
{

	public virtual void OnMouseDown ()
	{

		Application.LoadLevel (2);
	}
public virtual void Main() { }
}
