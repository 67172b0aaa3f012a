/*
 * Drives the start of the player's turn and two step-per-call state machines.
 * `PlayerMessage_Close` and `Item_Bomb` each switch on a phase string, do one step and set the
 * next phase, so they must be called repeatedly until the phase is cleared. `TurnMessagePlayer`
 * locks touch and camera input and marks an animation as running; the "PlayerEnd_Cal" step of
 * `PlayerMessage_Close` releases them. `Item_Bomb` either applies every inventory item whose item
 * column 15 is not "false" to random living allies listed by `Random_Character_BaseData`, or
 * applies `Empty_ItemNum` to one given target. Both paths share `BombTargetCharacter` and
 * `BombCount_i`.
 */
using UnityEngine;
public partial class GameManager : MonoBehaviour {

	#region TurnMessagePlayer
	public static void TurnMessagePlayer(){
		StaticFunction.ButtonClickSound(StaticSoundData.TurnMessage);

		// Input stays off while the turn banner is shown and is turned back on in the
		// "PlayerEnd_Cal" step of `PlayerMessage_Close`.
		StaticDataSheet.Insert_Touch_Ok = false;
		StaticDataSheet.CameraTouch = false;

		StaticDataSheet.Animation_Effect_ing = true;

		StaticFunction.PlayBGS(Game_BGS);

		StaticFunction.Play_BGM(true,int.Parse(HeroTurn_BGM));

		// For turn 3 this gives message 17 followed by " : 3".
		StageTurnString = StaticData.MessageBoxStringArray[17]+" : "+StageTurnInt.ToString();

		// Removes the literal "3." from message 50, then wraps the result with the max turn,
		// giving " (text : max)".
		StageTurnMaxString = StaticData.MessageBoxStringArray[50].Replace("3.",string.Empty);

		StageTurnMaxString = " ("+StageTurnMaxString+" : "+StageMaxTurn.ToString()+")";

		TurnPhase = "TurnMessagePlayer";

		TurnMessageObjectType = "friend";
			
			
		// Stores an absolute close time: the current time plus the configured wait.
		TurnPlayerCloseTime = Time.time+StaticDataSheet.TurnMessageWait;

		// The prefab name ends with `Canvas_Screen_Data`, so the loaded banner matches the current
		// screen variant. It is spawned at the origin with no rotation.
		StaticData.Stage_TurnMessage = (GameObject)Instantiate(Resources.Load("Prefab/UI/Game/Message_TurnPlayer"+StaticData.Canvas_Screen_Data, typeof(GameObject)),new Vector3(0,0,0),Quaternion.Euler(0,0,0));


		StaticData.Stage_TurnMessage.SetActive(true);
			
		Static_MomentTurnObjectActive(true);
	}
	#endregion

	#region PlayerMessage Close
	/// <summary>
	/// Advances one step per call. "Start" goes to "Hero_Dot_Play", which clears the phase and
	/// starts the hero dot sequence. "PlayerEnd_Cal" goes to "End", and "End" clears the phase. A
	/// null phase matches no case and does nothing.
	/// </summary>
	public virtual void PlayerMessage_Close(){
		// `AnyoneOn` is fixed at true and only serves as the value to compare or assign.
		bool AnyoneOn;
		AnyoneOn = true;

		print(PlayerMessage_Phase)	;
		
		switch (PlayerMessage_Phase) {
			case "Start":{
				PlayerMessage_Phase = "Hero_Dot_Play";
				break;
			}				
			case "Hero_Dot_Play":{
				
				PlayerMessage_Phase = null;
				Hero_Dot_Start_End = "Start";
				Hero_Dot_Phase = "Start";
				Hero_Dot_Play_On = true;	
				
				break;
			}
			case "PlayerEnd_Cal":{

				TurnPhase = "hero";
				
				// Selects the first hero whose column 35 is "0". The search flag turns false after
				// that match, so later heroes cannot replace it. If no hero matches,
				// `ClickHeroCheckInt` keeps its previous value.
				ReturnHero_Search = true;
				ReturnHero_i = 0;
				
				for (; ReturnHero_i<MaxHeroCount;ReturnHero_i++){
					if (ReturnHero_Search == AnyoneOn && StageHeroArray[ReturnHero_i,35] == "0"){
						ClickHeroCheckInt = ReturnHero_i;
						ReturnHero_Search = false;
					}
				}
				
				HeroMenualSelect_InGame(ClickHeroCheckInt,true);
				
				CharacterProkedCal();

				// Releases the input and animation locks set by `TurnMessagePlayer`.
				StaticDataSheet.CameraTouch = true;
				StaticDataSheet.Animation_Effect_ing = false;
				StaticDataSheet.Insert_Touch_Ok = true;

				PlayerMessage_Phase = "End";
				
				break;
			}
			case "End":{
				Resources.UnloadUnusedAssets();

				PlayerMessage_Close_On = false;
				PlayerMessage_Phase = null;

				TurnMessageObjectType = null;
				
				SkillUseDeadMessage = "false";
				
				AI_Reset();


				// Turn 1 shows help 0 on stage 1 or help 10 on stage 2; turn 2 shows help 2; turn
				// 3 shows help 4. Each appears only while its `ViewHelpMessage` entry is "false"
				// and `UseHelpMessage` is 0.
				switch(StageTurnInt){
					case 1:{
						if (stageNumber == 1){
							if (StaticFunction.ViewHelpMessage[0] == "false" && StaticData.UseHelpMessage == 0){					
								StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
								StaticFunction.Draw_HelpMessage_On(0,false);
							}
						} else if (stageNumber == 2){								
							if (StaticFunction.ViewHelpMessage[10] == "false" && StaticData.UseHelpMessage == 0){					
								StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
								StaticFunction.Draw_HelpMessage_On(10,false);
							}
						}
						
						break;
					}
					case 2:{
						if (StaticFunction.ViewHelpMessage[2] == "false" && StaticData.UseHelpMessage == 0){					
							StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
							StaticFunction.Draw_HelpMessage_On(2,false);
						}
						
						break;
					}
					case 3:{
						
						if (StaticFunction.ViewHelpMessage[4] == "false" && StaticData.UseHelpMessage == 0){					
							StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
							StaticFunction.Draw_HelpMessage_On(4,false);
						}
						
						
						break;
					}
				}
		
				// Help 9 becomes eligible from turn 4 on stage 1, from turn 2 on stage 2, and on
				// any turn of a later stage. It is shown only if the inventory holds an ItemData
				// entry whose item column 15 is not "false".
				if ((stageNumber == 1 && StageTurnInt >=4) || (stageNumber == 2 && StageTurnInt >=2) || (stageNumber > 2)){
					if (StaticFunction.ViewHelpMessage[9] == "false" && StaticData.UseHelpMessage == 0){
						
						BombItemHelp = false;
						ReturnHero_i = 0;
						
						for (; ReturnHero_i<InventoryDataSheet.AllInventoryMax;ReturnHero_i++){
							if (InventoryDataSheet.Inventory[ReturnHero_i,1] == "ItemData" && InventoryDataSheet.ItemData[int.Parse(InventoryDataSheet.Inventory[ReturnHero_i,2]),15] != "false"){
								BombItemHelp = AnyoneOn;
							}
						}
						
						if (BombItemHelp == AnyoneOn){
							StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
							
							StaticFunction.Draw_HelpMessage_On(9,false);
						}
					}
				}
				
				Not_BombItem = false;
				
				
				break;
			}
		}
		
	}	

	#endregion
	
	#region  AI Go & AI Hero Dot Go

	#region HeroDot Item Bomb
		
		
		#region ItemBomb Hero Dot	

	#region Random_Character_Base Data
	/// <summary>
	/// Fills `BombTargetCharacter` with [side, index] rows for each character whose column 35 is
	/// "0", and counts the filled rows in `BombCount_Max`. "enemy" scans enemies only, "hero" and
	/// "friend" scan their own arrays, and "Ally" lists heroes first, then friends. Example: with
	/// heroes 0 and 2 and friend 1 matching, "Ally" gives hero/0, hero/2, friend/1 and a count of
	/// 3.
	/// </summary>
	public virtual void Random_Character_BaseData(string SearchType){
		
		BombCount_Max = 0;
		
		if (SearchType == "enemy"){
			BombTargetCharacter = new string[MaxEnemyCount,2];
			RCBD_i = 0;
			
			for (; RCBD_i <MaxEnemyCount;RCBD_i++){
				if (StageEnemyArray[RCBD_i,35] == "0"){
					BombTargetCharacter[BombCount_Max,0] = "enemy";
					BombTargetCharacter[BombCount_Max,1] = RCBD_i.ToString();
					
					BombCount_Max++;
				}
			}
		} else {
			// Sized for every hero and friend; rows beyond `BombCount_Max` stay null.
			BombTargetCharacter = new string[(MaxHeroCount+MaxFriendCount),2];		
			
			
			if (SearchType == "Ally" || SearchType == "hero"){
				RCBD_i = 0;
				
				for (; RCBD_i <MaxHeroCount;RCBD_i++){
					if (StageHeroArray[RCBD_i,35] == "0"){
						BombTargetCharacter[BombCount_Max,0] = "hero";
						BombTargetCharacter[BombCount_Max,1] = RCBD_i.ToString();
						
						
						BombCount_Max++;					
					}
				}
			}		
				
			
			if (SearchType == "Ally" || SearchType == "friend"){
				
				RCBD_i = 0;
				
				for (; RCBD_i <MaxFriendCount;RCBD_i++){				
					if (StageFriendArray[RCBD_i,35] == "0"){
						BombTargetCharacter[BombCount_Max,0] = "friend";
						BombTargetCharacter[BombCount_Max,1] = RCBD_i.ToString();
						
						BombCount_Max++;					
					}
				}
			}	
		}
	}
	#endregion
	
	#region Item Bomb
	/// <summary>
	/// In "Hero_Dot_Play" mode the flow runs Start → Random_TargetCharacterData →
	/// Random_TargetSerch → UseItemToTarget → Wait → Skill_Go!, then loops through "Auto_BombLoop"
	/// once per charge. Any other type skips the scan and the random pick and targets
	/// `Menual_Target_Type` and `Menual_Target_Int` directly.
	/// </summary>
	public virtual void Item_Bomb(string ItemBomb_Type, string Menual_Target_Type, int Menual_Target_Int){

		bool AnyoneOn;
		AnyoneOn = true;
		
		
		print(Itembomb_Phase);

		
		switch (Itembomb_Phase) {		
			case "Start":{
				
				if (ItemBomb_Type == "Hero_Dot_Play"){
					Now_Bumb_Item_On = false;
					
					Bumb_Item_Dummy = null;
					
					ItemP_i = 0;
					
					// Joins matching slot indexes with underscores; for example, slots 2 and 5
					// give "2_5", which is later split into `Bumb_Item_List`.
					for (;ItemP_i<InventoryDataSheet.AllInventoryMax;ItemP_i++){
						if (InventoryDataSheet.Inventory[ItemP_i,1] == "ItemData"){
							if (InventoryDataSheet.ItemData[int.Parse(InventoryDataSheet.Inventory[ItemP_i,2]),15] !="false"){
								Now_Bumb_Item_On = AnyoneOn;
								
								if (Bumb_Item_Dummy == null) {
									Bumb_Item_Dummy = ItemP_i.ToString();
								}else{
									Bumb_Item_Dummy = Bumb_Item_Dummy+"_"+ItemP_i.ToString();
								}
								
							}
						}
					}
					
					print(Bumb_Item_Dummy);

					if (Now_Bumb_Item_On == AnyoneOn){
						Bumb_Item_List = Bumb_Item_Dummy.Split("_"[0]);
						
						Bumb_Item_Count = new int[Bumb_Item_List.Length];
						
						ItemP_i = 0;
						for (;ItemP_i<Bumb_Item_List.Length;ItemP_i++){
							// Each listed slot's inventory column 3 is read as its remaining
							// charge count.
							Bumb_Item_Count[ItemP_i] = int.Parse(InventoryDataSheet.Inventory[int.Parse(Bumb_Item_List[ItemP_i]),3]);
						}
						
						Itembomb_Skip = false;
						
						Itembomb_Phase = "Random_TargetCharacterData";
					} else {					
						// With no such item, "End" sends the hero dot sequence to "Dot_Start"
						// instead of "Item_Bomb_Wait".
						Itembomb_Skip = AnyoneOn;						
						Itembomb_Phase = "End";
					}					
				} else {
					BombCount_i = 0;
					
					Now_Bumb_Item_On = AnyoneOn;
					
					// A one-row table, because "UseItemToTarget" always reads row 0.
					BombTargetCharacter = new string[1,2];
					BombTargetCharacter[0,0] = Menual_Target_Type;
					BombTargetCharacter[0,1] = Menual_Target_Int.ToString();
					
					Itembomb_Phase = "UseItemToTarget";	
				}
				
				break;
			}
			case "Random_TargetCharacterData":{
				Random_Character_BaseData("Ally");
				BombCount_i = 0;
				
				Itembomb_Phase = "Random_TargetSerch";	
				break;
			}
			case "Random_TargetSerch":{
				// The integer `Random.Range` excludes its upper bound, so the pick lies in
				// 0..`BombCount_Max`-1. The chosen row is copied into row 0, which is the row
				// "UseItemToTarget" reads.
				ItemP_i = Random.Range(0,BombCount_Max);
				
				BombTargetCharacter[0,0] = BombTargetCharacter[ItemP_i,0];
				BombTargetCharacter[0,1] = BombTargetCharacter[ItemP_i,1];
				
				GUI_Draw_LeftFace(BombTargetCharacter[0,0],int.Parse(BombTargetCharacter[0,1]),false);
				
				Itembomb_Phase = "UseItemToTarget";	
				break;
			}
			case "UseItemToTarget":{
				
				if (ItemBomb_Type == "Hero_Dot_Play"){
					// In auto mode the item id is column 2 of the slot at `BombCount_i`; that slot
					// stays current until its charges run out.
					SkillSelectCheckInt = int.Parse(InventoryDataSheet.Inventory[int.Parse(Bumb_Item_List[BombCount_i]),2]);
				}else {
					SkillSelectCheckInt = Empty_ItemNum;
				}
			
				if (ItemBomb_Type == "Hero_Dot_Play"){
					ClickHeroCheckInt = -1;
				}
				
				StaticData.CriticalEffect_On = null;
				
				Skill_Item_Select = "Item";
				
				OriginalItemUseFriend = "All";

				// Column 7 is the area size; scope tiles are drawn only when it is positive.
				CreatTargetTileScope = int.Parse(InventoryDataSheet.ItemData[SkillSelectCheckInt,7]);
				CreatTargetTileScopeOriginal = InventoryDataSheet.ItemData[SkillSelectCheckInt,7];
				
				TargetSelect = BombTargetCharacter[0,0];
				
				ClickTargetCheckInt = int.Parse(BombTargetCharacter[0,1]);
				
				// Any side other than "hero" is read from `StageFriendArray`; columns 36 and 37
				// hold the tile X and Y.
				if (BombTargetCharacter[0,0] == "hero"){
					TargetPositionX = int.Parse(StageHeroArray[ClickTargetCheckInt,36]);
					TargetPositionY = int.Parse(StageHeroArray[ClickTargetCheckInt,37]);					
				}else{
					TargetPositionX = int.Parse(StageFriendArray[ClickTargetCheckInt,36]);
					TargetPositionY = int.Parse(StageFriendArray[ClickTargetCheckInt,37]);
				}
				
				CameraCenter(TargetPositionX,TargetPositionY);
				SelectCursorCenter(TargetPositionX,TargetPositionY);						
				
				if (CreatTargetTileScope > 0){			
					CreatScopeTile(TargetPositionX,TargetPositionY,CreatTargetTileScope,CreatTargetTileScopeOriginal,false);
				} 
				
				Item_AutoBomb = AnyoneOn;
				
				
				GameFace_SkillMessage_SkillAttackType = InventoryDataSheet.ItemData[SkillSelectCheckInt,10];
									
				OffenseAttackType = 1;
				// HP and MP damage come from item columns 8 and 9. Life drain, counter, critical
				// and directional damage are all switched off for item use.
				OffenseHP_Damage = int.Parse(InventoryDataSheet.ItemData[SkillSelectCheckInt,8]);
				OffenseMP_Damage = int.Parse(InventoryDataSheet.ItemData[SkillSelectCheckInt,9]);
				
				Bloodsucking = 0;
				Counter_On = "false";
				UseCriticalOn = "false";
				
				OffenseDamageType = InventoryDataSheet.ItemData[SkillSelectCheckInt,13];
				
				OffenseDirectionDamageOn = false;
				OffenseDirectionDamage = 0;


				// "Wait" holds for one second after the effect starts before handing over to the
				// skill flow.
				Bomb_Wait = Time.time + 1;
				
				
				Condition_ANI_Effect(InventoryDataSheet.ItemData[SkillSelectCheckInt,0], TargetPositionX, TargetPositionY);
				
				// Column 18 holds a sound id, and "false" means no sound.
				if (InventoryDataSheet.ItemData[SkillSelectCheckInt,18] != "false"){
					StaticFunction.ButtonClickSound(int.Parse(InventoryDataSheet.ItemData[SkillSelectCheckInt,18]));
				}				
				
				Itembomb_Phase = "Wait";
				break;
			}
			case "Wait":{
				if (Bomb_Wait < Time.time){
					Itembomb_Phase = "Skill_Go!";
				}
				
				break;
			}
			case "Skill_Go!":{
		
				// Clearing the phase makes later calls idle while the skill flow runs from its own
				// "Start" phase.
				Itembomb_Phase = null;
				
				SkillUsePlay_Phase = "Start";

				GUI__SkillUseOkButton_On = true;
				break;
			}

			case "Auto_BombLoop":{
				
				if (ItemBomb_Type == "Hero_Dot_Play"){
					
					// Each pass uses one charge of the current slot. For example, charges [2,1]
					// hit two random targets with slot 0, then one with slot 1, then move the hero
					// dot to "Item_Bomb_Wait". At zero charges, a column 16 value other than
					// "false" replaces the slot's item id and marks it "new".
					Bumb_Item_Count[BombCount_i] = Bumb_Item_Count[BombCount_i]-1;
					
					print(Bumb_Item_Count[BombCount_i]);

					if (Bumb_Item_Count[BombCount_i] == 0){
						
						if (InventoryDataSheet.ItemData[SkillSelectCheckInt,16] != "false"){
							InventoryDataSheet.Inventory[int.Parse(Bumb_Item_List[BombCount_i]),2]= InventoryDataSheet.ItemData[SkillSelectCheckInt,16];
							InventoryDataSheet.Inventory[int.Parse(Bumb_Item_List[BombCount_i]),5] = "new";
						}
						
						BombCount_i++;
					}
						
					if (BombCount_i <Bumb_Item_List.Length){
						Itembomb_Phase = "Random_TargetSerch";
					}else {					
						
						Itembomb_Phase = null;
						Hero_Dot_Phase = "Item_Bomb_Wait";
					}
				}else{
					
					// In the manual path, the item named in column 16 of `Empty_ItemNum` is
					// inserted, and input, the camera and the click state are restored.
					StaticFunction.ItemInsertOk( InventoryDataSheet.ItemData[Empty_ItemNum,16]+"_null","ItemData",Empty_Message_UI.Item_CalCount,0,-1,false,AnyoneOn);
										
					Itembomb_Phase = null;
					Empty_ItemBomb_On = false;
					
					StaticDataSheet.CameraTouch = AnyoneOn;
					StaticDataSheet.Insert_Touch_Ok = AnyoneOn;

					FirstClik = "true";
					
					StaticDataSheet.Animation_Effect_ing = false;
				}				
				break;
			}
			case "End":{				
				// "End" acts only in "Hero_Dot_Play" mode; for other types the phase stays "End".
				if (ItemBomb_Type == "Hero_Dot_Play"){
					
					if (Itembomb_Skip == AnyoneOn){
						Itembomb_Phase = null;				
						Hero_Dot_Phase = "Dot_Start";
					}else{
						Itembomb_Phase = null;				
						Hero_Dot_Phase = "Item_Bomb_Wait";
					}
				}
					
				break;
			}
		}
	}


	#endregion		
		#endregion
		
		#region Hero_Dot_Play		
			#region Hero_Skill
	/// <summary>
	/// Has an empty body, so calling it has no effect.
	/// </summary>
	public virtual void Hero_Skill_End(){
		
	}
			#endregion
		#endregion
		
	#endregion
	#endregion
}
