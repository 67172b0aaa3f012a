/*
 * Runs the start-up of a scene as a three-phase enumerator driven by `_state`. The first call
 * resets shared static flags, spawns the scene camera, rebuilds the per-hero stage arrays and then
 * waits on the SceneDataLoad coroutine. The second phase scans SceneArray to size its buffers and
 * read the map size from row 0. When no save is being loaded, this phase starts the script at row
 * 1. When a save is being loaded, it waits on SceneGameLoadFile, and a third phase then replays
 * every row before NowSceneData to rebuild touch objects, characters, events, loop flags and
 * music. Both endings enable PlayEvent and MainScriptOn and mark the enumerator finished.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Boo.Lang;

public partial class Game_SceneManager : MonoBehaviour
{
internal sealed partial class StartGenerator : Boo.Lang.GenericGenerator<UnityEngine.Coroutine>
{
internal sealed partial class StartEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.Coroutine>, System.Collections.IEnumerator
{
public override  bool MoveNext() {
// State 1 is the finished state, so any later MoveNext call returns false without running
// anything.
if (_state == 1) return false;
// Any state other than the two resume states, including the initial one, runs the first phase.
if (_state != 2 && _state != 3)
{
// These fields are static, so they keep the previous scene's values across a scene load; each must
// be reset here before the new scene's data is read.
GameManager.NowStateOn = false;
Inventory_UI.Static_Inventory_UI.SetActive(false);
Inventory_UI.Inventory_On = false;
Inventory_UI.Inven_Cursor("null",-1,-1);
Game_SceneManager.Select_Hero = 0;
Game_SceneManager.SceneNextPlay = false;
StaticFunction.Scene_Talk_ObjectClose();
this.self.SceneImageCount = 0;
this.self.FullImage_Action_alpha_Fade = 0;
Game_SceneManager.Action_Image_On = false;
Game_SceneManager.StartFadeIn = false;
Game_SceneManager.StartFadeOut = false;
Game_SceneManager.alpha_FadeOut = 0;
Game_SceneManager.alpha_FadeIn = 0;
Game_SceneManager.Sprite_IllustOn = false;
Game_SceneManager.ScrollImageOn = false;
Game_SceneManager.S_MessageButton_Click = false;
Game_SceneManager.S_MessageButton_String = null;
Game_SceneManager.MessageOn = false;
Game_SceneManager.Skip_NextStage = null;
// The active scene's name is passed on unchanged first, then stripped of "_Scene" for
// SkipNextStage; for example, "Stage1_Scene" becomes "Stage1".
this.self.Skip_NextStageDummy = SceneManager.GetActiveScene().name;
StaticSystemFunction.Kali_Cape_Cal(0,this.self.Skip_NextStageDummy);
this.self.Skip_NextStageDummy = this.self.Skip_NextStageDummy.Replace("_Scene",string.Empty);
this.self.SkipNextStage(this.self.Skip_NextStageDummy);
// Resources.Load returns null when the asset is missing, so the cast then leaves ScrollFade_mat
// null.
this.self.ScrollFade_mat = (UnityEngine.Material)UnityEngine.Resources.Load("Gui_Skin/G_0",typeof(UnityEngine.Material));
Game_SceneManager.StartFadeOut = false;
StaticDataSheet.Animation_Effect_ing = false;
StaticData.X_Scroll = null;
StaticData.Y_Scroll = null;
UnityEngine.Random.Range(0,StaticData.LoadingHelpStringArray.Length);
Game_SceneManager.S_Village_Menu_Now = null;
StaticFunction.UI_MessageBox = false;
StaticSystemFunction.StaticFunction_UI_MessageBox = false;
Game_SceneManager.EventSmithMenu_OnBackup = null;
StaticData.CriticalEffect_On = null;
StaticFunction.ItemInsertErrorMessage_Start = false;
Game_SceneManager.S_NextScene_Switch_On = false;
StaticData.EventVillageMenu_On = "false";
((CameraTouch)UnityEngine.Camera.main.GetComponent(typeof(CameraTouch))).enabled = false;
StaticSystemFunction.HeroEquipShop = true;
StaticData.BGSSoundObject_Path = null;
StaticData.BGM_SoundObject_Path = null;
// Every object spawned in this method uses the same Y rotation of -180 degrees; the camera prefab
// sits at the mouse-cursor depth on z.
Game_SceneManager.S_CameraObject = UnityEngine.Object.Instantiate((UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/SceneCameraPrefab",typeof(UnityEngine.GameObject)),new UnityEngine.Vector3(0,0,StaticData.GameMouseCursorDepth),UnityEngine.Quaternion.Euler(0,-180,0));
this.self.S_CameraObjectScript = (SceneCamera_Object)Game_SceneManager.S_CameraObject.transform.gameObject.GetComponent("SceneCamera_Object");
UnityEngine.MonoBehaviour.print("StaticData.HeroSheet_Max");
UnityEngine.MonoBehaviour.print(StaticData.HeroSheet_Max);
// These arrays are recreated on each start, which discards the previous stage's per-hero data;
// they are sized from the hero and condition sheet counts.
GameManager.PassiveStageHeroConditionArray = new string[StaticData.HeroSheet_Max,StaticData.ConditionSheet_Max];
GameManager.StageHeroConditionTurnArray = new int[StaticData.HeroSheet_Max,StaticData.ConditionSheet_Max];
GameManager.StageHeroActionFullPoint = new int[StaticData.HeroSheet_Max];
GameManager.HeroConditionNum = new int[StaticData.HeroSheet_Max,StaticData.ConditionSheet_Max];
GameManager.Hero_Buff_ViewData = new string[StaticData.HeroSheet_Max,StaticData.ConditionSheet_Max];
GameManager.SkillActionTurn_SaveArray = new string[StaticData.HeroSheet_Max,StaticData.ConditionSheet_Max];
GameManager.StageHeroConditionArray = new string[StaticData.HeroSheet_Max,StaticData.ConditionSheet_Max];
GameManager.Hero_Plus_Gold = new string[StaticData.HeroSheet_Max];
GameManager.Hero_Plus_Exp = new string[StaticData.HeroSheet_Max];
GameManager.Hero_NotAction_Part = new string[StaticData.HeroSheet_Max];
GameManager.Hero_Plus_Power = new int[StaticData.HeroSheet_Max];
GameManager.Hero_NotKill = new int[StaticData.HeroSheet_Max];
GameManager.Hero_NotDead = new bool[StaticData.HeroSheet_Max];
GameManager.Hero_DirectAttack = new float[StaticData.HeroSheet_Max,3];
GameManager.HeroUseWeaponIcon = new int[StaticData.HeroSheet_Max];
// StageHeroArray is a fresh array filled element by element, so edits made during the stage do not
// reach CharacterDataSheet.HeroArrayData.
GameManager.StageHeroArray = new string[StaticData.HeroSheet_Max,CharacterDataSheet.MaxHeroArrayCount];
this.self.Scene_Hero_i = 0;
while (this.self.Scene_Hero_i < StaticData.HeroSheet_Max)
{
this.self.Scene_Hero_j = 0;
while (this.self.Scene_Hero_j < CharacterDataSheet.MaxHeroArrayCount)
{
   GameManager.StageHeroArray[this.self.Scene_Hero_i,this.self.Scene_Hero_j] = CharacterDataSheet.HeroArrayData[this.self.Scene_Hero_i,this.self.Scene_Hero_j];this.self.Scene_Hero_j += 1;
}
// Columns 87, 86 and 35 are indexed directly, so MaxHeroArrayCount must be at least 88.
GameManager.StageHeroArray[this.self.Scene_Hero_i,87] = GameManager.StageHeroArray[this.self.Scene_Hero_i,86];
GameManager.StageHeroArray[this.self.Scene_Hero_i,35] = "0";
this.self.Scene_Hero_i += 1;
}
Game_SceneManager.PlayEvent = false;
Game_SceneManager.BlackScreen = true;
this.self.MoveArrayFirstCount = true;
// The check is strict: a Screen_Cal of exactly 1.5 takes the 7 margin, while 1.6 takes 8.4; the Y
// margin is 4.5 either way.
if (!(StaticData.Screen_Cal > 1.5f)) {
StaticData.BackgroundMarginX = 7;
StaticData.BackgroundMarginY = 4.5f;
}
else {
StaticData.BackgroundMarginX = 8.4f;
StaticData.BackgroundMarginY = 4.5f;
}
// The fade-in value was zeroed above and is now set to 1, so the scene starts at the full value of
// alpha_FadeIn.
Game_SceneManager.alpha_FadeIn = 1.0f;
StaticSystemFunction.GameNextStage_alpha_Title = 0;
StaticSystemFunction.GameNextStage_On = false;
if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Contains("EndShop"))
StaticSystemFunction.CreatBuyShop(StaticData.StageShopNum);
// Yielding a Coroutine makes Unity wait until SceneDataLoad ends, and the next MoveNext resumes at
// state 2. The next phase reads SceneArray and SceneArrayMaxLength, so both must be filled by
// then.
return Yield(2, this.self.StartCoroutine("SceneDataLoad"));
}
if (_state == 2)
{
this.self.S_CharacterArrayCount = 0;
this.self.S_EventArrayCount = 0;
this.self.S_TouchMoveCount = 0;
this.self.S_TouchShopCount = 0;
this.self.FileLoadSecenBGS = null;
this.self.FileLoadSecenBGM = null;
this.self.FileLoadSecenBGM_FadeIn = null;
this.self.SceneCreat_i = 0;
// For each slot holding "ItemData", if that item's column 15 is not "false", the slot's item index
// is replaced with column 16 and the slot is flagged "new". For example, index "12" with
// ItemData[12,15] = "true" and ItemData[12,16] = "13" becomes "13". The replacement happens once
// per slot, and a non-numeric column 2 makes int.Parse throw.
while (this.self.SceneCreat_i < InventoryDataSheet.AllInventoryMax)
{
if (InventoryDataSheet.Inventory[this.self.SceneCreat_i,1] == "ItemData" && InventoryDataSheet.ItemData[int.Parse(InventoryDataSheet.Inventory[this.self.SceneCreat_i,2]),15] != "false" )
{
InventoryDataSheet.Inventory[this.self.SceneCreat_i,2] = InventoryDataSheet.ItemData[int.Parse(InventoryDataSheet.Inventory[this.self.SceneCreat_i,2]),16];
InventoryDataSheet.Inventory[this.self.SceneCreat_i,5] = "new";
}
this.self.SceneCreat_i += 1;
}
this.self.SceneCreat_i = 0;
// This loop counts each command type across the whole script, so the arrays created below can hold
// one entry per creating row.
while (this.self.SceneCreat_i < this.self.SceneArrayMaxLength)
{
if (Game_SceneManager.SceneArray[this.self.SceneCreat_i,0] == "S_DrawText") this.self.DrawTextMax += 1;
if (Game_SceneManager.SceneArray[this.self.SceneCreat_i,0] == "S_TypingText") this.self.Text_Play_DummyViewCountMax += 1;
if (Game_SceneManager.SceneArray[this.self.SceneCreat_i,0] == "S_CreatCharacter") this.self.S_CharacterArrayCount += 1;
if (Game_SceneManager.SceneArray[this.self.SceneCreat_i,0] == "S_CreatEvent" || Game_SceneManager.SceneArray[this.self.SceneCreat_i,0] == "S_CreatEventBackground") this.self.S_EventArrayCount += 1;
if (Game_SceneManager.SceneArray[this.self.SceneCreat_i,0] == "S_CreatTouchShop") this.self.S_TouchShopCount += 1;
if (Game_SceneManager.SceneArray[this.self.SceneCreat_i,0] == "S_CreatTouchMoveScene") this.self.S_TouchMoveCount += 1;
// For full-image commands, column 2 is a slot index, and the running maximum is kept rather than a
// count. For example, slots 0 and 3 give 3, and the arrays at 174 are sized 3 + 1 = 4.
if (Game_SceneManager.SceneArray[this.self.SceneCreat_i,0] == "S_FullImageView" || Game_SceneManager.SceneArray[this.self.SceneCreat_i,0] == "S_FullImageView_TW" || Game_SceneManager.SceneArray[this.self.SceneCreat_i,0] == "S_FullImageView_FIT" || Game_SceneManager.SceneArray[this.self.SceneCreat_i,0] == "S_FullImageView_Lang" || Game_SceneManager.SceneArray[this.self.SceneCreat_i,0] == "S_FullImageView_45_Ani")
if (this.self.S_FullImageViewCount < int.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_i,2]))
   this.self.S_FullImageViewCount = int.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_i,2]);
// When a save is loading, the last BGM and BGS commands seen win, and a later Stop row clears
// them. For example, S_PlayBGM followed by S_StopBGM leaves no music to restore.
if (StaticSystemFunction.GameLoad_On)
{
if (Game_SceneManager.SceneArray[this.self.SceneCreat_i,0] == "S_PlayBGM")
{
   this.self.FileLoadSecenBGM = Game_SceneManager.SceneArray[this.self.SceneCreat_i,1];
   this.self.FileLoadSecenBGM_FadeIn = Game_SceneManager.SceneArray[this.self.SceneCreat_i,2];
}
if (Game_SceneManager.SceneArray[this.self.SceneCreat_i,0] == "S_StopBGM")
{
   this.self.FileLoadSecenBGM = null;
   this.self.FileLoadSecenBGM_FadeIn = null;
}
if (Game_SceneManager.SceneArray[this.self.SceneCreat_i,0] == "S_PlayBGS") this.self.FileLoadSecenBGS = Game_SceneManager.SceneArray[this.self.SceneCreat_i,1];
if (Game_SceneManager.SceneArray[this.self.SceneCreat_i,0] == "S_StopBGS") this.self.FileLoadSecenBGS = null;
if (Game_SceneManager.SceneArray[this.self.SceneCreat_i,0] == "S_Village_Menu") Game_SceneManager.S_Village_Menu_Now = "Ready";
}
this.self.SceneCreat_i += 1;
}
// S_Village_Menu_Now was nulled in the first phase, so it ends as "Ready" when any S_Village_Menu
// row exists and "NotUse" otherwise.
if (Game_SceneManager.S_Village_Menu_Now == null) Game_SceneManager.S_Village_Menu_Now = "NotUse";
this.self.LoopScript_i = 0;
// All loop flags are cleared so that only the On/Off rows replayed later can set them.
while (this.self.LoopScript_i < Game_SceneManager.LoopScript.Length)
{
Game_SceneManager.LoopScript[this.self.LoopScript_i] = false;this.self.LoopScript_i += 1;
}
// Buffers are sized from the counts gathered above; when a count is zero, its array has length
// zero.
this.self.DTextString = new string[this.self.DrawTextMax];
this.self.DTextView = new string[this.self.DrawTextMax];
this.self.DTextRect = new UnityEngine.Rect[this.self.DrawTextMax];
this.self.DTextFont = new string[this.self.DrawTextMax];
this.self.DText_String_Object = new UnityEngine.GameObject[this.self.DrawTextMax];
this.self.S_TouchMoveObject = new UnityEngine.GameObject[this.self.S_TouchMoveCount];
this.self.S_TouchShopObject = new UnityEngine.GameObject[this.self.S_TouchShopCount];
Game_SceneManager.Text_Play_DummyViewCount = 0;
this.self.Scene_FullIllustRect = new UnityEngine.Rect[this.self.S_FullImageViewCount + 1];
this.self.Scene_FullIllust_Action = new string[this.self.S_FullImageViewCount + 1];
this.self.Scene_IllustTexture = new UnityEngine.Texture2D[this.self.S_FullImageViewCount + 1];
this.self.Scene_FullIllust_Alpha = new float[this.self.S_FullImageViewCount + 1];
this.self.Scene_FullIllust_Alpha_Speed = new float[this.self.S_FullImageViewCount + 1];
this.self.Scene_FullIllust_FIT = new bool[this.self.S_FullImageViewCount + 1];
this.self.Scene_FullIllust_BlackBackGround = new UnityEngine.Texture2D[this.self.S_FullImageViewCount + 1];
this.self.Scene_FullIllust_BlackBackGround_String = new string[this.self.S_FullImageViewCount + 1];
this.self.Scene_FullIllust_Object = new UnityEngine.GameObject[this.self.S_FullImageViewCount + 1];
this.self.Scene_FullIllustBG_Object = new UnityEngine.GameObject[this.self.S_FullImageViewCount + 1];
Game_SceneManager.Text_Play_DummyView = new string[this.self.Text_Play_DummyViewCountMax];
this.self.Text_Play_DummyViewFont = new string[this.self.Text_Play_DummyViewCountMax];
GameManager.StageHeroImgArray = new UnityEngine.GameObject[this.self.S_CharacterArrayCount];
this.self.S_Event = new UnityEngine.GameObject[this.self.S_EventArrayCount];
// Row 0 is the header: column 0 is "Village" or the stage name, columns 1 and 2 are the tile
// counts, and for villages column 3 is the title string number.
if (Game_SceneManager.SceneArray[0,0] == "Village") {
StaticData.TitleStringNum = int.Parse(Game_SceneManager.SceneArray[0,3]);
StaticData.GamePart = "Village";}
else StaticData.GamePart = "Scene";
this.self.tileMaxX = int.Parse(Game_SceneManager.SceneArray[0,1]);
this.self.tileMaxY = int.Parse(Game_SceneManager.SceneArray[0,2]);
// Camera limits are the last tile index; for example, 20 tiles across gives Camera_X_Max 19.
StaticDataSheet.Camera_X_Max = this.self.tileMaxX - 1;
StaticDataSheet.Camera_Y_Max = this.self.tileMaxY - 1;
Game_SceneManager.NextStage = Game_SceneManager.SceneArray[0,0];
StaticDataSheet.CameraTouch = false;
Game_SceneManager.CameraTouch_Backup = false;
Game_SceneManager.PageLoading = false;
// With a save, the state-3 phase replays rows up to NowSceneData once SceneGameLoadFile has
// finished.
if (StaticSystemFunction.GameLoad_On)
return Yield(3, this.self.StartCoroutine("SceneGameLoadFile"));
// A fresh start begins the script at row 1, just past the header row.
Game_SceneManager.NowSceneData = 1;
}
else
{
// Any value other than "false" shows a scene button panel, and "mini" selects the compact one.
if (StaticData.EventVillageMenu_On != "false") {
Game_SceneManager.S_Village_Menu_Now = "NowDraw";
if (StaticData.EventVillageMenu_On == "mini") Inventory_UI.Static_Scene_Button_mini_UI.SetActive(true);
else Inventory_UI.Static_Scene_Button_UI.SetActive(true);
}
// The counters are reused as insert positions into the arrays sized in phase two, so they restart
// at 0.
this.self.S_TouchMoveCount = 0;
this.self.S_TouchShopCount = 0;
this.self.SceneCreat_x = 0;
// Only rows before NowSceneData are replayed, rebuilding the scene as it stood at the saved row;
// row 0 matches none of the commands.
while (this.self.SceneCreat_x < Game_SceneManager.NowSceneData)
{
if (Game_SceneManager.SceneArray[this.self.SceneCreat_x,0] == "S_CreatTouchMoveScene")
{
// Column 6 is split on '_'. For example, "2_Go" yields LoadSceneArray 2 and the message "Go"; a
// value without '_' makes index 1 throw.
this.self.CreatTouchMoveSceneDummy = Game_SceneManager.SceneArray[this.self.SceneCreat_x,6].Split("_"[0]);
this.self.S_TouchMoveObject[this.self.S_TouchMoveCount] = UnityEngine.Object.Instantiate((UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/Event/TouchLoadScene",typeof(UnityEngine.GameObject)),new UnityEngine.Vector3(float.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_x,1]),float.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_x,2]),StaticData.TouchObjectDepth),UnityEngine.Quaternion.Euler(0,-180,0));
this.self.TouchLoadObjectscript = (TouchLoadScene)this.self.S_TouchMoveObject[this.self.S_TouchMoveCount].transform.gameObject.GetComponent("TouchLoadScene");
this.self.TouchLoadObjectscript.LoadSceneArray = int.Parse(this.self.CreatTouchMoveSceneDummy[0]);
this.self.TouchLoadObjectscript.LoadScene0 = Game_SceneManager.SceneArray[this.self.SceneCreat_x,3];
this.self.TouchLoadObjectscript.LoadScene1 = Game_SceneManager.SceneArray[this.self.SceneCreat_x,4];
this.self.TouchLoadObjectscript.LoadScene2 = Game_SceneManager.SceneArray[this.self.SceneCreat_x,5];
this.self.TouchLoadObjectscript.LoadSceneMessageString = this.self.CreatTouchMoveSceneDummy[1];
this.self.S_TouchMoveCount += 1;
}
if (Game_SceneManager.SceneArray[this.self.SceneCreat_x,0] == "S_CreatTouchShop")
{
this.self.S_TouchShopObject[this.self.S_TouchShopCount] = UnityEngine.Object.Instantiate((UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/Event/TouchShop",typeof(UnityEngine.GameObject)),new UnityEngine.Vector3(float.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_x,1]),float.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_x,2]),StaticData.TouchObjectDepth),UnityEngine.Quaternion.Euler(0,-180,0));
this.self.TouchShopObjectscript = (TouchShop)this.self.S_TouchShopObject[this.self.S_TouchShopCount].transform.gameObject.GetComponent("TouchShop");
this.self.TouchShopObjectscript.BuyList = int.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_x,3]);
this.self.TouchShopObjectscript.SmithOpen = Game_SceneManager.SceneArray[this.self.SceneCreat_x,4];
this.self.S_TouchShopCount += 1;
}
if (Game_SceneManager.SceneArray[this.self.SceneCreat_x,0] == "S_CreatCharacter")
{
// Column 1 is the character slot and must be below the number of S_CreatCharacter rows that sized
// StageHeroImgArray; columns 3 and 4 are parsed as integer positions.
GameManager.StageHeroImgArray[int.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_x,1])] = UnityEngine.Object.Instantiate((UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/A_Character/3_SceneNormalPrefab",typeof(UnityEngine.GameObject)),new UnityEngine.Vector3(int.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_x,3]),int.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_x,4]),StaticData.characterDepth),UnityEngine.Quaternion.Euler(0,-180,0));
// Column 5 "NPC" selects the NPC texture folder, any other value selects the game character
// folder, and column 6 is the file suffix.
if (Game_SceneManager.SceneArray[this.self.SceneCreat_x,5] == "NPC") StaticData.GameCharacterTexture_Path = "Texture/" + "A1_NPCTextureNormal/NPC_Normal_" + Game_SceneManager.SceneArray[this.self.SceneCreat_x,6];
else StaticData.GameCharacterTexture_Path = "Texture/" + "A2_GameCharacterTexture/Game_Char_" + Game_SceneManager.SceneArray[this.self.SceneCreat_x,6];
GameManager.StageHeroImgArray[int.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_x,1])].transform.GetComponent<UnityEngine.Renderer>().material.mainTexture = (UnityEngine.Texture2D)UnityEngine.Resources.Load(StaticData.GameCharacterTexture_Path,typeof(UnityEngine.Texture2D));
StaticData.GameCharacterTexture_Path = null;
this.self.CharacterStateScript = (CharacterState)GameManager.StageHeroImgArray[int.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_x,1])].transform.gameObject.GetComponent("CharacterState");
// Down, Left, Right and Up map to 3, 2, 1 and 0; any other value leaves in_direction at the
// prefab's value.
if (Game_SceneManager.SceneArray[this.self.SceneCreat_x,2] == "Down") this.self.CharacterStateScript.in_direction = 3;
else if (Game_SceneManager.SceneArray[this.self.SceneCreat_x,2] == "Left") this.self.CharacterStateScript.in_direction = 2;
else if (Game_SceneManager.SceneArray[this.self.SceneCreat_x,2] == "Right") this.self.CharacterStateScript.in_direction = 1;
else if (Game_SceneManager.SceneArray[this.self.SceneCreat_x,2] == "Up") this.self.CharacterStateScript.in_direction = 0;
this.self.CharacterStateScript.Character_Walk = 1;
GameManager.StageHeroImgArray[int.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_x,1])].GetComponent<UnityEngine.Renderer>().enabled = true;
}
if (Game_SceneManager.SceneArray[this.self.SceneCreat_x,0] == "S_CreatEvent" || Game_SceneManager.SceneArray[this.self.SceneCreat_x,0] == "S_CreatEventBackground") this.self.CreatEvent(this.self.SceneCreat_x);
// DestroyImmediate removes the event at once, so later rows in the same replay already see it
// gone.
if (Game_SceneManager.SceneArray[this.self.SceneCreat_x,0] == "S_DelEvent") UnityEngine.Object.DestroyImmediate(this.self.S_Event[int.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_x,1])]);
if (Game_SceneManager.SceneArray[this.self.SceneCreat_x,0] == "S_CharacterWalkLoop")
{
this.self.CharacterStateScript = (CharacterState)GameManager.StageHeroImgArray[int.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_x,1])].transform.gameObject.GetComponent("CharacterState");
if (Game_SceneManager.SceneArray[this.self.SceneCreat_x,2] == "true")
   this.self.CharacterStateScript.Character_Walk = 0;
else this.self.CharacterStateScript.Character_Walk = 1;
}
// Unity's bool conversion is false for a destroyed or missing object, so a character that is
// already gone is not destroyed twice.
if (Game_SceneManager.SceneArray[this.self.SceneCreat_x,0] == "S_DelCharacter" && GameManager.StageHeroImgArray[int.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_x,1])])
UnityEngine.Object.DestroyImmediate(GameManager.StageHeroImgArray[int.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_x,1])]);
if (Game_SceneManager.SceneArray[this.self.SceneCreat_x,0] == "S_LoopScript_Off") Game_SceneManager.LoopScript[int.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_x,1])] = false;
if (Game_SceneManager.SceneArray[this.self.SceneCreat_x,0] == "S_LoopScript_On") Game_SceneManager.LoopScript[int.Parse(Game_SceneManager.SceneArray[this.self.SceneCreat_x,1])] = true;
this.self.SceneCreat_x += 1;
}
// The music found by the phase-two scan is restored here; the BGM and BGS ids are parsed as
// integers.
if (this.self.FileLoadSecenBGM != null)
StaticFunction.BGMSound(int.Parse(this.self.FileLoadSecenBGM),this.self.FileLoadSecenBGM_FadeIn);
if (this.self.FileLoadSecenBGS != null)
StaticFunction.BGSSound(int.Parse(this.self.FileLoadSecenBGS));
// Clearing GameLoad_On makes the next scene start take the fresh-start path.
StaticSystemFunction.GameLoad_On = false;
}
// Shared tail reached both by the fresh-start path of phase two and by phase three.
State_Script.State_Character_Type = "hero";
this.self.S_TouchShopCount = 0;
this.self.S_TouchMoveCount = 0;
this.self.EmotionCount = 0;
Game_SceneManager.PlayEvent = true;
Game_SceneManager.MainScriptOn = true;
StaticSystemFunction.TouchClipSound = false;
// YieldDefault(1) moves to the finished state, and returning false ends the coroutine.
YieldDefault(1);
return false;
}
}
}
}
