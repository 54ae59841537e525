/*
 * Clicking sets static isRetry to true; this class never resets it.
 */
using UnityEngine;

[System.Serializable]
public class retrybtn : MonoBehaviour
{
	static public bool isRetry;

	public virtual void OnMouseDown ()
	{

	
		isRetry = true;
	}
    public virtual void Main() { }
}
