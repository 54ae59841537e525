using UnityEngine;

[System.Serializable]
public class basla2 : MonoBehaviour
{


    /// <summary>
    /// Assigned in the inspector; none of the shown methods use it.
    /// </summary>
    public GUITexture plattexture;

    // Use this for initialization
    public virtual void Start()
    {

    }

    // Update is called once per frame
	public virtual void Update ()
	{

	}

	public virtual void OnGUI ()
	{
	
	}

	public virtual void Main() { }
}
