/*
 * Runs the current step of a stage's scripted event list, where each row of
 * StageSettingData.StageTurnEventArray is a string record: column 1 names the event and columns 2
 * to 7 hold its arguments. EventContInt is the shared cursor into that list, and TurnPhase is the
 * shared phase flag. Most branches clear TurnPhase while they act, then advance EventContInt and
 * set TurnPhase back to "event". Other branches leave the cursor where it is and hand the step to
 * a routine, coroutine or timer fields (ChangeLight, EventEffect, TalkBox, fades, flashes, waits).
 * Queued character moves are replayed on every call before the current row is handled.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine.SceneManagement;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine.UI;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Handles at most one row per call. Because several branches leave EventContInt unchanged, the
    /// same row can be seen again on a later call. Every numeric column is read with int.Parse or
    /// float.Parse, so a row of the wrong shape throws rather than being skipped.
    /// </summary>
    public virtual void EventContFunction()
    {
        // While a scripted move is active, each queued move row is passed to EventMoveCharacter on
        // every call, before the current event row is read. The queue holds six string columns per
        // row, and columns 1 and 3 are parsed as integers.
        if (EventMove == true)
        {
            // The loop index is a field, so it is reset here. Without the reset a later call would
            // start past the end and replay nothing.
            EventMoveCharacter_i = 0;
            while (EventMoveCharacter_i < EventMoveCharacterArrayMax)
            {
                EventMoveCharacter(EventMoveCharacterArray[EventMoveCharacter_i, 0], int.Parse(EventMoveCharacterArray[EventMoveCharacter_i, 1]), EventMoveCharacterArray[EventMoveCharacter_i, 2], int.Parse(EventMoveCharacterArray[EventMoveCharacter_i, 3]), EventMoveCharacterArray[EventMoveCharacter_i, 4], EventMoveCharacterArray[EventMoveCharacter_i, 5]);
                EventMoveCharacter_i++;
            }
        }
        // Logs the event name of the current row. This read comes before the range check below.
        print(StageSettingData.StageTurnEventArray[EventContInt, 1]);
        // Rows 0 to TurnEventArrayMax - 1 are events. Once the cursor reaches the maximum, nothing
        // is dispatched.
        if (EventContInt < StageSettingData.TurnEventArrayMax)
        {
            string eventType = StageSettingData.StageTurnEventArray[EventContInt, 1];
            // The background variant goes to the same CreatEvent call. The cursor is not advanced
            // here.
            if (eventType == "S_CreatEvent" || eventType == "S_CreatEventBackground")
            {
                TurnPhase = null;
                CreatEvent(EventContInt, true);
            }
            else if (eventType == "S_DelEvent")
            {
                TurnPhase = null;
                // Column 2 is the index into S_Event of the event object that is destroyed at
                // once.
                DestroyImmediate(S_Event[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 2])]);
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_Switch")
            {
                TurnPhase = null;
                // Writes the integer in column 3 into the scene switch slot named by column 2. For
                // example, a row "S_Switch", "5", "1" sets Switch_Scene[5] to 1.
                StaticData.Switch_Scene[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 2])] = int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]);
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_ConditionInsert")
            {
                // Clearing TurnPhase keeps the event phase closed until the condition has been
                // applied and the cursor has moved on.
                TurnPhase = null;
                // Reset so that a target from an earlier row cannot carry over. If column 2 is not
                // Hero, Friend or Enemy, the value stays null.
                S_ConditionInsertDummy = null;
                // Column 4 picks the form. "Active" addresses the target by a lowercase side name.
                // Any other value uses a numeric side code. Column 3 is the character index and
                // column 5 the condition data in both forms.
                if (StageSettingData.StageTurnEventArray[EventContInt, 4] == "Active")
                {
                    string activeTarget = StageSettingData.StageTurnEventArray[EventContInt, 2];
                    if ((activeTarget == "Hero"))
                    {
                        S_ConditionInsertDummy = "hero";
                    }
                    else if ((activeTarget == "Friend"))
                    {
                        S_ConditionInsertDummy = "friend";
                    }
                    else if ((activeTarget == "Enemy"))
                    {
                        S_ConditionInsertDummy = "enemy";
                    }
                    // The last argument is always the string "false" on this path.
                    ConditionInsert(S_ConditionInsertDummy, int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), StageSettingData.StageTurnEventArray[EventContInt, 5], "false");
                }
                else
                {
                    // Side codes used here: Hero 2, Enemy 3, Friend 4. The same codes are passed
                    // to FriendEnemyCalculation below.
                    string passiveTarget = StageSettingData.StageTurnEventArray[EventContInt, 2];
                    if ((passiveTarget == "Hero"))
                    {
                        S_ConditionInsertDummy = "2";
                    }
                    else if ((passiveTarget == "Friend"))
                    {
                        S_ConditionInsertDummy = "4";
                    }
                    else if ((passiveTarget == "Enemy"))
                    {
                        S_ConditionInsertDummy = "3";
                    }
                    // The code string is parsed back to an integer, so column 2 must be one of the
                    // three side names, or int.Parse receives null.
                    CharacterP_ConditionInsert(int.Parse(S_ConditionInsertDummy), int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), StageSettingData.StageTurnEventArray[EventContInt, 5]);
                }
                // When column 6 is anything other than "false", the character's stats are
                // recalculated right after the condition is added.
                if (StageSettingData.StageTurnEventArray[EventContInt, 6] != "false" && StageSettingData.StageTurnEventArray[EventContInt, 6] != "false")
                {
                    // The chain below accepts both the side name and the side code, so it works
                    // whichever form filled S_ConditionInsertDummy.
                    string conditionTarget = S_ConditionInsertDummy;
                    if ((conditionTarget == "hero" || conditionTarget == "2"))
                    {
                        // Heroes go through HeroCalculation. Friends and enemies share
                        // FriendEnemyCalculation, keyed by side code 4 or 3.
                        HeroCalculation(int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), true, true, null);
                    }
                    else if (((conditionTarget == "4") || (conditionTarget == "friend")))
                    {
                        FriendEnemyCalculation(4, int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), true, true);
                    }
                    else if (((conditionTarget == "3") || (conditionTarget == "enemy")))
                    {
                        FriendEnemyCalculation(3, int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), true, true);
                    }
                }
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_ItemInsert")
            {
                TurnPhase = null;
                // Column 2 picks the data table, column 3 is the entry passed as the item, and
                // column 4 is the amount.
                string itemKind = StageSettingData.StageTurnEventArray[EventContInt, 2];
                if ((itemKind == "Item"))
                {
                    StaticFunction.ItemInsertOk(StageSettingData.StageTurnEventArray[EventContInt, 3], "ItemData", int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 4]), 0, -1, false, false);
                }
                else if ((itemKind == "Armor"))
                {
                    StaticFunction.ItemInsertOk(StageSettingData.StageTurnEventArray[EventContInt, 3], "ArmorData", int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 4]), 0, -1, false, false);
                }
                else if ((itemKind == "Weapon"))
                {
                    StaticFunction.ItemInsertOk(StageSettingData.StageTurnEventArray[EventContInt, 3], "WeaponData", int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 4]), 0, -1, false, false);
                }
                else if ((itemKind == "Gold"))
                {
                    // Gold passes no item or table; the amount from column 4 goes in the fourth
                    // argument instead of the third.
                    StaticFunction.ItemInsertOk(null, null, 0, int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 4]), -1, false, false);
                }
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_ItemMinus_BuildUp")
            {
                TurnPhase = null;
                // Mirrors S_ItemInsert, but the last argument is true for Item, Armor and Weapon.
                string minusKind = StageSettingData.StageTurnEventArray[EventContInt, 2];
                if ((minusKind == "Item"))
                {
                    StaticFunction.ItemInsertOk(StageSettingData.StageTurnEventArray[EventContInt, 3], "ItemData", int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 4]), 0, -1, false, true);
                }
                else if ((minusKind == "Armor"))
                {
                    StaticFunction.ItemInsertOk(StageSettingData.StageTurnEventArray[EventContInt, 3], "ArmorData", int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 4]), 0, -1, false, true);
                }
                else if ((minusKind == "Weapon"))
                {
                    StaticFunction.ItemInsertOk(StageSettingData.StageTurnEventArray[EventContInt, 3], "WeaponData", int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 4]), 0, -1, false, true);
                }
                else if ((minusKind == "Gold"))
                {
                    // For Gold this call passes the same arguments as the Gold case in
                    // S_ItemInsert, with the last flag false.
                    StaticFunction.ItemInsertOk(null, null, 0, int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 4]), -1, false, false);
                }
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_WalkSound")
            {
                // Starts the walk sound coroutine and moves on at once, without waiting for it.
                // TurnPhase is not changed by this branch.
                StartCoroutine(WalkClipSound(int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 2])));
                EventContInt++;
            }
            else if (eventType == "S_PlayBGS")
            {
                TurnPhase = null;
                StaticFunction.PlayBGS(int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 2]));
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_StopBGS")
            {
                TurnPhase = null;
                // Stopping background sound only sets the off flag and clears the stored path. No
                // object is destroyed here.
                StaticData.BGSSoundOff = true;
                StaticData.BGSSoundObject_Path = null;
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_PlayBGM")
            {
                TurnPhase = null;
                StaticFunction.Play_BGM(true, int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 2]));
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_StopPlayBGM")
            {
                TurnPhase = null;
                // Both the sub and main BGM objects are destroyed before BGMSound is told to stop
                // the track named in column 2. Each is checked first, so a missing object is
                // skipped.
                if (StaticData.BGM_SoundObject_Sub)
                {
                    DestroyImmediate(StaticData.BGM_SoundObject_Sub);
                }
                if (StaticData.BGM_SoundObject)
                {
                    DestroyImmediate(StaticData.BGM_SoundObject);
                }
                StaticFunction.BGMSound(int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 2]), "Stop");
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_StopBGM")
            {
                TurnPhase = null;
                // Play_BGM with false and 0 is the stop call; no track index is read from the row.
                StaticFunction.Play_BGM(false, 0);
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_ChangeLight")
            {
                TurnPhase = null;
                // The current intensity of the Light on the main camera is stored as the starting
                // point. Column 2 is the target strength, column 3 the duration, and column 4 is
                // kept as a string for the wait setting.
                NowLightChaging = Camera.main.GetComponent<Light>().intensity;
                LightChageTimeWait = StageSettingData.StageTurnEventArray[EventContInt, 4];
                LightChageTime = float.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]);
                LightStrength = float.Parse(StageSettingData.StageTurnEventArray[EventContInt, 2]);
                // The cursor is not advanced and TurnPhase stays null here, so finishing the step
                // is left to ChangeLight.
                ChangeLight();
            }
            else if (eventType == "S_Effect")
            {
                TurnPhase = null;
                // Column 6 set to "Critical" turns on the critical effect scene name. Any other
                // value clears it, so an earlier effect row cannot leave it on.
                if (StageSettingData.StageTurnEventArray[EventContInt, 6] == "Critical")
                {
                    StaticData.CriticalEffect_On = "Scene_Critical";
                }
                else
                {
                    StaticData.CriticalEffect_On = null;
                }
                // Arguments come from columns 2 (int), 3 and 4 (floats) and 5 (string). The cursor
                // is not advanced here.
                StartCoroutine(EventEffect(int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 2]), float.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), float.Parse(StageSettingData.StageTurnEventArray[EventContInt, 4]), StageSettingData.StageTurnEventArray[EventContInt, 5]));
            }
            else if (eventType == "S_DelCursor")
            {
                // Removes the game cursor object if one exists. Either way the cursor moves on,
                // and TurnPhase is left as it is.
                if (StaticData.GameMouseCursor)
                {
                    DestroyImmediate(StaticData.GameMouseCursor);
                }
                EventContInt++;
            }
            else if (eventType == "S_MoveCharacter")
            {
                // The move queue is filled only when no move is running. Repeated calls on this
                // row while EventMove is true therefore do not queue the same move again.
                if (EventMove == false)
                {
                    EventMoveCharacterArrayInsert();
                }
            }
            else if (eventType == "S_Del_Character")
            {
                TurnPhase = null;
                // Column 2 names the side and column 3 the character index. The cursor is left for
                // EraseCharacter's path.
                EraseCharacter(StageSettingData.StageTurnEventArray[EventContInt, 2], int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]));
            }
            else if (eventType == "S_ClipSound")
            {
                TurnPhase = null;
                StaticFunction.BGSClipSound(int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 2]));
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_CameraMove")
            {
                // For Hero, Enemy or Friend, column 3 picks a character row, and that row's
                // columns 36 and 37 become the two coordinates. Any other text in column 2 is read
                // as a literal coordinate with column 3. Column 4 is always the third float
                // argument.
                if (StageSettingData.StageTurnEventArray[EventContInt, 2] == "Hero")
                {
                    EventCameraMove(float.Parse(StageHeroArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 36]), float.Parse(StageHeroArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 37]), float.Parse(StageSettingData.StageTurnEventArray[EventContInt, 4]));
                }
                else if (StageSettingData.StageTurnEventArray[EventContInt, 2] == "Enemy")
                {
                    EventCameraMove(float.Parse(StageEnemyArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 36]), float.Parse(StageEnemyArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 37]), float.Parse(StageSettingData.StageTurnEventArray[EventContInt, 4]));
                }
                else if (StageSettingData.StageTurnEventArray[EventContInt, 2] == "Friend")
                {
                    EventCameraMove(float.Parse(StageFriendArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 36]), float.Parse(StageFriendArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 37]), float.Parse(StageSettingData.StageTurnEventArray[EventContInt, 4]));
                }
                else
                {
                    EventCameraMove(float.Parse(StageSettingData.StageTurnEventArray[EventContInt, 2]), float.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), float.Parse(StageSettingData.StageTurnEventArray[EventContInt, 4]));
                }
            }
            else if (eventType == "S_CharacterReset")
            {
                TurnPhase = null;
                // Columns 2 to 7 are passed through; only column 3 is parsed, as the character
                // index. The cursor is not advanced here.
                CharacterReset(StageSettingData.StageTurnEventArray[EventContInt, 2], int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), StageSettingData.StageTurnEventArray[EventContInt, 4], StageSettingData.StageTurnEventArray[EventContInt, 5], StageSettingData.StageTurnEventArray[EventContInt, 6], StageSettingData.StageTurnEventArray[EventContInt, 7]);
            }
            else if (eventType == "S_Flash")
            {
                TurnPhase = null;
                string flashColor = StageSettingData.StageTurnEventArray[EventContInt, 2];
                // Only Red and White load a texture. Any other value keeps whatever FlashTexture
                // held before.
                if ((flashColor == "Red"))
                {
                    FlashTexture = (Texture2D)Resources.Load("Texture/A4_Flash/Flash_Red", typeof(Texture2D));
                }
                else if ((flashColor == "White"))
                {
                    FlashTexture = (Texture2D)Resources.Load("Texture/A4_Flash/Flash_White", typeof(Texture2D));
                }
                S_Flash_WaitSec = float.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]);
                // The flash restarts from alpha 0 with Flash_Revers at 1, whatever state an
                // earlier flash left behind.
                Flash_Revers = 1;
                Flash_alpha = 0;
                S_Flash_On = true;
                // Without "Wait" in column 4 the list continues while the flash plays. With "Wait"
                // the cursor stays on this row and S_Flash_On_Wait records that the flash is
                // holding it.
                if (StageSettingData.StageTurnEventArray[EventContInt, 4] != "Wait")
                {
                    EventContInt++;
                    TurnPhase = "event";
                    S_Flash_On_Wait = false;
                }
                else
                {
                    S_Flash_On_Wait = true;
                }
            }
            else if (eventType == "S_HeroSkillChange")
            {
                TurnPhase = null;
                // Column 3 is the hero index and column 4 the new value stored in column 18 of
                // that hero's row. Column 2 is not read.
                StageHeroArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 18] = StageSettingData.StageTurnEventArray[EventContInt, 4];
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_Wait")
            {
                TurnPhase = null;
                // The wait deadline is absolute game time. For example, at Time.time 12.0 a row
                // value of "1.5" gives a deadline of 13.5. The cursor stays on this row.
                Event_wait_Next = Time.time + float.Parse(StageSettingData.StageTurnEventArray[EventContInt, 2]);
                Event_waitOn = true;
            }
            else if (eventType == "S_RunAwayMessage")
            {
                TurnPhase = null;
                RunAwayMessage_Face = StageSettingData.StageTurnEventArray[EventContInt, 3];
                RunAwayMessage_NameNum = StageSettingData.StageTurnEventArray[EventContInt, 4];
                RunAwayMessage_MessageNum = StageSettingData.StageTurnEventArray[EventContInt, 2];
                // Column 3 is the face id, column 4 the name number and column 2 the message
                // number. The face sprite path is the talk face folder prefix plus the face id.
                RunAwayMessage_FaceTexture2D = (Sprite)Resources.Load(RuntimeServices.op_Addition("Texture/A0_TalkFace/Talk_Face_", RunAwayMessage_Face), typeof(Sprite));
                // A non-numeric face id falls back to 0 instead of stopping the event.
                try
                {
                    StaticFunction.ReverseDraw_FaceNum = int.Parse(RunAwayMessage_Face);
                }
                catch (Exception)
                {
                    StaticFunction.ReverseDraw_FaceNum = 0;
                }
                // The four values set above stay in fields until S_RunAwayMessageClose clears
                // them, so the two rows are meant to be used as a pair.
                StaticFunction.Draw_TalkBox(RunAwayMessage_Face, RunAwayMessage_NameNum, RunAwayMessage_MessageNum, RunAwayMessage_FaceTexture2D, "Dead", true);
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_RunAwayMessageClose")
            {
                TurnPhase = null;
                // Closes the talk object and resets the AI message box flags along with the stored
                // run-away message fields.
                StaticFunction.Scene_Talk_ObjectClose();
                AI_UI_MessageBox = false;
                AI_UI_MessageBoxButtonState = null;
                RunAwayMessage_Face = null;
                RunAwayMessage_NameNum = null;
                RunAwayMessage_MessageNum = null;
                RunAwayMessage_FaceTexture2D = null;
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_Talk")
            {
                TurnPhase = null;
                // Same fallback as the run-away message: a face id that does not parse as an
                // integer gives face number 0.
                try
                {
                    StaticFunction.ReverseDraw_FaceNum = int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]);
                }
                catch (Exception)
                {
                    StaticFunction.ReverseDraw_FaceNum = 0;
                }
                // Dashes are removed only for the file name. For example, face "-3" sets
                // ReverseDraw_FaceNum to -3 but loads Talk_Face_3.
                TalkFaceName = StageSettingData.StageTurnEventArray[EventContInt, 3].Replace("-", null);
                TalkFaceName = RuntimeServices.op_Addition("Texture/A0_TalkFace/Talk_Face_", TalkFaceName);
                TalkFace = (Sprite)Resources.Load(TalkFaceName, typeof(Sprite));
                // The path field is cleared once the sprite has been loaded. TalkBox then takes
                // over the step, and the cursor is not advanced here.
                TalkFaceName = null;
                TalkBox();
            }
            else if (eventType == "S_FadeIn")
            {
                TurnPhase = null;
                // The black screen is hidden before the fade-in object is shown. TurnPhase goes
                // back to "event", but the cursor stays on this row; StartFadeIn drives the rest.
                Fade_Black.SetActive(false);
                Fade_In.SetActive(true);
                StartFadeIn = true;
                TurnPhase = "event";
            }
            else if (eventType == "S_GameFadeOut")
            {
                TurnPhase = null;
                // Only raises the flag; the cursor is not advanced here.
                StartGameFadeOut = true;
                TurnPhase = "event";
            }
            else if (eventType == "S_FadeOut")
            {
                TurnPhase = null;
                // Shows the fade-out object and raises its flag without moving the cursor, like
                // the fade-in branch.
                Fade_Out.SetActive(true);
                StartFadeOut = true;
                TurnPhase = "event";
            }
            else if (eventType == "S_BlackScreenOn")
            {
                TurnPhase = null;
                // Toggling the black screen takes effect at once, so this branch and the next one
                // move straight on to the following row.
                Fade_Black.SetActive(true);
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_BlackScreenOff")
            {
                TurnPhase = null;
                Fade_Black.SetActive(false);
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_ImportCharacter")
            {
                TurnPhase = null;
                // The string "true" in column 4 plays clip sound 29 before the character appears.
                if (StageSettingData.StageTurnEventArray[EventContInt, 4] == "true")
                {
                    StaticFunction.BGSClipSound(29);
                }
                // The import coroutine is started and the cursor moves on at once, so the next row
                // can run before the character has finished arriving.
                StartCoroutine(ImportCharacter(StageSettingData.StageTurnEventArray[EventContInt, 2], int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), "Event"));
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_Emotion")
            {
                // TurnPhase is set back to "event" without the cursor moving, and this branch
                // never clears TurnPhase first.
                Emotion(StageSettingData.StageTurnEventArray[EventContInt, 2], int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), StageSettingData.StageTurnEventArray[EventContInt, 4], StageSettingData.StageTurnEventArray[EventContInt, 5]);
                TurnPhase = "event";
            }
            else if (eventType == "S_CameraCenter")
            {
                TurnPhase = null;
                // Character positions are found the same way as in S_CameraMove, but here they are
                // parsed as integers. Position text such as "3" works, while "3.5" makes int.Parse
                // throw.
                if (StageSettingData.StageTurnEventArray[EventContInt, 2] == "Hero")
                {
                    CameraCenter(int.Parse(StageHeroArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 36]), int.Parse(StageHeroArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 37]));
                }
                else if (StageSettingData.StageTurnEventArray[EventContInt, 2] == "Enemy")
                {
                    CameraCenter(int.Parse(StageEnemyArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 36]), int.Parse(StageEnemyArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 37]));
                }
                else if (StageSettingData.StageTurnEventArray[EventContInt, 2] == "Friend")
                {
                    CameraCenter(int.Parse(StageFriendArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 36]), int.Parse(StageFriendArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 37]));
                }
                else
                {
                    CameraCenter(int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 2]), int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]));
                }
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_CursorCenter")
            {
                TurnPhase = null;
                // Same selection as S_CameraCenter, applied to the selection cursor instead of the
                // camera.
                if (StageSettingData.StageTurnEventArray[EventContInt, 2] == "Hero")
                {
                    SelectCursorCenter(int.Parse(StageHeroArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 36]), int.Parse(StageHeroArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 37]));
                }
                else if (StageSettingData.StageTurnEventArray[EventContInt, 2] == "Enemy")
                {
                    SelectCursorCenter(int.Parse(StageEnemyArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 36]), int.Parse(StageEnemyArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 37]));
                }
                else if (StageSettingData.StageTurnEventArray[EventContInt, 2] == "Friend")
                {
                    SelectCursorCenter(int.Parse(StageFriendArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 36]), int.Parse(StageFriendArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]), 37]));
                }
                else
                {
                    SelectCursorCenter(int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 2]), int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]));
                }
                EventContInt++;
                TurnPhase = "event";
            }
            else if (eventType == "S_Image_Message")
            {
                TurnPhase = null;
                StaticFunction.ButtonClickSound(StaticSoundData.ItemGet_ClipSound);
                // The message prefab path is the base path plus the screen-data suffix kept in
                // StaticData. The instance is stored there as the current touch message canvas.
                StaticData.Touch_Message_Canvas = (GameObject)Instantiate(Resources.Load(RuntimeServices.op_Addition("Prefab/UI/Game/Message_Character", StaticData.Canvas_Screen_Data), typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
                StaticData.Touch_Message_Canvas.SetActive(true);
                string faceKind = StageSettingData.StageTurnEventArray[EventContInt, 3];
                // Column 3 picks the face folder and column 4 supplies the face id. Any other kind
                // leaves the face path as Message_Character last held it.
                if ((faceKind == "GameFace"))
                {
                    Message_Character.Message_Face_String = RuntimeServices.op_Addition("Texture/A1_FaceTexture/Game_Face_", StageSettingData.StageTurnEventArray[EventContInt, 4]);
                }
                else if ((faceKind == "TalkFace"))
                {
                    Message_Character.Message_Face_String = RuntimeServices.op_Addition("Texture/A0_TalkFace/Talk_Face_", StageSettingData.StageTurnEventArray[EventContInt, 4]);
                }
                Message_Character.Message_Face_Guide_String = "Texture/B6_NewButton/Icon_Guide_2";
                // Column 2 indexes the shared talk string table.
                Message_Character.Message_Text_String = StaticData.TalkStringArray[int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 2])];
                // Camera touch is turned off and the message box flag is raised. TurnPhase stays
                // null and the cursor is not advanced here, so the list waits on the message.
                StaticDataSheet.CameraTouch = false;
                StaticFunction.UI_MessageBox = true;
            }
            else if (eventType == "S_RotateCharacter")
            {
                // Column 3 is the character index and column 4 the direction, coded Up 0, Right 1,
                // Left 2, Down 3. An unknown direction keeps the previous EventRotationInt.
                EventRotationCharcterInt = int.Parse(StageSettingData.StageTurnEventArray[EventContInt, 3]);
                string direction = StageSettingData.StageTurnEventArray[EventContInt, 4];
                if ((direction == "Up"))
                {
                    EventRotationInt = 0;
                }
                else if ((direction == "Right"))
                {
                    EventRotationInt = 1;
                }
                else if ((direction == "Left"))
                {
                    EventRotationInt = 2;
                }
                else if ((direction == "Down"))
                {
                    EventRotationInt = 3;
                }
                string characterKind = StageSettingData.StageTurnEventArray[EventContInt, 2];
                if ((characterKind == "Hero"))
                {
                    // The CharacterState component is fetched by name from the character's image
                    // object and cast.
                    CharacterStateScript = (CharacterState)StageHeroImgArray[EventRotationCharcterInt].transform.gameObject.GetComponent("CharacterState");
                    var heroArray = StageHeroArray;
                    int heroIndex = EventRotationCharcterInt;
                    int directionColumn = 38;
                    string directionText;
                    // The chained assignment writes the same direction text to columns 44 and 38
                    // of the hero row. Enemy and friend rows get only column 38.
                    StageHeroArray[EventRotationCharcterInt, 44] = directionText = EventRotationInt.ToString();
                    heroArray[heroIndex, directionColumn] = directionText;
                }
                else if ((characterKind == "Enemy"))
                {
                    CharacterStateScript = (CharacterState)StageEnemyImgArray[EventRotationCharcterInt].transform.gameObject.GetComponent("CharacterState");
                    StageEnemyArray[EventRotationCharcterInt, 38] = EventRotationInt.ToString();
                }
                else if ((characterKind == "Friend"))
                {
                    CharacterStateScript = (CharacterState)StageFriendImgArray[EventRotationCharcterInt].transform.gameObject.GetComponent("CharacterState");
                    StageFriendArray[EventRotationCharcterInt, 38] = EventRotationInt.ToString();
                }
                // If column 2 is not Hero, Enemy or Friend, CharacterStateScript still holds the
                // component from an earlier rotation, and that character is turned instead.
                CharacterStateScript.in_direction = EventRotationInt;
                EventContInt++;
                TurnPhase = "event";
            }
        }
    }
}
