/*
 * Shows floating combat feedback and condition icons in a Unity scene, and sets a static flag that
 * blocks skills when equipment doesn't match. Stage_Skill_Black_Cal reads the active scene, the
 * character type and the backed-up equipment slots, compares them with rows of the stage tables,
 * and writes Stage_Skill_Block. The condition methods load a prefab from Resources, place it at
 * the given X and Y, and assign its textures. ScoreEffect draws a whole-word banner for four fixed
 * strings. For any other string it splits the text into characters, centres them on X and maps
 * each one to a cell of a 16-by-8 glyph atlas. All methods keep their spawned object and loop
 * counters in class fields, so each field holds only the values from the last call.
 */
using System;
using UnityEngine;
using Random=UnityEngine.Random;
using UnityEngine.SceneManagement;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Static, so every field it writes or reads here (Stage_Skill_Block, StageFriendArray,
	/// StageHeroArray, Hero_NotAction_Part) must be static too. The method returns nothing and
	/// leaves its result only in Stage_Skill_Block.
	/// </summary>
	public static void Stage_Skill_Black_Cal(){
		// In any scene not named exactly "Stage" the method does nothing, and Stage_Skill_Block
		// keeps whatever value it had before.
		if(SceneManager.GetActiveScene().name == "Stage"){
			// For "friend" the skill is unblocked only when the backed-up accessory equals column
			// 63 of that friend's row, looked up by State_Character_Num. No other equipment slot
			// is checked.
			if(State_Script.State_Character_Type == "friend"){ // 메인화면에서 꾸민 장비를 픽한값
				 if(State_Script.Bakup_Equip_Accessory==StageFriendArray[State_Script.State_Character_Num,63]){//장식
					Stage_Skill_Block = false;
				}else{
					Stage_Skill_Block = true;
				}
			}else{
				// For "hero" all three of headgear, armor and accessory must match columns 26, 27
				// and 28 of the hero's row. The weapon part of the test below must also pass.
				if(State_Script.State_Character_Type == "hero"){
					// The weapon test accepts columns 24 and 25 in either hand order. For example,
					// L equal to column 25 and R equal to column 24 passes just as well as the
					// straight order. A Hero_NotAction_Part entry of "Weapon" skips the weapon
					// comparison entirely, but it never skips the three armour checks.
					if(State_Script.Bakup_Equip_Headgear==StageHeroArray[State_Script.State_Character_Num,26]//훈련복
						&&State_Script.Bakup_Equip_Armor==StageHeroArray[State_Script.State_Character_Num,27]//정장
						&&State_Script.Bakup_Equip_Accessory==StageHeroArray[State_Script.State_Character_Num,28]//경장
						&&((State_Script.Bakup_Equip_L_Weapon==StageHeroArray[State_Script.State_Character_Num,24]//왼손무기-목검
						&&State_Script.Bakup_Equip_R_Weapon==StageHeroArray[State_Script.State_Character_Num,25])//오른손무기-목검
						||(State_Script.Bakup_Equip_L_Weapon==StageHeroArray[State_Script.State_Character_Num,25]//왼손무기-목검
						&&State_Script.Bakup_Equip_R_Weapon==StageHeroArray[State_Script.State_Character_Num,24]//오른손무기-목검
						)||Hero_NotAction_Part[State_Script.State_Character_Num]=="Weapon")){//해당 캐릭터의 무기어빌리티가 무기가 아니면 -->해제
						Stage_Skill_Block = false;
					}else{
						Stage_Skill_Block = true;
					}
				}else{
					// Any character type other than "friend" or "hero" always clears the block.
					Stage_Skill_Block = false;
				}
			}
		}
	}

	/// <summary>
	/// Spawns two Condition_Icon quads at the same X and Y, facing back with a -180 Y rotation. The
	/// first sits 0.1 nearer on Z and carries a fixed attack-type texture. The second carries the
	/// icon named by the integer, so 7 loads "Icon_7". Only the second object stays in
	/// ConditionObject, and the first is not referenced again here.
	/// </summary>
	public virtual void ConditionEffect(int CD_EffectIconInt, float CD_NumberPositionX, float CD_NumberPositionY){ // 상태이상
		ConditionObject = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/Effect/Condition_Icon",typeof(GameObject)), new Vector3(CD_NumberPositionX,CD_NumberPositionY,StaticData.EffectNumberDepth-0.1f), Quaternion.Euler(0,-180,0));
		this.ConditionObject.transform.GetComponent<Renderer>().material.mainTexture = ((Texture2D)Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_26",typeof(Texture2D)));	
		ConditionObject = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/Effect/Condition_Icon",typeof(GameObject)), new Vector3(CD_NumberPositionX,CD_NumberPositionY,StaticData.EffectNumberDepth), Quaternion.Euler(0,-180,0));
		this.ConditionObject.transform.GetComponent<Renderer>().material.mainTexture = ((Texture2D)Resources.Load("Texture/B4_UI_Ico/Icon_"+CD_EffectIconInt.ToString(),typeof(Texture2D)));	
	}

	/// <summary>
	/// Works like ConditionEffect, but uses the In_Condition_Icon prefab, raises both quads by 1 on
	/// Y, and takes the icon name as a string. Both quads land at the same raised point, split only
	/// by the 0.1 Z step.
	/// </summary>
	public virtual void Condition_In_Effect(String CDIn_EffectIcon, float CDIn_NumberPositionX, float CDIn_NumberPositionY){ // 상태이상
		ConditionObject = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/Effect/In_Condition_Icon",typeof(GameObject)), new Vector3(CDIn_NumberPositionX,CDIn_NumberPositionY+1,StaticData.EffectNumberDepth-0.1f), Quaternion.Euler(0,-180,0));
		this.ConditionObject.transform.GetComponent<Renderer>().material.mainTexture = ((Texture2D)Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_25",typeof(Texture2D)));	
		ConditionObject = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/Effect/In_Condition_Icon",typeof(GameObject)), new Vector3(CDIn_NumberPositionX,CDIn_NumberPositionY+1,StaticData.EffectNumberDepth), Quaternion.Euler(0,-180,0));
		this.ConditionObject.transform.GetComponent<Renderer>().material.mainTexture = ((Texture2D)Resources.Load("Texture/B4_UI_Ico/Icon_"+CDIn_EffectIcon,typeof(Texture2D)));	
	}

	/// <summary>
	/// Spawns a single object instead of a pair. The root renderer gets the Bomb_Ani texture and
	/// the first child's renderer gets the icon. The prefab therefore needs a child at index 0, or
	/// GetChild fails.
	/// </summary>
	public virtual void Condition_ANI_Effect(String CDANI_EffectIcon, float CDANI_NumberPositionX, float CDANI_NumberPositionY){ // 아벨 공격
		ConditionObject = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/Effect/ANI_Condition_Icon",typeof(GameObject)), new Vector3(CDANI_NumberPositionX,CDANI_NumberPositionY,StaticData.EffectNumberDepth), Quaternion.Euler(0,-180,0));
		this.ConditionObject.transform.GetComponent<Renderer>().material.mainTexture = ((Texture2D)Resources.Load("Texture/B5_State_Inventory/Bomb_Ani",typeof(Texture2D)));	
		this.ConditionObject.transform.GetChild(0).GetComponent<Renderer>().material.mainTexture = ((Texture2D)Resources.Load("Texture/B4_UI_Ico/Icon_"+CDANI_EffectIcon,typeof(Texture2D)));	//자식의 컴포넌트에 머테리얼
	}

	/// <summary>
	/// Same structure as Condition_ANI_Effect, with the Dot prefab and the Dot_Ani texture on the
	/// root. The named icon goes on child 0.
	/// </summary>
	public virtual void Condition_Dot_Effect(String CDDOT_EffectIcon, float CDDOT_NumberPositionX, float CDDOT_NumberPositionY){ // 도트
		ConditionObject = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/Effect/Dot_Condition_Icon",typeof(GameObject)), new Vector3(CDDOT_NumberPositionX,CDDOT_NumberPositionY,StaticData.EffectNumberDepth), Quaternion.Euler(0,-180,0));
		this.ConditionObject.transform.GetComponent<Renderer>().material.mainTexture = ((Texture2D)Resources.Load("Texture/B5_State_Inventory/Dot_Ani",typeof(Texture2D)));	
		this.ConditionObject.transform.GetChild(0).GetComponent<Renderer>().material.mainTexture = ((Texture2D)Resources.Load("Texture/B4_UI_Ico/Icon_"+CDDOT_EffectIcon,typeof(Texture2D)));	//자식의 컴포넌트에 머테리얼
	}

	//국내용
	public virtual void ScoreEffect(String EffectColor, String EffectString, float NumberPositionX, float NumberPositionY){
		// Texture_Break is set to true when one of the four whole-word banners is drawn. Every
		// other string leaves it false and falls through to the per-character path below.
		Texture_Break = false;
		// The match is exact and case-sensitive. So "Miss!" or "MISS" are not banners and get
		// spelled out glyph by glyph.
		switch(EffectString){
				 case "Counter!":
					 ScoreEffectObject = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/Effect/Effect_Text",typeof(GameObject)), new Vector3(NumberPositionX,NumberPositionY,StaticData.EffectNumberDepth), Quaternion.Euler(0,-180,0));
					 // The banner is stretched 3.5 times on X so that a wide strip of the sheet is
					 // not squeezed onto a square quad.
					 ScoreEffectObject.transform.localScale=new Vector3(3.5f,1,1);
					this.ScoreEffectObject.transform.GetComponent<Renderer>().material.mainTexture = ((Texture2D)Resources.Load("Texture/F2_NumberEffect/1_Red_Text_"+StaticData.Language[StaticDataSheet.LanguageInt],typeof(Texture2D)));	
					// A scale of (0.5, 0.125) shows half the sheet's width and one eighth of its
					// height. The offset then picks which strip is shown: Counter uses (0.5,
					// 0.125), MISS and EVADE use (0, 0.125), and Immunity uses (0, 0).
					this.ScoreEffectObject.transform.GetComponent<Renderer>().material.mainTextureScale = new Vector2(0.5f, 0.125f);
					this.ScoreEffectObject.transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.5f, 0.125f);
					 Texture_Break = true;
					 break;
				 case "MISS!":
					 ScoreEffectObject = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/Effect/Effect_Text",typeof(GameObject)), new Vector3(NumberPositionX,NumberPositionY,StaticData.EffectNumberDepth), Quaternion.Euler(0,-180,0));
					 ScoreEffectObject.transform.localScale=new Vector3(3.5f,1,1);
					// The sheet path ends in the entry of StaticData.Language chosen by
					// LanguageInt, so the banner wording comes from a per-language texture.
					this.ScoreEffectObject.transform.GetComponent<Renderer>().material.mainTexture = ((Texture2D)Resources.Load("Texture/F2_NumberEffect/1_Red_Text_"+StaticData.Language[StaticDataSheet.LanguageInt],typeof(Texture2D)));	
					this.ScoreEffectObject.transform.GetComponent<Renderer>().material.mainTextureScale = new Vector2(0.5f, 0.125f);
					this.ScoreEffectObject.transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0f, 0.125f);
					 Texture_Break = true;
					 break;
				 case "EVADE!":
					 ScoreEffectObject = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/Effect/Effect_Text",typeof(GameObject)), new Vector3(NumberPositionX,NumberPositionY,StaticData.EffectNumberDepth), Quaternion.Euler(0,-180,0));
					 ScoreEffectObject.transform.localScale=new Vector3(3.5f,1,1);
					// EVADE uses the same strip as MISS, but on the blue sheet instead of the red
					// one.
					this.ScoreEffectObject.transform.GetComponent<Renderer>().material.mainTexture = ((Texture2D)Resources.Load("Texture/F2_NumberEffect/0_Blue_Text_"+StaticData.Language[StaticDataSheet.LanguageInt],typeof(Texture2D)));	
					this.ScoreEffectObject.transform.GetComponent<Renderer>().material.mainTextureScale = new Vector2(0.5f, 0.125f);
					this.ScoreEffectObject.transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0f, 0.125f);
					 Texture_Break = true;
					 break;
				 case "Immunity!":
					 ScoreEffectObject = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/Effect/Effect_Text",typeof(GameObject)), new Vector3(NumberPositionX,NumberPositionY,StaticData.EffectNumberDepth), Quaternion.Euler(0,-180,0));
					 ScoreEffectObject.transform.localScale=new Vector3(3.5f,1,1);
					this.ScoreEffectObject.transform.GetComponent<Renderer>().material.mainTexture = ((Texture2D)Resources.Load("Texture/F2_NumberEffect/1_Red_Text_"+StaticData.Language[StaticDataSheet.LanguageInt],typeof(Texture2D)));	
					this.ScoreEffectObject.transform.GetComponent<Renderer>().material.mainTextureScale = new Vector2(0.5f, 0.125f);
					this.ScoreEffectObject.transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0f, 0f);
					 Texture_Break = true;
					 break;
				 // Strings that are not banners, such as damage numbers, break out here with
				 // Texture_Break still false.
				 default:
					 break;
			}
		// These shared fields are cleared on every call, so nothing from the previous effect
		// carries into the glyph layout.
		Text_Texture_Color_Path=null;
		ScoreEffect_Count = 0;
		EffectCountString	 = null;
		Effect_Text_Search_X = 0;
		Effect_Text_Search_Y = 0;
		if(Texture_Break==false){
			////////  숫자 이펙트 구현
			EffectCountString = new String[EffectString.Length];
			EffectPositionArrayX = new float[EffectString.Length];
			for(ScoreEffect_Count=0;ScoreEffect_Count<EffectString.Length;ScoreEffect_Count++){
				 EffectCountString[ScoreEffect_Count]=EffectString.Substring(ScoreEffect_Count,1);//효과 숫자 쪼개죠~
			}
			EffectStringCount = null;
			EffectStringCountFloat = 0;
			// The length goes through a string and back to a float, which gives the same value as
			// the length itself, and it is then divided by 4.
			EffectStringCount = EffectString.Length.ToString();// 빛글씨 개수 확인인
				EffectStringCountFloat = System.Single.Parse(EffectStringCount) / 4;
				
			// Glyphs are 0.5 apart, so length/4 is half the total width, and +0.25 moves to the
			// centre of the first glyph. For "123", length/4 is 0.75, so the first glyph sits at
			// X-0.5. The next two sit at X and X+0.5, centring the text on X.
			EffectPositionArrayX[0]= NumberPositionX - EffectStringCountFloat+0.25f;
			for(ScoreEffect_Count=1;ScoreEffect_Count<EffectString.Length;ScoreEffect_Count++){
				EffectPositionArrayX[ScoreEffect_Count]=EffectPositionArrayX[ScoreEffect_Count-1]+0.5f;
			}
			// The colour only picks the atlas sheet, not the glyph cell. Any colour not listed
			// leaves Text_Texture_Color_Path at the null set above.
			switch(EffectColor){
				case "Blue":
					// Only the Blue and Red sheets carry a language suffix, and the other four are
					// shared by every language.
					Text_Texture_Color_Path ="Texture/F2_NumberEffect/0_Blue_Text_"+StaticData.Language[StaticDataSheet.LanguageInt];
					break;
				case "Red":
					Text_Texture_Color_Path ="Texture/F2_NumberEffect/1_Red_Text_"+StaticData.Language[StaticDataSheet.LanguageInt];
					break;
				case "White":
					Text_Texture_Color_Path ="Texture/F2_NumberEffect/2_Yellow_Text";
					break;
				case "Yellow":
					Text_Texture_Color_Path ="Texture/F2_NumberEffect/3_White_Text";
					break;
				case "Purple":
					Text_Texture_Color_Path ="Texture/F2_NumberEffect/4_Purple_Text";
					break;
				case "Green":
					Text_Texture_Color_Path ="Texture/F2_NumberEffect/5_Green_Text";
					break;

			}
			for(ScoreEffect_Count=0;ScoreEffect_Count<EffectString.Length;ScoreEffect_Count++){
				// The atlas has 16 columns (0.0625 wide) and 8 rows (0.125 high), and an offset Y
				// of 0.875 is the top row. Cells run 0-9, A-Z, a-z, then symbols, 16 to a row. For
				// example, "A" is index 10, so X = 10 × 0.0625 = 0.625. "m" is index 48, giving
				// row 3, so X = 0 and Y = 0.875 − 3 × 0.125 = 0.5. A character with no case keeps
				// the previous glyph's offsets. If it is the first character, it gets (0, 0).
				switch(EffectCountString[ScoreEffect_Count]){
				case "0":
					Effect_Text_Search_X = 0f;
					Effect_Text_Search_Y = 0.875f;
					break;
				case "1":
					Effect_Text_Search_X = 0.0625f;
					Effect_Text_Search_Y = 0.875f;
					break;
				case "2":
					Effect_Text_Search_X = 0.125f;
					Effect_Text_Search_Y = 0.875f;
					break;
				case "3":
					Effect_Text_Search_X = 0.1875f;
					Effect_Text_Search_Y = 0.875f;
					break;
				case "4":
					Effect_Text_Search_X = 0.25f;
					Effect_Text_Search_Y = 0.875f;
					break;
				case "5":
					Effect_Text_Search_X = 0.3125f;
					Effect_Text_Search_Y = 0.875f;
					break;
				case "6":
					Effect_Text_Search_X = 0.375f;
					Effect_Text_Search_Y = 0.875f;
					break;
				case "7":
					Effect_Text_Search_X = 0.4375f;
					Effect_Text_Search_Y = 0.875f;
					break;
				case "8":
					Effect_Text_Search_X = 0.5f;
					Effect_Text_Search_Y = 0.875f;
					break;
				case "9":
					Effect_Text_Search_X = 0.5625f;
					Effect_Text_Search_Y = 0.875f;
					break;
				case "A":
					Effect_Text_Search_X = 0.625f;
					Effect_Text_Search_Y = 0.875f;
					break;
				case "B":
					Effect_Text_Search_X = 0.6875f;
					Effect_Text_Search_Y = 0.875f;
					break;
				case "C":
					Effect_Text_Search_X = 0.75f;
					Effect_Text_Search_Y = 0.875f;
					break;
				case "D":
					Effect_Text_Search_X = 0.8125f;
					Effect_Text_Search_Y = 0.875f;
					break;
				case "E":
					Effect_Text_Search_X = 0.875f;
					Effect_Text_Search_Y = 0.875f;
					break;
				case "F":
					Effect_Text_Search_X = 0.9375f;
					Effect_Text_Search_Y = 0.875f;
					break;
				case "G":
					Effect_Text_Search_X = 0f;
					Effect_Text_Search_Y = 0.75f;
					break;
				case "H":
					Effect_Text_Search_X = 0.0625f;
					Effect_Text_Search_Y = 0.75f;
					break;
				case "I":
					Effect_Text_Search_X = 0.125f;
					Effect_Text_Search_Y = 0.75f;
					break;
				case "J":
					Effect_Text_Search_X = 0.1875f;
					Effect_Text_Search_Y = 0.75f;
					break;
				case "K":
					Effect_Text_Search_X = 0.25f;
					Effect_Text_Search_Y = 0.75f;
					break;
				case "L":
					Effect_Text_Search_X = 0.3125f;
					Effect_Text_Search_Y = 0.75f;
					break;
				case "M":
					Effect_Text_Search_X = 0.375f;
					Effect_Text_Search_Y = 0.75f;
					break;
				case "N":
					Effect_Text_Search_X = 0.4375f;
					Effect_Text_Search_Y = 0.75f;
					break;
				case "O":
					Effect_Text_Search_X = 0.5f;
					Effect_Text_Search_Y = 0.75f;
					break;
				case "P":
					Effect_Text_Search_X = 0.5625f;
					Effect_Text_Search_Y = 0.75f;
					break;
				case "Q":
					Effect_Text_Search_X = 0.625f;
					Effect_Text_Search_Y = 0.75f;
					break;
				case "R":
					Effect_Text_Search_X = 0.6875f;
					Effect_Text_Search_Y = 0.75f;
					break;
				case "S":
					Effect_Text_Search_X = 0.75f;
					Effect_Text_Search_Y = 0.75f;
					break;
				case "T":
					Effect_Text_Search_X = 0.8125f;
					Effect_Text_Search_Y = 0.75f;
					break;
				case "U":
					Effect_Text_Search_X = 0.875f;
					Effect_Text_Search_Y = 0.75f;
					break;
				case "V":
					Effect_Text_Search_X = 0.9375f;
					Effect_Text_Search_Y = 0.75f;
					break;
				case "W":
					Effect_Text_Search_X = 0f;
					Effect_Text_Search_Y = 0.625f;
					break;
				case "X":
					Effect_Text_Search_X = 0.0625f;
					Effect_Text_Search_Y = 0.625f;
					break;
				case "Y":
					Effect_Text_Search_X = 0.125f;
					Effect_Text_Search_Y = 0.625f;
					break;
				case "Z":
					Effect_Text_Search_X = 0.1875f;
					Effect_Text_Search_Y = 0.625f;
					break;
				case "a":
					Effect_Text_Search_X = 0.25f;
					Effect_Text_Search_Y = 0.625f;
					break;
				case "b":
					Effect_Text_Search_X = 0.3125f;
					Effect_Text_Search_Y = 0.625f;
					break;
				case "c":
					Effect_Text_Search_X = 0.375f;
					Effect_Text_Search_Y = 0.625f;
					break;
				case "d":
					Effect_Text_Search_X = 0.4375f;
					Effect_Text_Search_Y = 0.625f;
					break;
				case "e":
					Effect_Text_Search_X = 0.5f;
					Effect_Text_Search_Y = 0.625f;
					break;
				case "f":
					Effect_Text_Search_X = 0.5625f;
					Effect_Text_Search_Y = 0.625f;
					break;
				case "g":
					Effect_Text_Search_X = 0.625f;
					Effect_Text_Search_Y = 0.625f;
					break;
				case "h":
					Effect_Text_Search_X = 0.6875f;
					Effect_Text_Search_Y = 0.625f;
					break;
				case "i":
					Effect_Text_Search_X = 0.75f;
					Effect_Text_Search_Y = 0.625f;
					break;
				case "j":
					Effect_Text_Search_X = 0.8125f;
					Effect_Text_Search_Y = 0.625f;
					break;
				case "k":
					Effect_Text_Search_X = 0.875f;
					Effect_Text_Search_Y = 0.625f;
					break;
				case "l":
					Effect_Text_Search_X = 0.9375f;
					Effect_Text_Search_Y = 0.625f;
					break;
				case "m":
					Effect_Text_Search_X = 0f;
					Effect_Text_Search_Y = 0.5f;
					break;
				case "n":
					Effect_Text_Search_X = 0.0625f;
					Effect_Text_Search_Y = 0.5f;
					break;
				case "o":
					Effect_Text_Search_X = 0.125f;
					Effect_Text_Search_Y = 0.5f;
					break;
				case "p":
					Effect_Text_Search_X = 0.1875f;
					Effect_Text_Search_Y = 0.5f;
					break;
				case "q":
					Effect_Text_Search_X = 0.25f;
					Effect_Text_Search_Y = 0.5f;
					break;
				case "r":
					Effect_Text_Search_X = 0.3125f;
					Effect_Text_Search_Y = 0.5f;
					break;
				case "s":
					Effect_Text_Search_X = 0.375f;
					Effect_Text_Search_Y = 0.5f;
					break;
				case "t":
					Effect_Text_Search_X = 0.4375f;
					Effect_Text_Search_Y = 0.5f;
					break;
				case "u":
					Effect_Text_Search_X = 0.5f;
					Effect_Text_Search_Y = 0.5f;
					break;
				case "v":
					Effect_Text_Search_X = 0.5625f;
					Effect_Text_Search_Y = 0.5f;
					break;
				case "w":
					Effect_Text_Search_X = 0.625f;
					Effect_Text_Search_Y = 0.5f;
					break;
				case "x":
					Effect_Text_Search_X = 0.6875f;
					Effect_Text_Search_Y = 0.5f;
					break;
				case "y":
					Effect_Text_Search_X = 0.75f;
					Effect_Text_Search_Y = 0.5f;
					break;
				case "z":
					Effect_Text_Search_X = 0.8125f;
					Effect_Text_Search_Y = 0.5f;
					break;
				case "+":
					Effect_Text_Search_X = 0.875f;
					Effect_Text_Search_Y = 0.5f;
					break;
				case "-":
					Effect_Text_Search_X = 0.9375f;
					Effect_Text_Search_Y = 0.5f;
					break;
				case "$":
					Effect_Text_Search_X = 0f;
					Effect_Text_Search_Y = 0.375f;
					break;
				case ".":
					Effect_Text_Search_X = 0.0625f;
					Effect_Text_Search_Y = 0.375f;
					break;
				case ",":
					Effect_Text_Search_X = 0.125f;
					Effect_Text_Search_Y = 0.375f;
					break;
				case "=":
					Effect_Text_Search_X = 0.1875f;
					Effect_Text_Search_Y = 0.375f;
					break;
				case "*":
					Effect_Text_Search_X = 0.25f;
					Effect_Text_Search_Y = 0.375f;
					break;
				case "/":
					Effect_Text_Search_X = 0.3125f;
					Effect_Text_Search_Y = 0.375f;
					break;
				case "§":
					Effect_Text_Search_X = 0.375f;
					Effect_Text_Search_Y = 0.375f;
					break;
				case "!":
					Effect_Text_Search_X = 0.4375f;
					Effect_Text_Search_Y = 0.375f;
					break;
				case "?":
					Effect_Text_Search_X = 0.5f;
					Effect_Text_Search_Y = 0.375f;
					break;
				case "&":
					Effect_Text_Search_X = 0.5625f;
					Effect_Text_Search_Y = 0.375f;
					break;
				case "^":
					Effect_Text_Search_X = 0.625f;
					Effect_Text_Search_Y = 0.375f;
					break;
				case ";":
					Effect_Text_Search_X = 0.6875f;
					Effect_Text_Search_Y = 0.375f;
					break;
				case ":":
					Effect_Text_Search_X = 0.75f;
					Effect_Text_Search_Y = 0.375f;
					break;
				case "#":
					Effect_Text_Search_X = 0.8125f;
					Effect_Text_Search_Y = 0.375f;
					break;
				case "@":
					Effect_Text_Search_X = 0.875f;
					Effect_Text_Search_Y = 0.375f;
					break;
				case "<":
					Effect_Text_Search_X = 0.9375f;
					Effect_Text_Search_Y = 0.375f;
					break;
				case ">":
					Effect_Text_Search_X = 0f;
					Effect_Text_Search_Y = 0.25f;
					break;
				case "(":
					Effect_Text_Search_X = 0.0625f;
					Effect_Text_Search_Y = 0.25f;
					break;
				case ")":
					Effect_Text_Search_X = 0.125f;
					Effect_Text_Search_Y = 0.25f;
					break;
				case "[":
					Effect_Text_Search_X = 0.1875f;
					Effect_Text_Search_Y = 0.25f;
					break;
				case "]":
					Effect_Text_Search_X = 0.25f;
					Effect_Text_Search_Y = 0.25f;
					break;
				case "{":
					Effect_Text_Search_X = 0.3125f;
					Effect_Text_Search_Y = 0.25f;
					break;
				case "}":
					Effect_Text_Search_X = 0.375f;
					Effect_Text_Search_Y = 0.25f;
					break;
				// The space is the last mapped cell, in column 7 of the sixth row from the top.
				// The rest of that row and the rows below it are never addressed.
				case " ":
					Effect_Text_Search_X = 0.4375f;
					Effect_Text_Search_Y = 0.25f;
					break;												
				}
				// One Effect_Text quad is spawned per character, at its precomputed X. Unlike the
				// banners, its scale is left as the prefab's own, and ScoreEffectObject ends up
				// holding only the last glyph.
				ScoreEffectObject = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/Effect/Effect_Text",typeof(GameObject)), new Vector3(EffectPositionArrayX[ScoreEffect_Count],NumberPositionY,StaticData.EffectNumberDepth), Quaternion.Euler(0,-180,0));
				// The texture comes from the colour sheet chosen above. The offset then selects
				// the glyph cell, and a scale of (0.0625, 0.125) crops the quad to exactly that
				// one cell.
				this.ScoreEffectObject.transform.GetComponent<Renderer>().material.mainTexture = ((Texture2D)Resources.Load(Text_Texture_Color_Path,typeof(Texture2D)));	
				(ScoreEffectObject).GetComponent<Renderer>().material.mainTextureOffset = new Vector2(Effect_Text_Search_X,Effect_Text_Search_Y);
				(ScoreEffectObject).GetComponent<Renderer>().material.mainTextureScale = new Vector2(0.0625f,0.125f);
			}
		}
		
		
	}
}
