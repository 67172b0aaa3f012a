/*
 * Shows a signed count label. An object named L_Count displays GameManager.Momentum_Friend_Count,
 * and any other object displays Momentum_Enemy_Count. The text is refreshed every frame.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[Serializable]
public class Momentum_Text : MonoBehaviour
{

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		// The maximum font size of 32 is scaled by the ratio of StaticData.Screen_H to
		// StaticData.Text_Size_Scrren.
		GetComponent<Text>().resizeTextMaxSize = (int)(32 * 1 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
	}

	public virtual void Update()
	{
		if (name == "L_Count")
		{
			// Zero and positive values get a leading "+", so 3 shows as "+3". Negative values
			// already carry their minus sign.
			if (!(GameManager.Momentum_Friend_Count < 0))
			{
				GetComponent<Text>().text = "+" + GameManager.Momentum_Friend_Count;
				return;
			}
			GetComponent<Text>().text = GameManager.Momentum_Friend_Count.ToString();
		}
		else
		{
			if (!(GameManager.Momentum_Enemy_Count < 0))
			{
				GetComponent<Text>().text = "+" + GameManager.Momentum_Enemy_Count;
				return;
			}
			GetComponent<Text>().text = GameManager.Momentum_Enemy_Count.ToString();
		}
	}
}
