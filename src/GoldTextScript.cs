/*
 * Each frame, shows the hero's gold on this object's Text. It uses the colour named by TextColor
 * and a maximum font size scaled with screen height against a 768 baseline.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class GoldTextScript : MonoBehaviour
{
    public string TextColor;
    public int TextMaxSize;
    private float TextColor_0;
    private float TextColor_1;
    private float TextColor_2;

    public void Awake()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
        // The colour name is resolved every frame, so changing TextColor at runtime takes effect
        // on the next frame.
        ChageTextColor(TextColor);
        Text goldText = GetComponent<Text>();
        goldText.text = StaticData.HeroGold.ToString();
        goldText.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
        // TextMaxSize 30 at Screen_H 1536 gives 30 * 2 = 60.
        goldText.resizeTextMaxSize = (int)(TextMaxSize * (StaticData.Screen_H / 768));
    }

    public void ChageTextColor(string ChageColor)
    {
        // An unlisted name changes nothing and keeps the last colour; before any match the
        // components are 0, which is black.
        switch (ChageColor)
        {
            case "Black":
                TextColor_0 = 0;
                TextColor_1 = 0;
                TextColor_2 = 0;
                break;
            case "Yellow":
                TextColor_0 = 1;
                TextColor_1 = 0.94f;
                TextColor_2 = 0.03f;
                break;
            case "Purple":
                TextColor_0 = 1;
                TextColor_1 = 0;
                TextColor_2 = 0.89f;
                break;
            case "Blue":
                TextColor_0 = 0.13f;
                TextColor_1 = 0.5f;
                TextColor_2 = 1;
                break;
            case "Green":
                TextColor_0 = 0.28f;
                TextColor_1 = 1;
                TextColor_2 = 0.2f;
                break;
            case "White":
                TextColor_0 = 1;
                TextColor_1 = 1;
                TextColor_2 = 1;
                break;
            case "Red":
                TextColor_0 = 1;
                TextColor_1 = 0;
                TextColor_2 = 0;
                break;
            case "Gold":
                TextColor_0 = 1;
                TextColor_1 = 0.7f;
                TextColor_2 = 0;
                break;
            case "Pink":
                TextColor_0 = 1;
                TextColor_1 = 0.7f;
                TextColor_2 = 0.95f;
                break;
        }
    }
}
