/*
 * Turns this object's 2D collider into a trigger when it starts.
 */
using UnityEngine;

[System.Serializable]
public class buluttriger : MonoBehaviour
{

    // Use this for initialization
    public virtual void Start()
    {
        gameObject.collider2D.isTrigger = true;
    }

    public virtual void Main() { }
}
