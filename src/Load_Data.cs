/*
 * Clears the static LoadData_On flag on the sixth Update after Start, when Update_Count equals 5;
 * the count then stops at 6.
 */
using System;
using UnityEngine;
using UnityEngine.UI;



[System.Serializable]
public class Load_Data : MonoBehaviour
	{
		private int Update_Count;
		[System.NonSerialized]
		public static bool LoadData_On;
		public void Start()
			{
			Update_Count=0;
			}
		public void Update()
			{
			if(Load_Data.LoadData_On==true&&Update_Count==5)
				{
				Load_Data.LoadData_On=false;
				}
			if(Update_Count<=5)
				{
				Update_Count++;
				}
			}
	}
