/*
 * Implements the scripted stage-event steps: resetting a hero, enemy or friend to its stage-start
 * state, playing an effect, fading the camera light, repeating a footstep sound and spawning event
 * objects from the stage turn-event table. Characters live in string tables such as
 * StageHeroArray, indexed by character and column. StageTileSetArray is a flat per-tile code map,
 * and StageTileCharArray is an [x,y] grid holding occupant indices. Most steps finish by
 * incrementing EventContInt and setting TurnPhase to "event", which hands control back to whatever
 * walks the event list. ChangeLight only arms a fade; LightChanging must then be called every
 * frame elsewhere, because it scales by Time.deltaTime.
 */
using UnityEngine;
using System.Collections;
using System;

public partial class GameManager : MonoBehaviour {


	/// <summary>
	/// The string flags count as on only when exactly "true"; any other text, including null,
	/// counts as off. The kind must be "Hero", "Enemy" or "Friend". Any other value changes nothing
	/// but the loop counters and does not increment EventContInt, so the event sequence is not
	/// advanced.
	/// </summary>
	public virtual void CharacterReset (string S_CharacterResetArray, int S_CharacterResetArrayCheckInt, string S_CharacterResetHP, string S_CharacterResetMP , string S_CharacterResetCondition , string S_CharacterResetPosition ) {

		// Kept in fields because the hero branch hands them to HeroCalculation, while the enemy
		// and friend branches test them after their own recalculation.
		if (S_CharacterResetHP == "true" ) { S_CharacterResetHP_On = true; } else { S_CharacterResetHP_On = false; }
		if (S_CharacterResetMP == "true" ) { S_CharacterResetMP_On = true; } else { S_CharacterResetMP_On = false; }


		if (S_CharacterResetArray == "Hero") {


			// The old tile is freed before columns 36/37 are overwritten further down, because
			// those columns are the only record of where the character stood. Without a position
			// reset, the tile map and grid are left untouched.
			if (S_CharacterResetPosition == "true") {
			// Converts (x,y) to a flat index with rows counted from the top. For example, with
			// tileMaxX=10, tileMaxY=8, x=3 and y=2: ((8-2)-1)*10+3 = 53. Writing 1 there is the
			// same code every branch writes when a character leaves a tile.
			StageTileSetArrayHero = (((tileMaxY-int.Parse(StageHeroArray[S_CharacterResetArrayCheckInt,37] ))-1)*tileMaxX)+int.Parse(StageHeroArray[S_CharacterResetArrayCheckInt,36] );
			StageTileSetArray[StageTileSetArrayHero] = 1;

			StageTileCharArray[int.Parse(StageHeroArray[S_CharacterResetArrayCheckInt,36]),int.Parse(StageHeroArray[S_CharacterResetArrayCheckInt,37]) ] = null;
			}
			// Column 35 becomes "0" and flag columns 39-41 become "true" on every hero reset,
			// whatever the arguments; enemies and friends set only 39 and 40.
			StageHeroArray[S_CharacterResetArrayCheckInt,35] = "0";

			StageHeroArray[S_CharacterResetArrayCheckInt,39] = "true";
			StageHeroArray[S_CharacterResetArrayCheckInt,40] = "true";
			StageHeroArray[S_CharacterResetArrayCheckInt,41] = "true";


			// Clears every condition slot up to ConditionSheet_Max. In the hero table the paired
			// flags sit in columns 63/64, while enemies and friends use 45/46.
			if (S_CharacterResetCondition == "true") {
				for (HeroReset_i = 0; HeroReset_i < StaticData.ConditionSheet_Max; HeroReset_i ++) {
					StageHeroConditionArray[S_CharacterResetArrayCheckInt,HeroReset_i] = "false";
				}
				StageHeroArray[S_CharacterResetArrayCheckInt,63] = "true";
				StageHeroArray[S_CharacterResetArrayCheckInt,64] = "true";
			}
			if (S_CharacterResetPosition == "true") {


				// Chained assignment copies the stage-start x into both 36 and 42, and the y on
				// the next line into 37 and 43. Only the hero table keeps this second copy.
				StageHeroArray[S_CharacterResetArrayCheckInt,36] = StageHeroArray[S_CharacterResetArrayCheckInt,42] = StageSettingData.HeroStageSetting[S_CharacterResetArrayCheckInt,4];
				StageHeroArray[S_CharacterResetArrayCheckInt,37] = StageHeroArray[S_CharacterResetArrayCheckInt,43] = StageSettingData.HeroStageSetting[S_CharacterResetArrayCheckInt,5];

				// A Unity object tests false when it is null or destroyed. An existing sprite is
				// moved, x first and then y, keeping its z. Otherwise a new object is built from
				// the shared hero prefab, which all three kinds use.
				if(StageHeroImgArray[S_CharacterResetArrayCheckInt]){

					StageHeroImgArray[S_CharacterResetArrayCheckInt].transform.position = 
						new Vector3 (int.Parse(StageHeroArray[S_CharacterResetArrayCheckInt,36]),StageHeroImgArray[S_CharacterResetArrayCheckInt].transform.position.y,StageHeroImgArray[S_CharacterResetArrayCheckInt].transform.position.z); 

					StageHeroImgArray[S_CharacterResetArrayCheckInt].transform.position = 
						new Vector3 (StageHeroImgArray[S_CharacterResetArrayCheckInt].transform.position.x,int.Parse(StageHeroArray[S_CharacterResetArrayCheckInt,37]),StageHeroImgArray[S_CharacterResetArrayCheckInt].transform.position.z); 

				} else {

					// Spawned at characterDepth and rotated 180 degrees about Y, the same rotation
					// every spawn in this file uses.
					StageHeroImgArray[S_CharacterResetArrayCheckInt] =  Instantiate(Resources.Load("Prefab/A_Character/0_HeroPrefab", typeof(GameObject)) as GameObject,
						new Vector3 (int.Parse(StageHeroArray[S_CharacterResetArrayCheckInt,36]),int.Parse(StageHeroArray[S_CharacterResetArrayCheckInt,37]),StaticData.characterDepth),
						Quaternion.Euler(0,-180,0))as GameObject;


					// The static path field serves only as scratch space: column 5 selects the
					// texture, and the field is nulled again right after the load.
					StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageHeroArray[S_CharacterResetArrayCheckInt,5];
					StageHeroImgArray[S_CharacterResetArrayCheckInt].transform.GetComponent<Renderer>().material.mainTexture = Resources.Load(StaticData.GameCharacterTexture_Path,typeof(Texture2D))as Texture2D;
					StaticData.GameCharacterTexture_Path=null;	


					StageHeroImgArray[S_CharacterResetArrayCheckInt].GetComponent<Renderer>().enabled = true;

				}

				// Maps Up/Right/Left/Down to "0"/"1"/"2"/"3" in both 38 and 44. Any other text
				// leaves column 38 unchanged, and int.Parse below then reads whatever value was
				// there before.
				if (StageSettingData.HeroStageSetting[S_CharacterResetArrayCheckInt,6] == "Up") {

					StageHeroArray[S_CharacterResetArrayCheckInt,38] = StageHeroArray[S_CharacterResetArrayCheckInt,44] = "0";

				} else if (StageSettingData.HeroStageSetting[S_CharacterResetArrayCheckInt,6] == "Right") {

					StageHeroArray[S_CharacterResetArrayCheckInt,38] = StageHeroArray[S_CharacterResetArrayCheckInt,44] = "1";

				} else if (StageSettingData.HeroStageSetting[S_CharacterResetArrayCheckInt,6] == "Left") {

					StageHeroArray[S_CharacterResetArrayCheckInt,38] = StageHeroArray[S_CharacterResetArrayCheckInt,44] = "2";

				} else if (StageSettingData.HeroStageSetting[S_CharacterResetArrayCheckInt,6] == "Down") {

					StageHeroArray[S_CharacterResetArrayCheckInt,38] = StageHeroArray[S_CharacterResetArrayCheckInt,44] = "3";
				}


				// The spawned or reused object must carry a CharacterState component; it receives
				// the parsed facing, the kind string and the HP_Cal_Start flag.
				CharacterStateScript = (CharacterState) (StageHeroImgArray[S_CharacterResetArrayCheckInt].transform.gameObject.GetComponent("CharacterState"));
				CharacterStateScript.in_direction = int.Parse(StageHeroArray[S_CharacterResetArrayCheckInt,38]); 
				CharacterStateScript.Character_Type = "hero";
				CharacterStateScript.HP_Cal_Start  = true;


				// Registers the character index as a string at its new grid cell, then marks the
				// flat tile with code 2. Enemies use 3 and friends 4.
				StageTileCharArray[int.Parse(StageHeroArray[S_CharacterResetArrayCheckInt,36]),int.Parse(StageHeroArray[S_CharacterResetArrayCheckInt,37]) ] = S_CharacterResetArrayCheckInt.ToString();
				StageTileSetArrayHero = (((tileMaxY-int.Parse(StageHeroArray[S_CharacterResetArrayCheckInt,37] ))-1)*tileMaxX)+int.Parse(StageHeroArray[S_CharacterResetArrayCheckInt,36] );
				StageTileSetArray[StageTileSetArrayHero] = 2;



			}

			// HeroCalculation receives the HP/MP flags directly, and CharacterWACal runs
			// afterwards on the recalculated values.
			HeroCalculation(S_CharacterResetArrayCheckInt,S_CharacterResetHP_On,S_CharacterResetMP_On,null);
			CharacterWACal("hero",S_CharacterResetArrayCheckInt);


			EventContInt ++;
			TurnPhase = "event";




		} else if (S_CharacterResetArray == "Enemy") {




			if (S_CharacterResetPosition == "true") {
			// StageTileSetArrayHero is reused as the scratch index for enemies and friends too.
			StageTileSetArrayHero = (((tileMaxY-int.Parse(StageEnemyArray[S_CharacterResetArrayCheckInt,37] ))-1)*tileMaxX)+int.Parse(StageEnemyArray[S_CharacterResetArrayCheckInt,36] );
			StageTileSetArray[StageTileSetArrayHero] = 1;

			StageTileCharArray[int.Parse(StageEnemyArray[S_CharacterResetArrayCheckInt,36]),int.Parse(StageEnemyArray[S_CharacterResetArrayCheckInt,37]) ] = null;
			}

			StageEnemyArray[S_CharacterResetArrayCheckInt,35] = "0";

			StageEnemyArray[S_CharacterResetArrayCheckInt,39] = "true";
			StageEnemyArray[S_CharacterResetArrayCheckInt,40] = "true";

			if (S_CharacterResetCondition == "true") {
				for (EnemyReset_i = 0; EnemyReset_i < StaticData.ConditionSheet_Max; EnemyReset_i ++) {
					StageEnemyConditionArray[S_CharacterResetArrayCheckInt,EnemyReset_i] = "false";
				}
				StageEnemyArray[S_CharacterResetArrayCheckInt,45] = "true";
				StageEnemyArray[S_CharacterResetArrayCheckInt,46] = "true";
			} 
			if (S_CharacterResetPosition == "true") {


				// Unlike heroes, enemies copy only the current position and facing columns, not
				// the second set in 42-44.
				StageEnemyArray[S_CharacterResetArrayCheckInt,36] = StageSettingData.EnemyStageSetting[S_CharacterResetArrayCheckInt,4];
				StageEnemyArray[S_CharacterResetArrayCheckInt,37] = StageSettingData.EnemyStageSetting[S_CharacterResetArrayCheckInt,5];

				if(StageEnemyImgArray[S_CharacterResetArrayCheckInt]){ 

					StageEnemyImgArray[S_CharacterResetArrayCheckInt].transform.position = 
						new Vector3 (int.Parse(StageEnemyArray[S_CharacterResetArrayCheckInt,36]),StageEnemyImgArray[S_CharacterResetArrayCheckInt].transform.position.y,StageEnemyImgArray[S_CharacterResetArrayCheckInt].transform.position.z); 

					StageEnemyImgArray[S_CharacterResetArrayCheckInt].transform.position = 
						new Vector3 (StageEnemyImgArray[S_CharacterResetArrayCheckInt].transform.position.x,int.Parse(StageEnemyArray[S_CharacterResetArrayCheckInt,37]),StageEnemyImgArray[S_CharacterResetArrayCheckInt].transform.position.z); 

				} else {

					// Enemies are spawned from the same hero prefab; they differ only by the
					// texture in column 5 and by the Character_Type set below.
					StageEnemyImgArray[S_CharacterResetArrayCheckInt] =  Instantiate(Resources.Load("Prefab/A_Character/0_HeroPrefab", typeof(GameObject)) as GameObject,
						new Vector3 (int.Parse(StageEnemyArray[S_CharacterResetArrayCheckInt,36]),int.Parse(StageEnemyArray[S_CharacterResetArrayCheckInt,37]),StaticData.characterDepth),
						Quaternion.Euler(0,-180,0))as GameObject;


					StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageEnemyArray[S_CharacterResetArrayCheckInt,5];
					StageEnemyImgArray[S_CharacterResetArrayCheckInt].transform.GetComponent<Renderer>().material.mainTexture = Resources.Load(StaticData.GameCharacterTexture_Path,typeof(Texture2D))as Texture2D;
					StaticData.GameCharacterTexture_Path=null;	 


					StageEnemyImgArray[S_CharacterResetArrayCheckInt].GetComponent<Renderer>().enabled = true;


				}


				// Same facing mapping as heroes, written only to column 38.
				if (StageSettingData.EnemyStageSetting[S_CharacterResetArrayCheckInt,6] == "Up") {

					StageEnemyArray[S_CharacterResetArrayCheckInt,38] = "0";

				} else if (StageSettingData.EnemyStageSetting[S_CharacterResetArrayCheckInt,6] == "Right") {

					StageEnemyArray[S_CharacterResetArrayCheckInt,38] = "1";

				} else if (StageSettingData.EnemyStageSetting[S_CharacterResetArrayCheckInt,6] == "Left") {

					StageEnemyArray[S_CharacterResetArrayCheckInt,38] = "2";

				} else if (StageSettingData.EnemyStageSetting[S_CharacterResetArrayCheckInt,6] == "Down") {

					StageEnemyArray[S_CharacterResetArrayCheckInt,38] = "3";
				}

				CharacterStateScript = (CharacterState) (StageEnemyImgArray[S_CharacterResetArrayCheckInt].transform.gameObject.GetComponent("CharacterState"));
				CharacterStateScript.in_direction = int.Parse(StageEnemyArray[S_CharacterResetArrayCheckInt,38]); 
				CharacterStateScript.Character_Type = "enemy";
				CharacterStateScript.HP_Cal_Start  = true;


				StageTileCharArray[int.Parse(StageEnemyArray[S_CharacterResetArrayCheckInt,36]),int.Parse(StageEnemyArray[S_CharacterResetArrayCheckInt,37]) ] = S_CharacterResetArrayCheckInt.ToString();
				StageTileSetArrayHero = (((tileMaxY-int.Parse(StageEnemyArray[S_CharacterResetArrayCheckInt,37] ))-1)*tileMaxX)+int.Parse(StageEnemyArray[S_CharacterResetArrayCheckInt,36] );
				StageTileSetArray[StageTileSetArrayHero] = 3;


			}



			// Recalculates enemy stats with kind number 3, the same number as its tile code. The
			// HP/MP restore runs afterwards: current column 7 takes column 47, and 8 takes 48.
			// CharacterWACal runs again at the end so it sees the restored values.
			FriendEnemyCalculation(3,S_CharacterResetArrayCheckInt,false,false);
			CharacterWACal("enemy",S_CharacterResetArrayCheckInt);

			if (S_CharacterResetHP_On == true) {
				StageEnemyArray[S_CharacterResetArrayCheckInt,7] = StageEnemyArray[S_CharacterResetArrayCheckInt,47]; 
			} 


			if (S_CharacterResetMP_On == true ) {
				StageEnemyArray[S_CharacterResetArrayCheckInt,8] = StageEnemyArray[S_CharacterResetArrayCheckInt,48]; 
			}


			// Second CharacterWACal call, made after HP/MP may have changed.
			CharacterWACal("enemy",S_CharacterResetArrayCheckInt);

			EventContInt ++;
			TurnPhase = "event";						



		} else if (S_CharacterResetArray == "Friend") {



			// Same flow as the enemy branch but on the friend tables, with tile code 4 and
			// recalculation kind 4.
			if (S_CharacterResetPosition == "true") {
			StageTileSetArrayHero = (((tileMaxY-int.Parse(StageFriendArray[S_CharacterResetArrayCheckInt,37] ))-1)*tileMaxX)+int.Parse(StageFriendArray[S_CharacterResetArrayCheckInt,36] );
			StageTileSetArray[StageTileSetArrayHero] = 1;

			StageTileCharArray[int.Parse(StageFriendArray[S_CharacterResetArrayCheckInt,36]),int.Parse(StageFriendArray[S_CharacterResetArrayCheckInt,37]) ] = null;
			}

			StageFriendArray[S_CharacterResetArrayCheckInt,35] = "0";

			StageFriendArray[S_CharacterResetArrayCheckInt,39] = "true";
			StageFriendArray[S_CharacterResetArrayCheckInt,40] = "true";

			if (S_CharacterResetCondition == "true") {
				for (FriendReset_i = 0; FriendReset_i < StaticData.ConditionSheet_Max; FriendReset_i ++) {
					StageFriendConditionArray[S_CharacterResetArrayCheckInt,FriendReset_i] = "false";			
				}
				StageFriendArray[S_CharacterResetArrayCheckInt,45] = "true";
				StageFriendArray[S_CharacterResetArrayCheckInt,46] = "true";
			}
			if (S_CharacterResetPosition == "true") {


				StageFriendArray[S_CharacterResetArrayCheckInt,36] = StageSettingData.FriendStageSetting[S_CharacterResetArrayCheckInt,4];
				StageFriendArray[S_CharacterResetArrayCheckInt,37] = StageSettingData.FriendStageSetting[S_CharacterResetArrayCheckInt,5];

				if(StageFriendImgArray[S_CharacterResetArrayCheckInt]){ 

					StageFriendImgArray[S_CharacterResetArrayCheckInt].transform.position = 
						new Vector3 (int.Parse(StageFriendArray[S_CharacterResetArrayCheckInt,36]),StageFriendImgArray[S_CharacterResetArrayCheckInt].transform.position.y,StageFriendImgArray[S_CharacterResetArrayCheckInt].transform.position.z); 

					StageFriendImgArray[S_CharacterResetArrayCheckInt].transform.position = 
						new Vector3 (StageFriendImgArray[S_CharacterResetArrayCheckInt].transform.position.x,int.Parse(StageFriendArray[S_CharacterResetArrayCheckInt,37]),StageFriendImgArray[S_CharacterResetArrayCheckInt].transform.position.z); 

				} else {

					StageFriendImgArray[S_CharacterResetArrayCheckInt] =  Instantiate(Resources.Load("Prefab/A_Character/0_HeroPrefab", typeof(GameObject)) as GameObject,
						new Vector3 (int.Parse(StageFriendArray[S_CharacterResetArrayCheckInt,36]),int.Parse(StageFriendArray[S_CharacterResetArrayCheckInt,37]),StaticData.characterDepth),
						Quaternion.Euler(0,-180,0))as GameObject;


					StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageFriendArray[S_CharacterResetArrayCheckInt,5];
					StageFriendImgArray[S_CharacterResetArrayCheckInt].transform.GetComponent<Renderer>().material.mainTexture = Resources.Load(StaticData.GameCharacterTexture_Path,typeof(Texture2D))as Texture2D;
					StaticData.GameCharacterTexture_Path=null;	 


					StageFriendImgArray[S_CharacterResetArrayCheckInt].GetComponent<Renderer>().enabled = true;


				}


				if (StageSettingData.FriendStageSetting[S_CharacterResetArrayCheckInt,6] == "Up") {

					StageFriendArray[S_CharacterResetArrayCheckInt,38] = "0";

				} else if (StageSettingData.FriendStageSetting[S_CharacterResetArrayCheckInt,6] == "Right") {

					StageFriendArray[S_CharacterResetArrayCheckInt,38] = "1";

				} else if (StageSettingData.FriendStageSetting[S_CharacterResetArrayCheckInt,6] == "Left") {

					StageFriendArray[S_CharacterResetArrayCheckInt,38] = "2";

				} else if (StageSettingData.FriendStageSetting[S_CharacterResetArrayCheckInt,6] == "Down") {

					StageFriendArray[S_CharacterResetArrayCheckInt,38] = "3";
				}

				CharacterStateScript = (CharacterState) (StageFriendImgArray[S_CharacterResetArrayCheckInt].transform.gameObject.GetComponent("CharacterState"));
				CharacterStateScript.in_direction = int.Parse(StageFriendArray[S_CharacterResetArrayCheckInt,38]); 
				CharacterStateScript.Character_Type = "friend";
				CharacterStateScript.HP_Cal_Start  = true;


				StageTileCharArray[int.Parse(StageFriendArray[S_CharacterResetArrayCheckInt,36]),int.Parse(StageFriendArray[S_CharacterResetArrayCheckInt,37]) ] = S_CharacterResetArrayCheckInt.ToString();
				StageTileSetArrayHero = (((tileMaxY-int.Parse(StageFriendArray[S_CharacterResetArrayCheckInt,37] ))-1)*tileMaxX)+int.Parse(StageFriendArray[S_CharacterResetArrayCheckInt,36] );
				StageTileSetArray[StageTileSetArrayHero] = 4;



			}


			// Recalculates, restores HP from 47 and MP from 48 if flagged, then reruns
			// CharacterWACal on the final values.
			FriendEnemyCalculation(4,S_CharacterResetArrayCheckInt,false,false);
			CharacterWACal("friend",S_CharacterResetArrayCheckInt);

			if (S_CharacterResetHP_On == true) {
				StageFriendArray[S_CharacterResetArrayCheckInt,7] = StageFriendArray[S_CharacterResetArrayCheckInt,47]; 
			} 


			if (S_CharacterResetMP_On == true ) {
				StageFriendArray[S_CharacterResetArrayCheckInt,8] = StageFriendArray[S_CharacterResetArrayCheckInt,48]; 
			}


			CharacterWACal("friend",S_CharacterResetArrayCheckInt);


			EventContInt ++;			
			TurnPhase = "event";						

		}




		// The loop counters are class fields and are zeroed on every exit path, including the one
		// for an unknown kind.
		FriendReset_i = 0;
		HeroReset_i = 0;
		EnemyReset_i = 0;		

	}






	/// <summary>
	/// Coroutine that starts the effect at the given position. With "End" it holds the sequence for
	/// PlayEffectWaitFromSec before advancing; with any other value it advances at once while the
	/// effect plays. Either way it advances exactly once.
	/// </summary>
	public virtual IEnumerator EventEffect(int EventEffect_Num, float EventEffect_Position_X, float EventEffect_Position_Y,string EventEffect_End) {


		StaticFunction.PlayEffect(EventEffect_Num,EventEffect_Position_X,EventEffect_Position_Y, false);

		if (EventEffect_End == "End") {

			yield return new WaitForSeconds(StaticData.PlayEffectWaitFromSec);
			EventContInt ++;				
			TurnPhase = "event";

		} else {
		
			EventContInt ++;				
			TurnPhase = "event";
		
		}

	}




	public virtual void ChangeLight() {

		// LightPM is the fade direction: -1 when the target is dimmer than the current intensity,
		// otherwise +1, which includes equal values.
		if (LightStrength < Camera.main.GetComponent<Light>().intensity) { LightPM= -1; } else { LightPM= 1; }

		// A time of 0 applies the target instantly, advances the sequence and disarms the fade.
		if (LightChageTime == 0) {

			Camera.main.GetComponent<Light>().intensity = LightStrength;
			EventContInt ++;				
			TurnPhase = "event";	

			LightChangeOn = false;
		} else {

			// Arms the per-frame fade. Unless LightChageTimeWait is "Wait", the sequence advances
			// immediately and the fade runs alongside later events; with "Wait" this method does
			// not advance it.
			LightChangeOn = true;
			if (LightChageTimeWait != "Wait") {
				EventContInt ++;
				TurnPhase = "event";
			}
		}


	}


	/// <summary>
	/// Steps the light by the signed rate each frame. It does not read LightStrength, so stopping
	/// at the target happens elsewhere.
	/// </summary>
	public virtual void LightChanging() {

		// The rate is 0.3 times LightChageTime per second, so a larger value fades faster. For
		// example, with LightChageTime=2, LightPM=-1 and deltaTime=0.02, the intensity drops by
		// 0.012 that frame.
		NowLightChaging += LightPM * (0.3f*LightChageTime) * Time.deltaTime;
		Camera.main.GetComponent<Light>().intensity = NowLightChaging;

	}



	/// <summary>
	/// Coroutine that plays clip 22 once every 0.2 seconds, WalkClipSound_Count times; a count of 0
	/// or less plays nothing. It never touches EventContInt or TurnPhase.
	/// </summary>
	public virtual IEnumerator WalkClipSound(int WalkClipSound_Count) {

		WalkClipSound_j=0;


		// The loop variable advances by copying WalkClipSound_j, which is incremented after each
		// wait. Both are fields, so two overlapping calls share one count.
		for (WalkClipSound_i=0; WalkClipSound_i < WalkClipSound_Count; WalkClipSound_i=WalkClipSound_j) {

			StaticFunction.BGSClipSound(22);
			yield return new WaitForSeconds(0.2f);

			WalkClipSound_j++;


		}


	}




	/// <summary>
	/// Builds one event object from row C_EventSceneData of StageTurnEventArray and stores it in
	/// S_Event at the slot given by column 2. Column 7 chooses the layout: "NPC" rows use columns
	/// 3-6 differently from other rows.
	/// </summary>
	public virtual void CreatEvent (int C_EventSceneData,bool TurnPhaseGo ) {



		string[] S_EventSubString;

		// NPC row layout: column 3 is the material number, 4/5 the position and 6 the facing.
		// Column 1 "S_CreatEvent" selects the _Use prefab; any other value selects the plain one.
		if (StageSettingData.StageTurnEventArray[C_EventSceneData,7] == "NPC") {

			if (StageSettingData.StageTurnEventArray[C_EventSceneData,1] == "S_CreatEvent") {
			
				S_EventObject = Resources.Load("Texture/I_BG_OverObject/CharacterBackgroundPrefab_Use", typeof(GameObject)) as GameObject;

				}else {
			
				S_EventObject = Resources.Load("Texture/I_BG_OverObject/CharacterBackgroundPrefab", typeof(GameObject)) as GameObject;
				}        

			S_Event[int.Parse(StageSettingData.StageTurnEventArray[C_EventSceneData,2])] =  Instantiate(S_EventObject,
				new Vector3 (float.Parse(StageSettingData.StageTurnEventArray[C_EventSceneData,4]),float.Parse(StageSettingData.StageTurnEventArray[C_EventSceneData,5]),StaticData.BackgroundDepth),
				Quaternion.Euler(0,-180,0))as GameObject;



			// The NPC prefab must carry a BG_CharacterAniState component, which receives the
			// material number and direction string.
			EventStateScript_NPC = (BG_CharacterAniState) ( S_Event[int.Parse(StageSettingData.StageTurnEventArray[C_EventSceneData,2])].transform.gameObject.GetComponent("BG_CharacterAniState"));

			EventStateScript_NPC.MeterialNum = int.Parse(StageSettingData.StageTurnEventArray[C_EventSceneData,3]);

			EventStateScript_NPC.CharacterDirection = StageSettingData.StageTurnEventArray[C_EventSceneData,6];







		} else {		
			


			// Non-NPC row layout: column 3 is the texture offset "x_y", 4 the tiling "x_y", 5/6
			// the position, and 7 the texture name suffix. Column 1 picks the foreground or
			// background prefab.
			if (StageSettingData.StageTurnEventArray[C_EventSceneData,1] == "S_CreatEvent") {

				S_EventObject = Resources.Load("Prefab/Event/EventPrefab", typeof(GameObject)) as GameObject;

			}else {

				S_EventObject = Resources.Load("Prefab/Event/EventPrefabBackGround", typeof(GameObject)) as GameObject;

			}

			S_Event[int.Parse(StageSettingData.StageTurnEventArray[C_EventSceneData,2])] =  Instantiate(S_EventObject,
				new Vector3 (float.Parse(StageSettingData.StageTurnEventArray[C_EventSceneData,5]),float.Parse(StageSettingData.StageTurnEventArray[C_EventSceneData,6]),StaticData.BackgroundDepth),
				Quaternion.Euler(0,-180,0))as GameObject;



			EventStateScript = (EventState) ( S_Event[int.Parse(StageSettingData.StageTurnEventArray[C_EventSceneData,2])].transform.gameObject.GetComponent("EventState"));



			// Each of columns 3 and 4 must split on '_' into at least two numbers, or the parse
			// fails. For example, "2_1" gives tiling 2 by 1 and a scale of (2,1,1), so the texture
			// repeats rather than stretches.
			S_EventSubString = StageSettingData.StageTurnEventArray[C_EventSceneData,4].Split('_');



			EventStateScript.TextureTiling_x = float.Parse(S_EventSubString[0]);
			EventStateScript.TextureTiling_y = float.Parse(S_EventSubString[1]);

			S_Event[int.Parse(StageSettingData.StageTurnEventArray[C_EventSceneData,2])].transform.localScale = new Vector3(float.Parse(S_EventSubString[0]),float.Parse(S_EventSubString[1]),1);



			S_EventSubString = StageSettingData.StageTurnEventArray[C_EventSceneData,3].Split('_');

			EventStateScript.TextureOffset_x = float.Parse(S_EventSubString[0]);
			EventStateScript.TextureOffset_y = float.Parse(S_EventSubString[1]);




				// Column 7 doubles as the texture name, so a row whose column 7 reads "NPC" never
				// reaches this branch.
				StaticData.GameCharacterTexture_Path = "Texture/A0_Event/Event_" + StageSettingData.StageTurnEventArray[C_EventSceneData,7]; 
				S_Event[int.Parse(StageSettingData.StageTurnEventArray[C_EventSceneData,2])].transform.GetComponent<Renderer>().material.mainTexture = Resources.Load(StaticData.GameCharacterTexture_Path,typeof(Texture2D))as Texture2D;
				StaticData.GameCharacterTexture_Path=null;	





		}




		// Passing false lets a caller spawn several objects before advancing the sequence once
		// itself.
		if ( TurnPhaseGo == true) {
			EventContInt ++;
			TurnPhase = "event";
		}



	}




		



}
