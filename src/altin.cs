/*
 * On a 2D trigger contact with an object tagged taker, sets static isTaker and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class altin : MonoBehaviour
{

	static public bool isTaker;

    public virtual void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.tag == "taker")
        {
			isTaker = true;
            Destroy(gameObject);
        }


    }

   
    public virtual void Main() { }
}
