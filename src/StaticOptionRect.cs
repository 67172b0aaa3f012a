/*
 * A Unity component with no state and an empty virtual Main.
 */
using UnityEngine;

[System.Serializable]
public class StaticOptionRect : MonoBehaviour
{
    public virtual void  Main (){}
}
