/*
 * Swaps the button sprite to its active image when GameManager's current direction equals this
 * object's name without "Direction_", otherwise to the normal image, checked every frame.
 */
using UnityEngine;

[System.Serializable]
public class DirectionButtonScript : MonoBehaviour
{
    public GameObject Button;
    string ObjectName;

    public virtual void Start()
    {
        ObjectName = gameObject.name;
        // Replace with a null new value removes every "Direction_" from the name.
        ObjectName = ObjectName.Replace("Direction_", null);
    }

    public virtual void Update()
    {
        if (GameManager.Character_Now_Direction == ObjectName)
            Button.GetComponent<UnityEngine.UI.Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/DirectionButton_Active", typeof(Sprite));
        else
            Button.GetComponent<UnityEngine.UI.Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/DirectionButton", typeof(Sprite));
    }
}
