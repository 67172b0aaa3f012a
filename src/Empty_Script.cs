/*
 * Empty Start and Update; Empty_On only forwards to Inventory_UI.Drop_Empty.
 */
using UnityEngine;

[System.Serializable]
public class Empty_Script : MonoBehaviour
{
    public virtual void Start()
    {

    }

    public virtual void Update()
    {

    }

    public virtual void Empty_On()
    {
        Inventory_UI.Drop_Empty();
    }
}
