using UnityEngine;

[System.Serializable]
public class savemebtn : MonoBehaviour
{

	/// <summary>
	/// Static, so the flag stays set across scene loads.
	/// </summary>
	static public bool isSaveMe;
    // Use this for initialization
    public virtual void Start()
    {

    }

    // Update is called once per frame
	public virtual void Update ()
	{

	}

	public virtual void OnMouseDown ()
	{	
		isSaveMe = true;
	}

public virtual void Main() { }

}
