/*
 * Shows the RPoint PlayerPrefs integer in RpText at start, or 0 when the key is unset.
 */
using UnityEngine;

[System.Serializable]
public class RainPoint : MonoBehaviour
{
	public GUIText RpText;
	public int memoryrp;


    // Use this for initialization
    public virtual void Start()
	{ 
		memoryrp = PlayerPrefs.GetInt ("RPoint");
		RpText.text=memoryrp.ToString();
    }


    public virtual void Main() { }
}
