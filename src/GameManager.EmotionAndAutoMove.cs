/*
 * Spawns emotion icons over characters or grid cells, re-creates characters for events or skill
 * summons, and picks an AI unit's auto-move destination. The remaining methods toggle the system
 * buttons, open an error message box, step the hero-turn return phases, and play a bomb-item
 * sound. All of them work through shared GameManager fields rather than return values.
 * EmotionCount indexes the spawned icons, and the Aouto/AI fields carry the move decision.
 * AoutoMove_Cal depends on CreatMoveSerchTile and CreatTargetTile filling the move and target
 * grids before it scans them.
 */
using UnityEngine;
using System.Collections;
using System.Linq.Expressions;
using System;
using UnityEngine.SceneManagement;

using UnityScript.Lang;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// EmotionTargetArray is either "Hero", "Enemy" or "Friend", with EmotionTargetClickSelect as
	/// the row in that side's array, or a numeric X string with EmotionTargetClickSelect as Y. For
	/// example, Emotion("3", 5, "?", "true") places the icon for cell (3,5). Grid X/Y are read from
	/// columns 36 and 37 of the character row.
	/// </summary>
	public virtual void  Emotion(string EmotionTargetArray, int EmotionTargetClickSelect, string EmotionSelect, string EmotionSound)
	{
		switch (EmotionTargetArray)
		{
				case "Hero":
				case "Enemy":
				case "Friend":
					// The outer switch only separates the three side names from the numeric case;
					// this inner switch picks which side array to read.
					switch (EmotionTargetArray)
					{
						case "Hero":
							EmotionTargetObjectX = Int32.Parse(StageHeroArray[EmotionTargetClickSelect, 36]);
							EmotionTargetObjectY = Int32.Parse(StageHeroArray[EmotionTargetClickSelect, 37]);
							break;
						case "Enemy":
							EmotionTargetObjectX = Int32.Parse(StageEnemyArray[EmotionTargetClickSelect, 36]);
							EmotionTargetObjectY = Int32.Parse(StageEnemyArray[EmotionTargetClickSelect, 37]);
							break;
						case "Friend":
							EmotionTargetObjectX = Int32.Parse(StageFriendArray[EmotionTargetClickSelect, 36]);
							EmotionTargetObjectY = Int32.Parse(StageFriendArray[EmotionTargetClickSelect, 37]);
							break;
					}
					break;
			default:
				// Any other name, such as lower-case "hero", reaches Int32.Parse and throws a
				// FormatException.
				EmotionTargetObjectX = Int32.Parse(EmotionTargetArray);
				EmotionTargetObjectY = EmotionTargetClickSelect;
				break;
		}
		
		// The icon is offset from the cell by -0.2 in X and +0.7 in Y. It is stored at slot
		// EmotionCount, which is only advanced at the end of the method, so the array must have
		// room for every call.
		EmotionObject[EmotionCount] = (GameObject)Instantiate(Resources.Load("Prefab/Effect/CharacterEmotion", typeof(GameObject)), new Vector3(EmotionTargetObjectX - 0.2f, EmotionTargetObjectY + 0.7f, StaticData.GameEmotionObjectDepth), Quaternion.Euler(0, -180, 0));
		EmotionScript = (CharacterEmotion)EmotionObject[EmotionCount].transform.gameObject.GetComponent("CharacterEmotion");
		// Only the exact string "true" enables the clip; "Silence" and "!" below switch it off
		// again regardless.
		if(EmotionSound == "true")
			EmotionScript.ClipSoundOn = true;
		else
			EmotionScript.ClipSoundOn = false;
		// An unlisted EmotionSelect leaves the prefab's defaults and keeps EmotionPrefabSelect
		// from the previous call, so the texture loaded below is the last icon used.
		switch (EmotionSelect)
		{
			// This is a four-frame strip (0.25 horizontal tiling) that animates, plays at half
			// time percent, stays 1.8 seconds and is always silent.
			case "Silence":
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 0.25f;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1.8f;
				EmotionPrefabSelect = "0";
				EmotionScript.EmotionTextureAnimationOn = true;
				EmotionScript.f_timePercent = 0.5f;
				EmotionScript.ClipSoundOn = false;
				break;
			case "@":
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 1;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1;
				EmotionScript.ClipSoundArray = StaticSoundData.Wrong_ClipSound;
				EmotionPrefabSelect = "8";
				EmotionScript.EmotionTextureAnimationOn = false;
				break;
			case "Angry":
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 1;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1;
				EmotionScript.ClipSoundArray = StaticSoundData.Angry_ClipSound;
				EmotionPrefabSelect = "1";
				EmotionScript.EmotionTextureAnimationOn = false;
				break;
			case ";":
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 1;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1;
				EmotionScript.ClipSoundArray = StaticSoundData.Sweat_ClipSound;
				EmotionPrefabSelect = "2";
				EmotionScript.EmotionTextureAnimationOn = false;
				break;
			case "Idea":
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 1;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1;
				EmotionScript.ClipSoundArray = StaticSoundData.Idea_ClipSound;
				EmotionPrefabSelect = "5";
				EmotionScript.EmotionTextureAnimationOn = false;
				break;
			case "?":
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 1;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1;
				EmotionScript.ClipSoundArray = StaticSoundData.Jump_ClipSound;
				EmotionPrefabSelect = "3";
				EmotionScript.EmotionTextureAnimationOn = false;
				break;
			case "!":
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 1;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1;
				// The icon's own clip is off for "!"; any sound comes from the CharacterState jump
				// set up below through GameJump_Sound.
				EmotionScript.ClipSoundOn = false;
				EmotionPrefabSelect = "4";
				EmotionScript.EmotionTextureAnimationOn = false;
				break;
			case "Heart":
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 1;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1;
				EmotionScript.ClipSoundArray = StaticSoundData.Heart_ClipSound;
				EmotionPrefabSelect = "6";
				EmotionScript.EmotionTextureAnimationOn = false;
				break;
		}
		// The texture path ends with the chosen icon number, so "Idea" loads ".../Emotion_5".
		StaticData.Emotion_Path = "Texture/A0_Emotion_Icon/Emotion_" + EmotionPrefabSelect;
		EmotionObject[EmotionCount].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D) Resources.Load(StaticData.Emotion_Path, typeof(Texture2D));
		// "!" aimed at a named side also makes that character jump in place from its current cell.
		if (EmotionSelect == "!" && (EmotionTargetArray == "Hero" || EmotionTargetArray == "Enemy" || EmotionTargetArray == "Friend"))
		{
			switch (EmotionTargetArray)
			{
			
				case "Hero":
					Emotion_CharacterStateScript = (CharacterState)StageHeroImgArray[EmotionTargetClickSelect].transform.gameObject.GetComponent("CharacterState");
					break;
				case "Enemy":
					Emotion_CharacterStateScript = (CharacterState)StageEnemyImgArray[EmotionTargetClickSelect].transform.gameObject.GetComponent("CharacterState");
					break;
				case "Friend":
					Emotion_CharacterStateScript = (CharacterState)StageFriendImgArray[EmotionTargetClickSelect].transform.gameObject.GetComponent("CharacterState");
					break;
			}
			
			// Here only the exact string "false" mutes, whereas above only "true" enables. A value
			// such as "yes" therefore gives the jump sound but no icon sound.
			if(EmotionSound == "false")
				Emotion_CharacterStateScript.GameJump_Sound = false;
			else
				Emotion_CharacterStateScript.GameJump_Sound = true;
			Emotion_CharacterStateScript.ObjectCameraCenter = false;
			// The jump starts and lands on the character's own cell, taken from the coordinates
			// parsed above.
			Emotion_CharacterStateScript.Jump_X_BackUp = EmotionTargetObjectX;
			Emotion_CharacterStateScript.Jump_Y_BackUp = EmotionTargetObjectY;
			Emotion_CharacterStateScript.CharacterAnimation_On = true;
			Emotion_CharacterStateScript.Jump_WalkEnd = true;
			// JumpStep is reset before CharacterJump is raised, so the jump always begins from its
			// first step.
			Emotion_CharacterStateScript.JumpStep = 0;
			Emotion_CharacterStateScript.CharacterJump = true;
		}
		EmotionCount++;
		// In the "event" phase the event counter advances instead. Camera centring for a "!" jump
		// is only re-enabled outside event phase.
		if (TurnPhase == "event")
			EventContInt++;
		else if (EmotionSelect == "!" && (EmotionTargetArray == "Hero" || EmotionTargetArray == "Enemy" || EmotionTargetArray == "Friend"))
			Emotion_CharacterStateScript.ObjectCameraCenter = true;
		// Cleared so a later call never reuses the CharacterState of a previous target.
		Emotion_CharacterStateScript = null;
	}
	
	/// <summary>
	/// In "Event" mode the spawn cell comes from StageSettingData columns 4 and 5. Any unit already
	/// on that cell is removed, then the side's Set coroutine runs and finishes before the first
	/// condition is applied. In "Skill" mode only "Hero" is handled: it is placed at
	/// TargetPositionX/Y, takes column 38 of the current skill row, faces "Down" and has every flag
	/// "false". Any other combination only resets the scratch fields at the end.
	/// </summary>
	public virtual IEnumerator  ImportCharacter(string ImportCharacterType, int ImportCharacterArray, string ImportCharacter_UseType)
	{
		if (ImportCharacter_UseType == "Event")
		{
			switch (ImportCharacterType)
			{
				case "Hero":
					Erase_Position_X = Int32.Parse(StageSettingData.HeroStageSetting[ImportCharacterArray, 4]);
					Erase_Position_Y = Int32.Parse(StageSettingData.HeroStageSetting[ImportCharacterArray, 5]);
					break;
				case "Enemy":
					Erase_Position_X = Int32.Parse(StageSettingData.EnemyStageSetting[ImportCharacterArray, 4]);
					Erase_Position_Y = Int32.Parse(StageSettingData.EnemyStageSetting[ImportCharacterArray, 5]);
					break;
				case "Friend":
					Erase_Position_X = Int32.Parse(StageSettingData.FriendStageSetting[ImportCharacterArray, 4]);
					Erase_Position_Y = Int32.Parse(StageSettingData.FriendStageSetting[ImportCharacterArray, 5]);
					break;
			}
			// Cells are flattened row by row with Y counted from the top. With tileMaxX 10,
			// tileMaxY 8 and cell (3,2), the index is (8-2-1)*10+3 = 53.
			Event_tileSet = (tileMaxY - Erase_Position_Y - 1) * tileMaxX + Erase_Position_X;
			NowEventDelCharacter = StageTileCharArray[Erase_Position_X, Erase_Position_Y];
			// Tile codes 2, 4 and 3 are hero, friend and enemy, matching the codes AoutoMove_Cal
			// assigns. The occupant's column 35 is set to "1" before DestroyCharacterCalculation
			// runs, and any other code leaves the cell as it is.
			switch (StageTileSetArray[Event_tileSet])
			{
				case 2:
					StageHeroArray[Int32.Parse(NowEventDelCharacter), 35] = "1";
					DestroyCharacterCalculation(2, Int32.Parse(NowEventDelCharacter));
					break;
				case 4:
					StageFriendArray[Int32.Parse(NowEventDelCharacter), 35] = "1";
					DestroyCharacterCalculation(4, Int32.Parse(NowEventDelCharacter));
					break;
				case 3:
					StageEnemyArray[Int32.Parse(NowEventDelCharacter), 35] = "1";
					DestroyCharacterCalculation(3, Int32.Parse(NowEventDelCharacter));
					break;
			}
			switch (ImportCharacterType)
			{
				case "Hero":
					// yield return waits for HeroSet to complete so that ConditionInsert acts on a
					// fully created character. Heroes pass setting columns 6–14, while friends and
					// enemies also pass column 15.
					yield return StartCoroutine(HeroSet(ImportCharacterArray, Int32.Parse(StageSettingData.HeroStageSetting[ImportCharacterArray, 1]), Int32.Parse(StageSettingData.HeroStageSetting[ImportCharacterArray, 4]), Int32.Parse(StageSettingData.HeroStageSetting[ImportCharacterArray, 5]), StageSettingData.HeroStageSetting[ImportCharacterArray, 6], StageSettingData.HeroStageSetting[ImportCharacterArray, 7], StageSettingData.HeroStageSetting[ImportCharacterArray, 8], StageSettingData.HeroStageSetting[ImportCharacterArray, 9], StageSettingData.HeroStageSetting[ImportCharacterArray, 10], StageSettingData.HeroStageSetting[ImportCharacterArray, 11], StageSettingData.HeroStageSetting[ImportCharacterArray, 12], StageSettingData.HeroStageSetting[ImportCharacterArray, 13], StageSettingData.HeroStageSetting[ImportCharacterArray, 14], true));
					// Heroes take the first condition for "Hero", "Ally" or "All", friends for
					// "Friend", "Ally" or "All", and enemies only for "Enemy" or "All".
					if (First_Condition_Target_Array == "Hero" || First_Condition_Target_Array == "Ally" || First_Condition_Target_Array == "All")
						ConditionInsert("hero", ImportCharacterArray, First_Insert_Condition_Num, "false");
					break;
				case "Friend":
					yield return StartCoroutine(FriendSet(ImportCharacterArray, Int32.Parse(StageSettingData.FriendStageSetting[ImportCharacterArray, 1]), Int32.Parse(StageSettingData.FriendStageSetting[ImportCharacterArray, 4]), Int32.Parse(StageSettingData.FriendStageSetting[ImportCharacterArray, 5]), StageSettingData.FriendStageSetting[ImportCharacterArray, 6], StageSettingData.FriendStageSetting[ImportCharacterArray, 7], StageSettingData.FriendStageSetting[ImportCharacterArray, 8], StageSettingData.FriendStageSetting[ImportCharacterArray, 9], StageSettingData.FriendStageSetting[ImportCharacterArray, 10], StageSettingData.FriendStageSetting[ImportCharacterArray, 11], StageSettingData.FriendStageSetting[ImportCharacterArray, 12], StageSettingData.FriendStageSetting[ImportCharacterArray, 13], StageSettingData.FriendStageSetting[ImportCharacterArray, 14], StageSettingData.FriendStageSetting[ImportCharacterArray, 15], true));
					if (First_Condition_Target_Array == "Friend" || First_Condition_Target_Array == "Ally" || First_Condition_Target_Array == "All")
						ConditionInsert("friend", ImportCharacterArray, First_Insert_Condition_Num, "false");
					break;
				case "Enemy":
					yield return StartCoroutine(EnemySet(ImportCharacterArray, Int32.Parse(StageSettingData.EnemyStageSetting[ImportCharacterArray, 1]), Int32.Parse(StageSettingData.EnemyStageSetting[ImportCharacterArray, 4]), Int32.Parse(StageSettingData.EnemyStageSetting[ImportCharacterArray, 5]), StageSettingData.EnemyStageSetting[ImportCharacterArray, 6], StageSettingData.EnemyStageSetting[ImportCharacterArray, 7], StageSettingData.EnemyStageSetting[ImportCharacterArray, 8], StageSettingData.EnemyStageSetting[ImportCharacterArray, 9], StageSettingData.EnemyStageSetting[ImportCharacterArray, 10], StageSettingData.EnemyStageSetting[ImportCharacterArray, 11], StageSettingData.EnemyStageSetting[ImportCharacterArray, 12], StageSettingData.EnemyStageSetting[ImportCharacterArray, 13], StageSettingData.EnemyStageSetting[ImportCharacterArray, 14], StageSettingData.EnemyStageSetting[ImportCharacterArray, 15], true));
					if (First_Condition_Target_Array == "Enemy" || First_Condition_Target_Array == "All")
						ConditionInsert("enemy", ImportCharacterArray, First_Insert_Condition_Num, "false");
					break;
			}
		}
		else if (ImportCharacter_UseType == "Skill")
		{
			switch (ImportCharacterType)
			{
				case "Hero":
					yield return StartCoroutine(HeroSet(ImportCharacterArray, Int32.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt, 38]), TargetPositionX, TargetPositionY, "Down", "false", "false", "false", "false", "false", "false", "false", "false", true));
					if (First_Condition_Target_Array == "Hero" || First_Condition_Target_Array == "Ally" || First_Condition_Target_Array == "All")
						ConditionInsert("hero", ImportCharacterArray, First_Insert_Condition_Num, "false");
					break;
			}
		}
		// Scratch fields are reset so the next import or event starts from a clean state.
		Event_tileSet = 0;
		NowEventDelCharacter = null;
	}
	
	/// <summary>
	/// The type is always stored as the button state, but only "WaitButton" replaces the message
	/// text with entry 2. Other types keep whatever text was set before.
	/// </summary>
	public virtual void  MessageBox_On(string MessageBox_On_Type)
	{
		StaticFunction.UI_MessageBoxButtonState = MessageBox_On_Type;
		switch (MessageBox_On_Type)
		{
			case "WaitButton":
				StaticFunction.MessageBoxString = StaticData.MessageBoxStringArray[2];
				break;
		}
	}
	
	/// <summary>
	/// Side names are lower case here, unlike in Emotion. The candidate cells are those that are
	/// both reachable by the mover and inside the target area around the target unit. A cell must
	/// also be empty or be the mover's own cell. Each candidate is scored for ATarget_Direction and
	/// the best one becomes the destination. The result is only written to fields, as
	/// Character_Auto_Action plus the Move start and target coordinates.
	/// </summary>
	public virtual void  AoutoMove_Cal(string AFrom_Type, int AFrom_Num, string ATarget_Type, int ATarget_Num, string ATarget_Direction)
	{		
		print(AFrom_Type);
		print(AFrom_Num);
		
		print(ATarget_Type);
		print(ATarget_Num);
		print(ATarget_Direction);
		
		switch (AFrom_Type)
		{
			case "hero":
				AoutoMove_From_X = Int32.Parse(StageHeroArray[AFrom_Num, 36]);
				AoutoMove_From_Y = Int32.Parse(StageHeroArray[AFrom_Num, 37]);
				// These tile-type codes match the StageTileSetArray values used when removing
				// units in ImportCharacter.
				Auto_Skill_From_ConvertTile_Type = 2;
				break;
			case "friend":
				AoutoMove_From_X = Int32.Parse(StageFriendArray[AFrom_Num, 36]);
				AoutoMove_From_Y = Int32.Parse(StageFriendArray[AFrom_Num, 37]);
				Auto_Skill_From_ConvertTile_Type = 4;
				break;
			case "enemy":
				AoutoMove_From_X = Int32.Parse(StageEnemyArray[AFrom_Num, 36]);
				AoutoMove_From_Y = Int32.Parse(StageEnemyArray[AFrom_Num, 37]);
				Auto_Skill_From_ConvertTile_Type = 3;
				break;
		}
		
		switch (AFrom_Type)
		{
			case "hero":
				// Heroes keep their movement value in column 58, while friends and enemies use
				// column 49.
				AutoMoveData = Int32.Parse(StageHeroArray[AFrom_Num, 58]);
				break;
			case "friend":
				AutoMoveData = Int32.Parse(StageFriendArray[AFrom_Num, 49]);
				break;
			case "enemy":
				AutoMoveData = Int32.Parse(StageEnemyArray[AFrom_Num, 49]);
				break;
		}
		// The scan below treats MoveObjectArrayString entries of "true" as the reachable set this
		// call leaves behind.
		CreatMoveSerchTile(AutoMoveData, AoutoMove_From_X, AoutoMove_From_Y, false, 11);
		
		switch (ATarget_Type)
		{
			case "hero":
				AoutoMove_To_X = Int32.Parse(StageHeroArray[ATarget_Num, 36]);
				AoutoMove_To_Y = Int32.Parse(StageHeroArray[ATarget_Num, 37]);
				break;
			case "friend":
				AoutoMove_To_X = Int32.Parse(StageFriendArray[ATarget_Num, 36]);
				AoutoMove_To_Y = Int32.Parse(StageFriendArray[ATarget_Num, 37]);
				break;
			case "enemy":
				AoutoMove_To_X = Int32.Parse(StageEnemyArray[ATarget_Num, 36]);
				AoutoMove_To_Y = Int32.Parse(StageEnemyArray[ATarget_Num, 37]);
				break;
		}
		CreatTargetTile("AI", AoutoMove_To_X, AoutoMove_To_Y, CreatTargetTileME, CreatTargetTileRange, false);
		// CreatTargetTileME is consumed once and reset, so the next call starts from 0.
		CreatTargetTileME = 0;
		
		AI_TargetCountInt = 0;
		// The array is allocated fresh, so every slot starts at zero and one slot per board cell
		// is enough. Column 0 is the in-use flag, 1 and 2 are x and y, and 3 is the score.
		AI_TargetCheckGroup = new int[tileMaxX * tileMaxY, 4];
		
		for (AI_Friend_x = 0; AI_Friend_x < tileMaxX; AI_Friend_x++)
		{
			for (AI_Friend_y = 0; AI_Friend_y < tileMaxY; AI_Friend_y++)
			{
				if (MoveObjectArrayString[AI_Friend_x, AI_Friend_y] == "true" && TargetObjectArrayString[AI_Friend_x, AI_Friend_y] == "true")
				{
					// Occupied cells are skipped except the mover's own, so staying put is always
					// a candidate if that cell lies in both areas.
					if (StageTileCharArray[AI_Friend_x, AI_Friend_y] == null || (AI_Friend_x == AoutoMove_From_X && AI_Friend_y == AoutoMove_From_Y))
					{
						if (AI_TargetCheckGroup[AI_TargetCountInt, 0] == 0)
						{
							AI_TargetCheckGroup[AI_TargetCountInt, 0] = 1;
							AI_TargetCheckGroup[AI_TargetCountInt, 1] = AI_Friend_x;
							AI_TargetCheckGroup[AI_TargetCountInt, 2] = AI_Friend_y;
							AI_TargetCountInt++;
						}
					}
				}
			}
		}
		
		for (SkillUse_i = 0; SkillUse_i < AI_TargetCountInt; SkillUse_i++)
		{
			if (AI_TargetCheckGroup[SkillUse_i, 0] == 1)
			{
				// The primary score favours the side of the target named by the direction: 100
				// beyond it, 50 level with it, 20 short of it. A secondary offset is then added.
				// For "Right" with the target at (5,4), (6,4) scores 100, (6,2) scores 102, and
				// (5,5) scores 49. An unknown direction leaves every score at 0.
				switch (ATarget_Direction)
				{
					case "Right":
						print("Click Right");
						if (AoutoMove_To_X < AI_TargetCheckGroup[SkillUse_i, 1])
							AI_TargetCheckGroup[SkillUse_i, 3] = AI_TargetCheckGroup[SkillUse_i, 3] + 100;
						else if (AoutoMove_To_X == AI_TargetCheckGroup[SkillUse_i, 1])
							AI_TargetCheckGroup[SkillUse_i, 3] = AI_TargetCheckGroup[SkillUse_i, 3] + 50;
						else if (AoutoMove_To_X > AI_TargetCheckGroup[SkillUse_i, 1])
							AI_TargetCheckGroup[SkillUse_i, 3] = AI_TargetCheckGroup[SkillUse_i, 3] + 20;
						// For Right and Left the offset is the target's Y minus the cell's Y, so
						// each row of smaller Y adds one point.
						AI_TargetCheckGroup[SkillUse_i, 3] = AI_TargetCheckGroup[SkillUse_i, 3] + (AoutoMove_To_Y - AI_TargetCheckGroup[SkillUse_i, 2]);
						break;
					case "Left":
						print("Click Left");
						if (AoutoMove_To_X > AI_TargetCheckGroup[SkillUse_i, 1])
							AI_TargetCheckGroup[SkillUse_i, 3] = AI_TargetCheckGroup[SkillUse_i, 3] + 100;
						else if (AoutoMove_To_X == AI_TargetCheckGroup[SkillUse_i, 1])
							AI_TargetCheckGroup[SkillUse_i, 3] = AI_TargetCheckGroup[SkillUse_i, 3] + 50;
						else if (AoutoMove_To_X < AI_TargetCheckGroup[SkillUse_i, 1])
							AI_TargetCheckGroup[SkillUse_i, 3] = AI_TargetCheckGroup[SkillUse_i, 3] + 20;
						AI_TargetCheckGroup[SkillUse_i, 3] = AI_TargetCheckGroup[SkillUse_i, 3] + (AoutoMove_To_Y - AI_TargetCheckGroup[SkillUse_i, 2]);
						break;
					case "Up":
						print("Click Up");
						if (AoutoMove_To_Y < AI_TargetCheckGroup[SkillUse_i, 2])
							AI_TargetCheckGroup[SkillUse_i, 3] = AI_TargetCheckGroup[SkillUse_i, 3] + 100;
						else if (AoutoMove_To_Y == AI_TargetCheckGroup[SkillUse_i, 2])
							AI_TargetCheckGroup[SkillUse_i, 3] = AI_TargetCheckGroup[SkillUse_i, 3] + 50;
						else if (AoutoMove_To_Y > AI_TargetCheckGroup[SkillUse_i, 2])
							AI_TargetCheckGroup[SkillUse_i, 3] = AI_TargetCheckGroup[SkillUse_i, 3] + 20;
						// For Up and Down the offset is the target's X minus the cell's X, so
						// smaller X wins among cells of equal primary score.
						AI_TargetCheckGroup[SkillUse_i, 3] = AI_TargetCheckGroup[SkillUse_i, 3] + (AoutoMove_To_X - AI_TargetCheckGroup[SkillUse_i, 1]);
						break;
					case "Down":
						print("Click Down");
						if (AoutoMove_To_Y > AI_TargetCheckGroup[SkillUse_i, 2])
							AI_TargetCheckGroup[SkillUse_i, 3] = AI_TargetCheckGroup[SkillUse_i, 3] + 100;
						else if (AoutoMove_To_Y == AI_TargetCheckGroup[SkillUse_i, 2])
							AI_TargetCheckGroup[SkillUse_i, 3] = AI_TargetCheckGroup[SkillUse_i, 3] + 50;
						else if (AoutoMove_To_Y < AI_TargetCheckGroup[SkillUse_i, 2])
							AI_TargetCheckGroup[SkillUse_i, 3] = AI_TargetCheckGroup[SkillUse_i, 3] + 20;
						AI_TargetCheckGroup[SkillUse_i, 3] = AI_TargetCheckGroup[SkillUse_i, 3] + (AoutoMove_To_X - AI_TargetCheckGroup[SkillUse_i, 1]);
						break;
				}
			}
		}
		
		// The search starts at 0 with a strict comparison, so only positive scores are picked. On
		// a tie the first cell in scan order wins, x outer and y inner. If nothing scores above 0,
		// AoutoMove_End_X/Y keep the values from the previous call.
		AoutoMove_End_Array = 0;
		for (SkillUse_i = 0; SkillUse_i < AI_TargetCountInt; SkillUse_i++)
		{
			if (AI_TargetCheckGroup[SkillUse_i, 0] == 1 && AoutoMove_End_Array < AI_TargetCheckGroup[SkillUse_i, 3])
			{
				AoutoMove_End_Array = AI_TargetCheckGroup[SkillUse_i, 3];
				AoutoMove_End_X = AI_TargetCheckGroup[SkillUse_i, 1];
				AoutoMove_End_Y = AI_TargetCheckGroup[SkillUse_i, 2];
			}
		}
		
		print(AoutoMove_End_Array);
		print(AoutoMove_End_X);
		print(AoutoMove_End_Y);
		
		// (0,0) is only printed as a sign of no target. It is not handled apart from that and can
		// also be a real cell.
		if(AoutoMove_End_X == 0 && AoutoMove_End_Y == 0)
			print("target None");
		
		// When the best cell is where the mover already stands, no move is needed and the auto
		// action becomes a skill. Otherwise the move start, target and "MovePart" click state are
		// prepared for the move routine.
		if (AoutoMove_From_X == AoutoMove_End_X && AoutoMove_From_Y == AoutoMove_End_Y)
		{
			Character_Auto_Action = "Auto_Skill";
		}
		else
		{
			print("Auto_Move");
			print(Scroll_Action);
			FirstClik = "MovePart";
			MoveStartX = AoutoMove_From_X;
			MoveStartY = AoutoMove_From_Y;
			MoveTargetX = AoutoMove_End_X;
			MoveTargetY = AoutoMove_End_Y;
			Character_Auto_Action = "Auto_Move";
		}
	}
	
	/// <summary>
	/// All three system buttons share one state, and each Button sits on the first child of its
	/// static object.
	/// </summary>
	public static void  SystemButton_interactable(bool SystemButton_interactable_On)
	{
		Static_NextPlayer_Button.transform.GetChild(0).GetComponent<UnityEngine.UI.Button>().interactable = SystemButton_interactable_On;
		Static_NextTurn_Button.transform.GetChild(0).GetComponent<UnityEngine.UI.Button>().interactable = SystemButton_interactable_On;
		Static_System_Button.transform.GetChild(0).GetComponent<UnityEngine.UI.Button>().interactable = SystemButton_interactable_On;
	}
	
	/// <summary>
	/// The click sound and state changes happen before the prefab is created. The prefab name is
	/// suffixed with Canvas_Screen_Data, so each screen layout loads its own variant. The message
	/// number is handed to MessageBox_Error only after the canvas exists, and then the message is
	/// started.
	/// </summary>
	public static void  Error_Message(int ErrorMessageObjectNum)
	{
		StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
		
		StaticFunction.UI_MessageBoxButtonState = null;
		StaticFunction.UI_MessageBox = true;
		StaticDataSheet.CameraTouch = false;
		StaticData.Touch_Message_Canvas = (GameObject) Instantiate(Resources.Load("Prefab/UI/SystemGroup/Error_Message" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
		StaticData.Touch_Message_Canvas.SetActive(true);

		MessageBox_Error.Message_Object_Num = ErrorMessageObjectNum;
		MessageBox_Error.Message_Start = true;
	}
	
	/// <summary>
	/// Advances one phase per call. "Start" waits one call before the victory check, and
	/// "Turn_Victory" clears the phase first so VictoryDefeat runs only once. "TurnMessage" also
	/// clears HeroTurnReturn_On, and null or "Wait" do nothing.
	/// </summary>
	public virtual void  HeroTurnReturn_Update()
	{
		switch (HeroTurnReturn_Phase)
		{
			case "Wait":
				break;
			case "Start":
				HeroTurnReturn_Phase = "Turn_Victory";
				break;
			case "Turn_Victory":
				HeroTurnReturn_Phase = null;
				VictoryDefeat();
				break;
			case "TurnMessage":
				HeroTurnReturn_On = false;
				HeroTurnReturn_Phase = null;
				TurnMessagePlayer();
				break;
		}
	}
	
	/// <summary>
	/// At most one sound plays per call, from the first ItemData slot whose item column 15 is not
	/// "false". The sound id comes from column 18 of that item. Not_BombItem is set to the opposite
	/// of whether such a slot was found. Random.Range with ints excludes the maximum, so the next
	/// check comes 5 to 14 whole seconds later.
	/// </summary>
	public virtual void  InvenInBombPlaySound()
	{
		InvenInBombItem = false;
		for (InvenInBomb_i = 0; InvenInBomb_i < InventoryDataSheet.AllInventoryMax; InvenInBomb_i++)
		{
			// The found-flag is tested first, so once a sound has played later slots are never
			// parsed. Column 2 of an inventory slot is the row index into ItemData.
			if (InvenInBombItem == false && InventoryDataSheet.Inventory[InvenInBomb_i, 1] == "ItemData" && InventoryDataSheet.ItemData[Int32.Parse(InventoryDataSheet.Inventory[InvenInBomb_i, 2]), 15] != "false")
			{
				StaticFunction.ButtonClickSound(Int32.Parse(InventoryDataSheet.ItemData[Int32.Parse(InventoryDataSheet.Inventory[InvenInBomb_i, 2]), 18]));
				InvenInBombItem = true;
			}
		}
		if (InvenInBombItem == true)
			Not_BombItem = false;
		else
			Not_BombItem = true;
		BombSoundNextTime = Time.time + UnityEngine.Random.Range(5, 15);
	}
}
