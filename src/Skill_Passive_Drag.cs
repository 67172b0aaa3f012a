/*
 * Fits a passive-skill slider's handle to the screen height and switches the raised slot among
 * three passive slots. The shared state is held in Skill_Bar_Script's static fields:
 * Now_PassiveNum is the raised slot, Return_PassiveNum is the slot it replaced, and
 * Temp_PassiveNum is the one left over. Sliding runs during a drag and SliderEnd on release, and
 * each is given its own button's slot number.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class Skill_Passive_Drag : MonoBehaviour{
	private float top_A;
	private float bottom_A;
	private float height_A;
	private int Slider_i;
	public RectTransform HandleSlideArea_Rect;

	public  Skill_Passive_Drag()
	{
	}

	public virtual void Start()
	{
		// The insets scale with screen height; for "_43" with Screen_H 768, the area is inset 31
		// at the top and bottom and the handle is 62.75 high.
		if (StaticData.Canvas_Screen_Data == "_43")
		{
			top_A = -0.040364582f * StaticData.Screen_H;
			bottom_A = 0.040364582f * StaticData.Screen_H;
			height_A = 0.08170573f * StaticData.Screen_H;
			print(top_A);
			print(bottom_A);
			print(StaticData.Screen_H);
			HandleSlideArea_Rect.offsetMax = new Vector2(0, top_A);
			HandleSlideArea_Rect.offsetMin = new Vector2(0, bottom_A);
			GetComponent<Slider>().handleRect.sizeDelta = new Vector2(0, height_A);
		}
		else
		{
			top_A = -0.0484375f * StaticData.Screen_H;
			bottom_A = 0.0484375f * StaticData.Screen_H;
			height_A = 0.09710938f * StaticData.Screen_H;
			print(top_A);
			print(bottom_A);
			print(StaticData.Screen_H);
			HandleSlideArea_Rect.offsetMax = new Vector2(0, top_A);
			HandleSlideArea_Rect.offsetMin = new Vector2(0, bottom_A);
			GetComponent<Slider>().handleRect.sizeDelta = new Vector2(0, height_A);
		}
	}


	public virtual void Update()
	{
	}

	public virtual void Sliding(int ING_ButtonNum)
	{
		if (GetComponent<Slider>().enabled == true)
		{
			// Dragging the raised slot's slider moves the return slot's slider to the complement,
			// so 0.3 here gives 0.7. Dragging any other slider moves the raised slot's slider
			// instead.
			if (Skill_Bar_Script.Now_PassiveNum == ING_ButtonNum)
			{
				Skill_Bar_Script.Static_Passive_Skill_Slider[Skill_Bar_Script.Return_PassiveNum].GetComponent<Slider>().value = 1 - GetComponent<Slider>().value;
			}
			else
			{
				Skill_Bar_Script.Static_Passive_Skill_Slider[Skill_Bar_Script.Now_PassiveNum].GetComponent<Slider>().value = 1 - GetComponent<Slider>().value;
			}
		}
	}

	public virtual void SliderEnd(int END_ButtonNum)
	{
		if (GetComponent<Slider>().enabled == true)
		{
			if (!(GetComponent<Slider>().value <= 0.5f))
			{
				GetComponent<Slider>().value = 1;
				print("Passive Up");
				// Raising a different slot demotes the old raised slot to the return slot.
				// Re-raising the same slot keeps both numbers.
				if (Skill_Bar_Script.Now_PassiveNum != END_ButtonNum)
				{
					Skill_Bar_Script.Return_PassiveNum = Skill_Bar_Script.Now_PassiveNum;
				}
				Skill_Bar_Script.Now_PassiveNum = END_ButtonNum;
				Skill_Bar_Script.Static_Passive_Skill_Slider[Skill_Bar_Script.Return_PassiveNum].GetComponent<Slider>().value = 0;
				Slider_i = 0;
				// Finds the one slot among 0, 1 and 2 that is neither raised nor returned; with
				// Now 2 and Return 0, this finds 1.
				while (Slider_i < 3)
				{
					if (Skill_Bar_Script.Now_PassiveNum != Slider_i && Skill_Bar_Script.Return_PassiveNum != Slider_i)
					{
						Skill_Bar_Script.Temp_PassiveNum = Slider_i;
					}
					Slider_i++;
				}
				GameManager.Skill_Button(Skill_Bar_Script.Now_PassiveNum);
			}
			else
			{
				GetComponent<Slider>().value = 0;
				print("Passive Down");
				// Lowering the raised slot swaps it with the return slot and pushes that slider
				// up. Lowering any other slot only snaps its own slider.
				if (Skill_Bar_Script.Now_PassiveNum == END_ButtonNum)
				{
					Skill_Bar_Script.Static_Passive_Skill_Slider[Skill_Bar_Script.Return_PassiveNum].GetComponent<Slider>().value = 1;
					Skill_Bar_Script.Now_PassiveNum = Skill_Bar_Script.Return_PassiveNum;
					Skill_Bar_Script.Return_PassiveNum = END_ButtonNum;
					Slider_i = 0;
					while (Slider_i < 3)
					{
						if (Skill_Bar_Script.Now_PassiveNum != Slider_i && Skill_Bar_Script.Return_PassiveNum != Slider_i)
						{
							Skill_Bar_Script.Temp_PassiveNum = Slider_i;
						}
						Slider_i++;
					}
					GameManager.Skill_Button(Skill_Bar_Script.Now_PassiveNum);
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
