/*
 * Deletes this object at Awake when its name is tagged for the other screen shape: an aspect ratio
 * of 1.35 or wider counts as "All", a narrower one as "43".
 */
using System;
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class Destroy_UI : MonoBehaviour
	{
		private float Screen_W;
		private float Screen_H;
		private float Screen_Cal;
		[System.NonSerialized]
		public static string Phone_Type;
		public void Awake()
			{
			Screen_W=Screen.width;
			Screen_H=Screen.height;
			// Example: 1024x768 gives 1.33, which is "43"; 1920x1080 gives 1.78, which is "All".
			Screen_Cal=Screen_W/Screen_H;
			if(Screen_Cal>=1.35f)
				{
				Phone_Type="All";
				}
			else
				{
				Phone_Type="43";
				}
			if(gameObject.name.Contains("All")&&Phone_Type=="43")
				{
				UnityEngine.Object.Destroy(gameObject);
				}
			else if(gameObject.name.Contains("43")&&Phone_Type=="All")
				{
				UnityEngine.Object.Destroy(gameObject);
				}
			}
		public void Start()
			{
			}
		public void Update()
			{
			}
	}
