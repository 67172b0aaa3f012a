/*
 * Each frame, restyles a move button from the string in Button_Type, and dims it to half opacity
 * while GameManager.SkillButton_On is set. Move_Drag writes Button_Direction, so the return sprite
 * follows the chosen facing.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class MoveButtonScript : MonoBehaviour
{
	public GameObject Button;

	public string Button_Type;

	public string Button_Direction;

	public GameObject Move_Animaion;

	private float button_A;

	public GameObject Active_Ani;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		var trueObject = true;
		if (GameManager.SkillButton_On == trueObject)
		{
			button_A = 0.5f;
		}
		else
		{
			button_A = 1;
		}
		// "move" hides the base image with zero alpha and shows both animation objects in its
		// place. The other cases load a sprite and hide those objects. Any other Button_Type value
		// changes nothing, so the last styling stays.
		switch (Button_Type)
		{
		case "return":
			// The sprite name ends with Button_Direction, so a direction of "2" loads
			// ReturnButton_2.
			Button.GetComponent<Image>().sprite = (Sprite) Resources.Load("Texture/B6_NewButton/ReturnButton_" + Button_Direction, typeof(Sprite));
			Button.GetComponent<Image>().color = new Color(1f, 1f, 1f, button_A);
			Move_Animaion.SetActive(false);
			Active_Ani.SetActive(false);
			break;
		case "move":
			Button.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
			Move_Animaion.SetActive(true);
			Active_Ani.SetActive(true);
			Move_Animaion.GetComponent<Image>().material.SetColor("_TintColor", new Color(1f, 1f, 1f, button_A));
			Active_Ani.GetComponent<Image>().color = new Color(1f, 1f, 1f, button_A);
			break;
		case "false":
			Button.GetComponent<Image>().sprite = (Sprite) Resources.Load("Texture/B6_NewButton/MoveButton_Disable", typeof(Sprite));
			Button.GetComponent<Image>().color = new Color(1f, 1f, 1f, button_A);
			Move_Animaion.SetActive(false);
			Active_Ani.SetActive(false);
			break;
		case "AI":
			Button.GetComponent<Image>().sprite = (Sprite) Resources.Load("Texture/B6_NewButton/MoveButton_AI", typeof(Sprite));
			Button.GetComponent<Image>().color = new Color(1f, 1f, 1f, button_A);
			Move_Animaion.SetActive(false);
			Active_Ani.SetActive(false);
			break;
		}
	}
}
