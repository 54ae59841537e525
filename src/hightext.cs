/*
 * Shows the YuksekSkor PlayerPrefs integer in the highscore text at start, or 0 if unset.
 */
using UnityEngine;

[System.Serializable]
public class hightext : MonoBehaviour
{

    public GUIText highscore;

    // Use this for initialization
    public virtual void Start()
    {
		int recordscore = PlayerPrefs.GetInt ("YuksekSkor");
        highscore.text = recordscore.ToString();
    }


    public virtual void Main() { }
}
