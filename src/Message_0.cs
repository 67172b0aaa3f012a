/*
 * Shows the shared message box string each frame with a height-scaled font. Closing it re-enables
 * camera touch, clears the message box flag and destroys the box.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class Message_0 : MonoBehaviour
{
    public Text Message_Text;

    public void Start()
    {
    }

    public void Update()
    {
        Message_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
        Message_Text.text = StaticFunction.MessageBoxString;
    }

    public void Message_Close()
    {
        StaticDataSheet.CameraTouch = true;
        StaticFunction.UI_MessageBox = false;
        Destroy(gameObject);
    }
}
