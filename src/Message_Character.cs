/*
 * Shows a character dialogue box whose text and two sprites come from static fields set elsewhere.
 * Closing it advances the event counter and returns the turn phase to "event".
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class Message_Character : MonoBehaviour
{
    public Image Message_Face_Guide;
    public Image Message_Face;
    public Text Message_Text;
    public static string Message_Face_Guide_String;
    public static string Message_Text_String;
    public static string Message_Face_String;

    public void Start()
    {
    }

    public void Update()
    {
        Message_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
        // Sprites are loaded from Resources by path on every frame, so changes to the static paths
        // appear on the next frame.
        Message_Face.sprite = (Sprite)Resources.Load(Message_Face_String, typeof(Sprite));
        Message_Text.text = Message_Text_String;
        Message_Face_Guide.sprite = (Sprite)Resources.Load(Message_Face_Guide_String, typeof(Sprite));
    }

    public void Message_Close()
    {
        StaticDataSheet.CameraTouch = true;
        StaticFunction.UI_MessageBox = false;
        StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
        // The counter moves to the next event before the phase is set back, so the event handler
        // resumes with the following entry.
        GameManager.EventContInt++;
        GameManager.TurnPhase = "event";
        Destroy(gameObject);
    }
}
