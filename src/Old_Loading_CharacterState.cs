/*
 * Animates a sprite-sheet character on the loading screen by moving the texture offset of its
 * Image material. Start sets a step of 0.18 seconds and 0.25 per frame. Update ping-pongs the
 * frame through 0, 1, 2, 1, 0, so the x offset runs 0, 0.25, 0.5 and back while y stays at 0.75.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class Old_Loading_CharacterState : MonoBehaviour
	{
		public string Character_Item;
		public string Character_Type;
		public int Character_Num=0;
		public bool SceneContinue;
		public bool ObjectCameraCenter=true;
		public bool SceneObjectLoopStop=false;
		public float[] SceneCharacterSpeed;
		public bool SceneObject;
		public bool Reverse=false;
		public bool HP_Cal_Start=false;
		public int Character_Walk;
		public bool CharacterJump=false;
		public int JumpStep=0;
		public float FrameOffset;
		public float DirectionOffset;
		public float f_nextTime=0.0f;
		public float f_nextTime2=0.0f;
		public int frame=0;
		public float f_timePercent;
		public int in_direction=0;
		public int ANI_Move_LastPosition_X=0;
		public int ANI_Move_LastPosition_Y=0;
		public float[] ANI_Move_Position_X;
		public float[] ANI_Move_Position_Y;
		public int[] ANI_Move_Direction;
		public bool CharacterAnimation_On=false;
		public int ANI_Count_MAX;
		public string TargetIconBack;
		public int Animation_Count_i=0;
		public bool Last_Direction;
		public bool[] SceneObjectDirectionOnly;
		public string SceneManagerType;
		public bool Jump_WalkEnd=false;
		public string GameEmotionSelect=null;
		public int SceneOnlyZeroDirection=0;
		private CharacterEmotion EmotionScript;
		public bool ScenethisCharacter_Move=false;
		private float Part_Start_X;
		private float Part_Start_Y;
		private bool X_MoveEnd;
		private bool Y_MoveEnd;
		private int framePluse;
		public bool GameJump_Sound=false;
		private float Jump_Speed=8.0f;
		private float Jump_Float;
		public int Jump_X_BackUp=0;
		public int Jump_Y_BackUp=0;
		public float ItemInsertJumpWait;
		private GameObject ItemEmotionInsertOkObject;
		private float Character_Move_PositionX;
		private float Character_Move_PositionY;
		public bool ObjectCursorCenter=false;
		public float SceneCameraCenterMarginX=0.0f;
		public float SceneCameraCenterMarginY=0.0f;
		public bool NowCharacterConditionEffectArray_Cal_1=false;
		public bool NowCharacterConditionEffectArray_Cal=false;
		public bool NowCharacterWACal=false;
		public int MaxHP=0;
		public int HP=0;
		public bool TargetEnemyIcon=false;
		public string ExtraMotion;
		public void Start()
			{
			FrameOffset=0.25f;
			DirectionOffset=0.25f;
			f_timePercent=0.18f;
			f_nextTime=0;
			// Absolute time of the next step; starting it at 0.18 means the first offset is
			// applied on the first Update that runs at or after 0.18 seconds.
			f_nextTime2=f_timePercent;
			frame=0;
			// Step of +1 or -1 that Update flips at the ends of the range.
			framePluse=1;
			}
		public void Update()
			{
			// Here this holds only the current time, which is compared against the deadline.
			f_nextTime=Time.time;
			if(f_nextTime>=f_nextTime2)
				{
				// The offset is applied before stepping, so frame 0 shows first; frame 2 gives an
				// offset of (0.5, 0.75).
				GetComponent<Image>().material.mainTextureOffset=new Vector2(frame*FrameOffset,0.75f);
				f_nextTime2=Time.time+f_timePercent;
				// The direction flips at the ends: after 2 is shown the frame steps down, and
				// after 0 it steps up, so it stays between 0 and 2.
				if(frame==2)
					{
					framePluse= -1;
					}
				else if(frame==0)
					{
					framePluse=1;
					}
				frame+=framePluse;
				}
			}
		public virtual void resetFrame()
			{
			}
		public void Awake()
			{
			}
	}
