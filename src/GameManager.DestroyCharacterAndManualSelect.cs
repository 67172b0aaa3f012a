/*
 * Runs the removal sequence for stage characters as a string-keyed state machine that advances one
 * phase per call of Destroy_Character_Effect. It also holds the manual selection routines for
 * heroes and friends and the enemy turn banner. The sequence collects every hero, friend and enemy
 * whose column 35 is "1" (friends and enemies also need column 73 to be "false") and puts those
 * with a death message first. For each collected character it then shows the message if there is
 * one, plays an effect, adjusts momentum and removes the character, with the "Wait" phase pausing
 * between steps. At the end it resets character shots and writes the caller's next phase into the
 * skill, dot or AI phase field named by DestroyFunctionType. The selection routines read a
 * character's position and stats, can back them up for the state screen, move cursor and camera,
 * and rebuild the face and button UI.
 */
using System;
using Boo.Lang.Runtime;

public partial class GameManager : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Each call runs exactly one branch chosen by Destroy_Character_Phase, so the caller must keep
    /// calling it until its own phase field changes. Destroy_Character_Phase must be set to "Start"
    /// beforehand. The DeadCharacter arrays, the counters and DE_AI_i are fields, so they carry
    /// state between calls. DestroyFunctionType and Destroy_Next_Phase are only read in "End".
    /// </summary>
    public  virtual  void Destroy_Character_Effect ( string DestroyFunctionType, string Destroy_Next_Phase ) {
        // Constant true, used only to test RunAwayMessage_On.
        bool @do = true;
        var phase = Destroy_Character_Phase;
        // DCE_Wait holds an absolute Time.time deadline. This phase idles until the deadline
        // passes and then jumps to Destroy_Character_Phase_Next, which must have been set together
        // with DCE_Wait.
        if (phase == ("Wait")) {
            if (DCE_Wait >= UnityEngine.Time.time) {
            }
            else {
                Destroy_Character_Phase = Destroy_Character_Phase_Next;
            }
        }
        else if (phase == ("Start")) {
            // Fresh arrays start all zero. DeathDataCal relies on this: an untouched row 0 means
            // nothing was collected.
            RunAwayMessage_On = false;
            DeadCharacterArrayCount = 0;
            DeadCharacterArray = new int[BaseMaxCharacterCount,3];
            DeadCharacterCalArray = new int[BaseMaxCharacterCount,3];
            // Each recorded character takes one row. The total found across all three scans must
            // fit within the BaseMaxCharacterCount rows allocated here.
            Destroy_Character_Phase = "DeathDataCal";
        }
        else if (phase == ("DeathDataCal")) {
            // Row layout: [0] type code (2 hero, 3 enemy, 4 friend), [1] index into that type's
            // stage array, [2] 1 when the character has a message, 2 when it has none.
            for (DestroyCharacterEffect_i = 0; DestroyCharacterEffect_i < MaxHeroCount; DestroyCharacterEffect_i++) {
                // The implicit bool of a Unity object is false for a missing or destroyed object,
                // so empty slots are skipped.
                if (((bool)StageHeroImgArray[DestroyCharacterEffect_i])) {
                    if (StageHeroArray[DestroyCharacterEffect_i, 35] == "1") {
                        DeadCharacterArray[DeadCharacterArrayCount,0] = 2;
                        DeadCharacterArray[DeadCharacterArrayCount,1] = DestroyCharacterEffect_i;
                        DeadCharacterArray[DeadCharacterArrayCount,2] = 2;
                        // For heroes the message data sits in column 90. For friends and enemies
                        // it sits in column 28. Any value other than "false" marks the row as
                        // having a message.
                        if (StageHeroArray[DestroyCharacterEffect_i,90]!="false") {
                            DeadCharacterArray[DeadCharacterArrayCount,2] = 1;
                        }
                        DeadCharacterArrayCount++;
                    }        
                }
            }
            // Friends and enemies are collected only when column 73 is "false". Heroes have no
            // such check.
            for (DestroyCharacterEffect_i = 0; DestroyCharacterEffect_i < MaxFriendCount; DestroyCharacterEffect_i++) {
                if (((bool)StageFriendImgArray[DestroyCharacterEffect_i])) {
                    if (StageFriendArray[DestroyCharacterEffect_i, 35] == "1" && StageFriendArray[DestroyCharacterEffect_i,73] == "false") {
                        DeadCharacterArray[DeadCharacterArrayCount,0] = 4;
                        DeadCharacterArray[DeadCharacterArrayCount,1] = DestroyCharacterEffect_i;
                        DeadCharacterArray[DeadCharacterArrayCount,2] = 2;
                        if (StageFriendArray[DestroyCharacterEffect_i,28]!="false") {
                            DeadCharacterArray[DeadCharacterArrayCount,2] = 1;
                        }
                        DeadCharacterArrayCount++;
                    }        
                }
            }
            for (DestroyCharacterEffect_i = 0; DestroyCharacterEffect_i < MaxEnemyCount; DestroyCharacterEffect_i++) {
                if (((bool)StageEnemyImgArray[DestroyCharacterEffect_i])) {
                    if (StageEnemyArray[DestroyCharacterEffect_i, 35] == "1" && StageEnemyArray[DestroyCharacterEffect_i,73] == "false") {
                        DeadCharacterArray[DeadCharacterArrayCount,0] = 3;
                        DeadCharacterArray[DeadCharacterArrayCount,1] = DestroyCharacterEffect_i;
                        DeadCharacterArray[DeadCharacterArrayCount,2] = 2;
                        if (StageEnemyArray[DestroyCharacterEffect_i,28]!="false") {
                            DeadCharacterArray[DeadCharacterArrayCount,2] = 1;
                        }
                        DeadCharacterArrayCount++;
                    }        
                }
            }
            // DACount is the write position in DeadCharacterCalArray. DAMessageCount ends up as
            // the number of leading rows that carry a message.
            DACount = 0;
            DAMessageCount = 0;
            // Two passes stable-partition the rows: first every message row, then every row
            // without one. Example: hero 0 without a message and enemy 3 with one give Cal rows
            // [3,3,1] then [2,0,2], with DACount 2 and DAMessageCount 1.
            for (DestroyCharacterEffect_i = 0; DestroyCharacterEffect_i < DeadCharacterArrayCount; DestroyCharacterEffect_i++) {
                if (DeadCharacterArray[DestroyCharacterEffect_i,2] == 1) {
                    DeadCharacterCalArray[DACount,0] = DeadCharacterArray[DestroyCharacterEffect_i,0];
                    DeadCharacterCalArray[DACount,1] = DeadCharacterArray[DestroyCharacterEffect_i,1];
                    DeadCharacterCalArray[DACount,2] = DeadCharacterArray[DestroyCharacterEffect_i,2];
                    // Zeroing each copied row keeps it from matching the flag test of the second
                    // pass.
                    DeadCharacterArray[DestroyCharacterEffect_i,0] = 0;
                    DeadCharacterArray[DestroyCharacterEffect_i,1] = 0;
                    DeadCharacterArray[DestroyCharacterEffect_i,2] = 0;
                    DACount++;
                    DAMessageCount++;
                }        
            }
            for (DestroyCharacterEffect_i = 0; DestroyCharacterEffect_i < DeadCharacterArrayCount; DestroyCharacterEffect_i++) {
                if (DeadCharacterArray[DestroyCharacterEffect_i,2] == 2) {
                    DeadCharacterCalArray[DACount,0] = DeadCharacterArray[DestroyCharacterEffect_i,0];
                    DeadCharacterCalArray[DACount,1] = DeadCharacterArray[DestroyCharacterEffect_i,1];
                    DeadCharacterCalArray[DACount,2] = DeadCharacterArray[DestroyCharacterEffect_i,2];
                    DeadCharacterArray[DestroyCharacterEffect_i,0] = 0;
                    DeadCharacterArray[DestroyCharacterEffect_i,1] = 0;
                    DeadCharacterArray[DestroyCharacterEffect_i,2] = 0;
                    DACount++;
                }        
            }
            // A zero flag in row 0 means neither pass copied anything, so the sequence skips
            // straight to "End".
            if (DeadCharacterCalArray[0, 2] == 0) {
                Destroy_Character_Phase = "End";
            }
            else {
                // DE_AI_i indexes DeadCharacterCalArray for the whole per-character loop.
                DE_AI_i = 0;
                Destroy_Character_Phase = "Runmessage_Data_Cal";
                UnityEngine.MonoBehaviour.print("Runmessage_Data_Cal");
            }
        }
        else if (phase == ("Runmessage_Data_Cal")) {
            // Message fields are cleared on every entry. A row without a message therefore leaves
            // RunAwayMessage_On false and falls through to the effect phase.
            RunAwayMessageData = new string[0] as string[];
            RunAwayMessageDataGroup = new string[0] as string[];
            RunAwayMessage_NameNumTarget = null;
            RunAwayMessageFaceTarget = new string[0] as string[];
            RunAwayMessage_On = false;
            // Only rows flagged 1 load message data. By construction these are the first
            // DAMessageCount rows.
            if (DeadCharacterCalArray[DE_AI_i, 2] == 1) {
                var characterType = DeadCharacterCalArray[DE_AI_i, 0];
                if (characterType == (2)) {
                    // Columns 36 and 37 hold the character's x and y, which are used to center the
                    // camera and the selection cursor on it.
                    CameraCenter(int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
                    SelectCursorCenter(int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
                    RunAwayMessage_NameNumTarget = StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 1];
                    // The face target comes from the hero data sheet entry, split on "_". The
                    // message group comes from the stage row, split on "/" into one entry per
                    // message.
                    RunAwayMessageFaceTarget = CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 0]), 90].Split(new char[] {char.Parse("_")});
                    RunAwayMessageDataGroup = StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 90].Split(new char[] {char.Parse("/")});
                    RunAwayMessage_On = true;
                }
                else if (characterType == (3)) {
                    CameraCenter(int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
                    SelectCursorCenter(int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
                    RunAwayMessage_NameNumTarget = StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 1];
                    RunAwayMessageFaceTarget = EnemyDataSheet.EnemyArrayData[int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 0]), 28].Split(new char[] {char.Parse("_")});
                    RunAwayMessageDataGroup = StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 28].Split(new char[] {char.Parse("/")});
                    RunAwayMessage_On = true;
                }
                else if (characterType == (4)) {
                    CameraCenter(int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
                    SelectCursorCenter(int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
                    RunAwayMessage_NameNumTarget = StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 1];
                    // Friends read their face entry from EnemyDataSheet column 28, indexed by
                    // their own column 0, the same way enemies do.
                    RunAwayMessageFaceTarget = EnemyDataSheet.EnemyArrayData[int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 0]), 28].Split(new char[] {char.Parse("_")});
                    RunAwayMessageDataGroup = StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 28].Split(new char[] {char.Parse("/")});
                    RunAwayMessage_On = true;
                }
            }
            UnityEngine.MonoBehaviour.print(DeadCharacterCalArray[DE_AI_i, 2]);
            UnityEngine.MonoBehaviour.print(RunAwayMessage_On);
            // With data loaded, the sequence starts at the first message group entry. Otherwise it
            // goes straight to the effect.
            if (RunAwayMessage_On == @do) {
                RAMessageGroup_i = 0;
                Destroy_Character_Phase = "Runmessage_View";
            }
            else {
                Destroy_Character_Phase = "Play_DeathEffect";
            }
        }
        else if (phase == ("Runmessage_View")) {
            // The camera and cursor are centered again, because the view may have moved since the
            // data phase.
            var characterType = DeadCharacterCalArray[DE_AI_i, 0];
            if (characterType == (2)) {
                CameraCenter(int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
                SelectCursorCenter(int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
            }
            else if (characterType == (3)) {
                CameraCenter(int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
                SelectCursorCenter(int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
            }
            else if (characterType == (4)) {
                CameraCenter(int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
                SelectCursorCenter(int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
            }
            StaticFunction.ReverseDraw_FaceNum = 0;
            // Only the entry at RAMessageGroup_i is shown. It is split on "_" into name, face and
            // message fields.
            RunAwayMessageDataGroupDummy = RunAwayMessageDataGroup[RAMessageGroup_i].Split(new char[] {char.Parse("_")});
            // The entry must have at least three fields, and the first group entry must not be
            // "false". Otherwise no talk box is drawn.
            if (RunAwayMessageDataGroup[0] != "false" && RunAwayMessageDataGroupDummy.Length > 2) {
                StaticFunction.ButtonClickSound(StaticSoundData.TalkButton_ClipSound);
                RunAwayMessageData = RunAwayMessageDataGroup[RAMessageGroup_i].Split(new char[] {char.Parse("_")});
                // "Target" in the name field means the name of the character being removed,
                // captured from its column 1.
                if (RuntimeServices.EqualityOperator(RunAwayMessageData[0],"Target")) {
                    RunAwayMessage_NameNum = RunAwayMessage_NameNumTarget;
                }
                else {
                    RunAwayMessage_NameNum = RunAwayMessageData[0];
                }
                // "Target" in the face field uses the face target. If the face target's first part
                // is "false", no face is shown. Otherwise its second part is the face.
                if (RunAwayMessageData[1] == "Target") {
                    if (RunAwayMessageFaceTarget[0] == "false") {
                        RunAwayMessage_Face = "false";
                        RunAwayMessage_FaceTexture2D = null;
                    }
                    else {
                        RunAwayMessage_Face = RunAwayMessageFaceTarget[1];
                        // The sprite is loaded from the Resources path
                        // "Texture/A0_TalkFace/Talk_Face_" followed by the face value.
                        RunAwayMessage_FaceTexture2D = ((UnityEngine.Sprite)(UnityEngine.Resources.Load(RuntimeServices.Coerce(RuntimeServices.Coerce(RuntimeServices.Coerce("Texture/A0_TalkFace/Talk_Face_", typeof(string)), typeof(object)), typeof(string)) + RunAwayMessage_Face, typeof(UnityEngine.Sprite))));
                        try {
                            // A numeric face value also becomes ReverseDraw_FaceNum. A non-numeric
                            // one leaves it at 0.
                            StaticFunction.ReverseDraw_FaceNum = int.Parse(RunAwayMessage_Face);
                        } catch (Exception) {
                            StaticFunction.ReverseDraw_FaceNum = 0;
                        }
                    }
                }
                else {
                    RunAwayMessage_Face = RunAwayMessageData[1];
                    RunAwayMessage_FaceTexture2D = ((UnityEngine.Sprite)(UnityEngine.Resources.Load(RuntimeServices.Coerce(RuntimeServices.Coerce(RuntimeServices.Coerce("Texture/A0_TalkFace/Talk_Face_", typeof(string)), typeof(object)), typeof(string)) + RunAwayMessage_Face, typeof(UnityEngine.Sprite))));
                    try {
                        StaticFunction.ReverseDraw_FaceNum = int.Parse(RunAwayMessage_Face);
                    } catch (Exception) {
                        StaticFunction.ReverseDraw_FaceNum = 0;
                    }
                }
                RunAwayMessage_MessageNum = RunAwayMessageData[2];
                // Outside the AI turn the phase becomes null, which matches no branch. Later calls
                // then do nothing until other code assigns a phase, for example after the talk box
                // is dismissed.
                if (!AI_turn_Play) {
                    DCE_Wait = 0;
                    StaticFunction.Draw_TalkBox(RunAwayMessage_Face, RunAwayMessage_NameNum, RunAwayMessage_MessageNum, RunAwayMessage_FaceTexture2D, "Dead", true);
                    Destroy_Character_Phase = null;
                }
                else {
                    // During the AI turn the box is drawn with false as its last argument and
                    // closes by itself. The sequence waits AI_DeadTalk_MessageWait seconds and
                    // then moves on to the effect.
                    DCE_Wait = UnityEngine.Time.time + StaticData.AI_DeadTalk_MessageWait;
                    StaticFunction.Draw_TalkBox(RunAwayMessage_Face, RunAwayMessage_NameNum, RunAwayMessage_MessageNum, RunAwayMessage_FaceTexture2D, "Dead", false);
                    Destroy_Character_Phase_Next = "Play_DeathEffect";
                    Destroy_Character_Phase = "Wait";
                }
            }
            else {
                Destroy_Character_Phase = "Play_DeathEffect";
            }
        }
        else if (phase == ("Play_DeathEffect")) {
            // Any open talk object is closed first. DCE_Wait is reset so the check at the end can
            // tell whether an effect was started.
            StaticFunction.Scene_Talk_ObjectClose();
            DCE_Wait = 0;
            var characterType = DeadCharacterCalArray[DE_AI_i, 0];
            if (characterType == (2)) {
                CameraCenter(int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
                SelectCursorCenter(int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
                // For heroes the effect id is in column 92, for enemies and friends in column 65.
                // A value of "80" plays no effect and sets no wait.
                if (StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 92] != "80") {
                    // In FASTGAME "1", or in "2" during the AI part, effect 90 is played instead
                    // of the character's own effect.
                    if (StaticData.FASTGAME == "1" || (StaticData.FASTGAME == "2" && FirstClik=="AIPart")) {
                        StaticFunction.PlayEffect(90, int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 37]), false);
                        DCE_Wait = UnityEngine.Time.time + StaticData.DeadEffectWait;
                    }
                    else {
                        StaticFunction.PlayEffect(int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 92]), int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageHeroArray[DeadCharacterCalArray[DE_AI_i, 1], 37]), false);
                        DCE_Wait = UnityEngine.Time.time + StaticData.DeadEffectWait;
                    }
                }
                // Kill_Offense and Kill_Defense are "min~max" strings. Integer Random.Range
                // excludes its upper bound, so "3~5" gives 3 to 5 for the offense side. For the
                // defense side the bound passed is max − 1, so "3~5" gives only 3.
                Mometum_Dummy_String = Mometum_Kill_Offense.Split(new char[] {char.Parse("~")});
                // When a hero is removed, the enemy side gains the offense amount and the friend
                // side the defense amount. Friends (type 4) follow the same split.
                Mometum_Enemy_Data += UnityEngine.Random.Range(int.Parse(Mometum_Dummy_String[0]), int.Parse(Mometum_Dummy_String[1]) + 1);
                Mometum_Dummy_String = Mometum_Kill_Defense.Split(new char[] {char.Parse("~")});
                Mometum_Friend_Data += UnityEngine.Random.Range(int.Parse(Mometum_Dummy_String[0]), int.Parse(Mometum_Dummy_String[1]) - 1);
                Momentum_Action(Mometum_Friend_Data, Mometum_Enemy_Data);
            }
            else if (characterType == (3)) {
                CameraCenter(int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
                SelectCursorCenter(int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
                if (StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 65] != "80") {
                    if (StaticData.FASTGAME == "1" || (StaticData.FASTGAME == "2" && FirstClik=="AIPart")) {
                        StaticFunction.PlayEffect(90, int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 37]), false);
                        DCE_Wait = UnityEngine.Time.time + StaticData.DeadEffectWait;
                    }
                    else {
                        StaticFunction.PlayEffect(int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 65]), int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageEnemyArray[DeadCharacterCalArray[DE_AI_i, 1], 37]), false);
                        DCE_Wait = UnityEngine.Time.time + StaticData.DeadEffectWait;
                    }
                }
                // When an enemy is removed, the sides are swapped: the friend side gains the
                // offense amount.
                Mometum_Dummy_String = Mometum_Kill_Offense.Split(new char[] {char.Parse("~")});
                Mometum_Friend_Data += UnityEngine.Random.Range(int.Parse(Mometum_Dummy_String[0]), int.Parse(Mometum_Dummy_String[1]) + 1);
                Mometum_Dummy_String = Mometum_Kill_Defense.Split(new char[] {char.Parse("~")});
                Mometum_Enemy_Data += UnityEngine.Random.Range(int.Parse(Mometum_Dummy_String[0]), int.Parse(Mometum_Dummy_String[1]) - 1);
                Momentum_Action(Mometum_Friend_Data, Mometum_Enemy_Data);
            }
            else if (characterType == (4)) {
                CameraCenter(int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
                SelectCursorCenter(int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 37]));
                if (StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 65] != "80") {
                    if (StaticData.FASTGAME == "1" || (StaticData.FASTGAME == "2" && FirstClik=="AIPart")) {
                        StaticFunction.PlayEffect(90, int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 37]), false);
                        DCE_Wait = UnityEngine.Time.time + StaticData.DeadEffectWait;
                    }
                    else {
                        StaticFunction.PlayEffect(int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 65]), int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 36]), int.Parse(StageFriendArray[DeadCharacterCalArray[DE_AI_i, 1], 37]), false);
                        DCE_Wait = UnityEngine.Time.time + StaticData.DeadEffectWait;
                    }
                }
                Mometum_Dummy_String = Mometum_Kill_Offense.Split(new char[] {char.Parse("~")});
                Mometum_Enemy_Data += UnityEngine.Random.Range(int.Parse(Mometum_Dummy_String[0]), int.Parse(Mometum_Dummy_String[1]) + 1);
                Mometum_Dummy_String = Mometum_Kill_Defense.Split(new char[] {char.Parse("~")});
                Mometum_Friend_Data += UnityEngine.Random.Range(int.Parse(Mometum_Dummy_String[0]), int.Parse(Mometum_Dummy_String[1]) - 1);
                Momentum_Action(Mometum_Friend_Data, Mometum_Enemy_Data);
            }
            // With no effect started, the object is removed in the next call without waiting.
            if (DCE_Wait == 0) {
                Destroy_Character_Phase = "DestroyCharacterObject";
            }
            else {
                Destroy_Character_Phase_Next = "DestroyCharacterObject";
                Destroy_Character_Phase = "Wait";
            }
        }
        else if (phase == ("DestroyCharacterObject")) {
            // DestroyCharacterCalculation and Enemy_Drop_StageItem take the type code and index of
            // the current row. The drop call receives the code as a string such as "3".
            DCE_Wait = 0;
            DestroyCharacterCalculation(DeadCharacterCalArray[DE_AI_i, 0], DeadCharacterCalArray[DE_AI_i, 1]);
            Enemy_Drop_StageItem(DeadCharacterCalArray[DE_AI_i, 0].ToString(), DeadCharacterCalArray[DE_AI_i, 1]);
            // FASTGAME "0" uses the normal wait. Every other setting uses S_DeadEffectWait.
            if (StaticData.FASTGAME == "0") {
                DCE_Wait = UnityEngine.Time.time + StaticData.DeadEffectWait;
            }
            else {
                DCE_Wait = UnityEngine.Time.time + StaticData.S_DeadEffectWait;
            }
            Destroy_Character_Phase_Next = "Play_Effect_Loop";
            Destroy_Character_Phase = "Wait";
        }
        else if (phase == ("Play_Effect_Loop")) {
            // Moves to the next Cal row. Message rows return to the data phase, and later rows go
            // straight to the effect. Example: 3 rows with DAMessageCount 1 give row 1 →
            // "Play_DeathEffect", row 2 → "Play_DeathEffect", then DE_AI_i = 3 → "End".
            DE_AI_i++;
            if (DE_AI_i < DeadCharacterArrayCount) {
                if (DE_AI_i < DAMessageCount) {
                    Destroy_Character_Phase = "Runmessage_Data_Cal";
                }
                else if (DE_AI_i < DACount) {
                    Destroy_Character_Phase = "Play_DeathEffect";
                }
                else {
                    // The arrays are released only on this path. Reaching "End" from DeathDataCal
                    // leaves them allocated until the next "Start".
                    DeadCharacterArray = null;
                    DeadCharacterCalArray = null;
                    Destroy_Character_Phase = "End";
                }
            }
            else {
                DeadCharacterArray = null;
                DeadCharacterCalArray = null;
                Destroy_Character_Phase = "End";
            }
        }
        else if (phase == ("End")) {
            // "End" never changes Destroy_Character_Phase. The hand-off below only takes effect
            // through the caller's phase field.
            UnityEngine.MonoBehaviour.print("CharacterShot Reset");
            for (DestroyCharacterEffect_i = 0; DestroyCharacterEffect_i < (CharacterShotArray).Length; DestroyCharacterEffect_i++) {
                // Each non-empty entry is "type_index" with the same type codes (2, 3, 4). The
                // matching image object is passed to CharacterShot with false.
                if (!System.String.IsNullOrEmpty(CharacterShotArray[DestroyCharacterEffect_i])) {
                    CharacterShotArrayDummy = CharacterShotArray[DestroyCharacterEffect_i].Split(new char[] {char.Parse("_")});
                    var shotType = CharacterShotArrayDummy[0];
                    if (shotType == ("2")) {
                        CharacterShot(StageHeroImgArray[int.Parse(CharacterShotArrayDummy[1])], false);
                        UnityEngine.MonoBehaviour.print(RuntimeServices.Coerce(RuntimeServices.Coerce("CharacterShot 2 : ", typeof(string)), typeof(object)) + CharacterShotArrayDummy[1]);
                    }
                    else if (shotType == ("3")) {
                        CharacterShot(StageEnemyImgArray[int.Parse(CharacterShotArrayDummy[1])], false);
                        UnityEngine.MonoBehaviour.print(RuntimeServices.Coerce(RuntimeServices.Coerce("CharacterShot 3 : ", typeof(string)), typeof(object)) + CharacterShotArrayDummy[1]);
                    }
                    else if (shotType == ("4")) {
                        CharacterShot(StageFriendImgArray[int.Parse(CharacterShotArrayDummy[1])], false);
                        UnityEngine.MonoBehaviour.print(RuntimeServices.Coerce(RuntimeServices.Coerce("CharacterShot 4 : ", typeof(string)), typeof(object)) + CharacterShotArrayDummy[1]);
                    }
                }
            }
            // Replaced with an empty array of the same size, with the write index reset to 0.
            CharacterShotArray = new string[BaseMaxCharacterCount] as string[];
            CharacterShotArray_i = 0;
            // The caller's phase is set only for the three names listed. Any other
            // DestroyFunctionType hands nothing back.
            var functionType = DestroyFunctionType;
            if (functionType == ("Hero_Skill")) {
                SkillUsePlay_Phase = Destroy_Next_Phase;
            }
            else if (functionType == ("Hero_Dot_Play")) {
                Hero_Dot_Phase = Destroy_Next_Phase;
            }
            else if (functionType == ("AI_TurnUpdate")) {
                AI_Phase = Destroy_Next_Phase;
            }
        }
    }

    /// <summary>
    /// Shows the enemy turn banner. Touch input is left disabled and the enemy BGM id is parsed
    /// from EnemyTurn_BGM. TurnPlayerCloseTime is set to an absolute close time of now plus
    /// TurnMessageWait. The banner prefab path ends with Canvas_Screen_Data, so each screen layout
    /// loads its own prefab.
    /// </summary>
    public  virtual  void TurnMessageEnemy () {
        StaticFunction.ButtonClickSound(StaticSoundData.TurnMessage);
        StaticDataSheet.Insert_Touch_Ok = false;
        StaticFunction.Play_BGM(true, int.Parse(EnemyTurn_BGM));
        TurnMessageObjectType = "enemy";
        TurnPlayerCloseTime = UnityEngine.Time.time + StaticDataSheet.TurnMessageWait;
        StaticData.Stage_TurnMessage = UnityEngine.Object.Instantiate(((UnityEngine.GameObject)(UnityEngine.Resources.Load("Prefab/UI/Game/Message_TurnPlayer" + StaticData.Canvas_Screen_Data, typeof(UnityEngine.GameObject)))), new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
        StaticData.Stage_TurnMessage.SetActive(true);
    }

    /// <summary>
    /// Selects hero ChracterMenualNum as if it had been clicked. Camera dragging and touch input
    /// are blocked while state is rebuilt and touch input is re-enabled at the end.
    /// ChracterMenualCenter only decides whether the camera also recenters.
    /// </summary>
    public static void HeroMenualSelect_InGame ( int ChracterMenualNum, bool ChracterMenualCenter ) {
        CameraTouch.Camera_Move = false;
        Friend_TargetEnemyIcon = false;
        StaticDataSheet.Insert_Touch_Ok = false;
        // A "TalkBox" state is kept. Any other value becomes "true" and is later passed to
        // CreatPlayerButton.
        if (FirstClik != "TalkBox") {
            FirstClik = "true";
        }
        ClickHeroCheckInt = ChracterMenualNum;
        // Columns 36 and 37 give the hero's x and y, stored as the click position.
        ClickX = int.Parse(StageHeroArray[ClickHeroCheckInt, 36]);
        ClickY = int.Parse(StageHeroArray[ClickHeroCheckInt, 37]);
        HeroCalculation(ClickHeroCheckInt, false, false, null);
        // When the state screen is open, the hero's equipment in columns 24–28 and HP/MP in
        // columns 7–8 are copied into State_Script backups before Data_Start is raised.
        if (NowStateOn == true) {
            State_Script.State_Character_Num = ClickHeroCheckInt;
            State_Script.State_Character_Type = "hero";
            State_Script.Bakup_Equip_R_Weapon = StageHeroArray[State_Script.State_Character_Num, 24];
            State_Script.Bakup_Equip_L_Weapon = StageHeroArray[State_Script.State_Character_Num, 25];
            State_Script.Bakup_Equip_Headgear = StageHeroArray[State_Script.State_Character_Num, 26];
            State_Script.Bakup_Equip_Armor = StageHeroArray[State_Script.State_Character_Num, 27];
            State_Script.Bakup_Equip_Accessory = StageHeroArray[State_Script.State_Character_Num, 28];
            State_Script.Bakup_Hp = StageHeroArray[State_Script.State_Character_Num, 7];
            State_Script.Bakup_Mp = StageHeroArray[State_Script.State_Character_Num, 8];
            State_Script.Data_Start = true;
        }
        // During the "event" turn phase the cursor and camera stay where they are.
        if (TurnPhase != "event") {
            SelectCursorCenter(ClickX, ClickY);
            if (ChracterMenualCenter == true) {
                CameraCenter(ClickX, ClickY);
            }
        }
        ClickSelect = "hero";
        TargetSelect = ClickSelect;
        Stage_Skill_Block = false;
        StaticDataSheet.CameraTouch = true;
        StaticDataSheet.Animation_Effect_ing = false;
        StaticData.CharacterMoveAnimation_End = true;
        // Input flags are restored only after every calculation above has run.
        StaticDataSheet.ButtonTouch = true;
        StaticDataSheet.Insert_Touch_Ok = true;
        Static_Face_Right_Object.SetActive(false);
        Static_Face_Right_Buff_Object.SetActive(false);
        L_Skill_UI_Ckeck = null;
        R_Skill_UI_Ckeck = null;
        // The right-side face panels are hidden and the skill UI checks cleared, then the left
        // face and buttons are redrawn for this hero.
        GUI_Draw_LeftFace("hero", ChracterMenualNum, false);
        CreatPlayerButton("hero", ClickHeroCheckInt, FirstClik);
    }

    /// <summary>
    /// Friend version of manual selection. It also resolves or clears the friend's stored manual
    /// target. Unlike the hero version, FirstClik is always set to "true" and the enemy target icon
    /// flag is turned on.
    /// </summary>
    public static void FriendMenualSelect_InGame ( int ChracterMenualNum, bool ChracterMenualCenter ) {
        CameraTouch.Camera_Move = false;
        Friend_TargetEnemyIcon = true;
        StaticDataSheet.Insert_Touch_Ok = false;
        FirstClik = "true";
        ClickTargetCheckInt = ChracterMenualNum;
        TargetPositionX = int.Parse(StageFriendArray[ClickTargetCheckInt, 36]);
        TargetPositionY = int.Parse(StageFriendArray[ClickTargetCheckInt, 37]);
        // Type code 4 tells FriendEnemyCalculation to use the friend array.
        FriendEnemyCalculation(4, ClickTargetCheckInt, false, false);
        if (NowStateOn == true) {
            State_Script.State_Character_Num = ClickTargetCheckInt;
            State_Script.State_Character_Type = "friend";
            // Only the accessory (column 63) and HP/MP are backed up for friends.
            State_Script.Bakup_Equip_Accessory = StageFriendArray[State_Script.State_Character_Num, 63];
            State_Script.Bakup_Hp = StageFriendArray[State_Script.State_Character_Num, 7];
            State_Script.Bakup_Mp = StageFriendArray[State_Script.State_Character_Num, 8];
            State_Script.Data_Start = true;
        }
        ClickSelect = "friend";
        TargetSelect = ClickSelect;
        if (TurnPhase != "event") {
            SelectCursorCenter(TargetPositionX, TargetPositionY);
            if (ChracterMenualCenter == true) {
                CameraCenter(TargetPositionX, TargetPositionY);
            }
        }
        // Column 43 holds the manual target as "a_b" or a single value. Column 44 holds its type
        // code: "2" hero, "4" friend, "3" enemy.
        if (StageFriendArray[ClickTargetCheckInt, 43] != null && StageFriendArray[ClickTargetCheckInt, 43] != "false") {
            FriendMenualTarget_Num_Dummy = StageFriendArray[ClickTargetCheckInt, 43].Split(new char[] {char.Parse("_")});
            var targetType = StageFriendArray[ClickTargetCheckInt,44];
            if (targetType == "2") {
                FriendMenualTarget_Type = "hero";
            }
            else if (targetType == "4") {
                FriendMenualTarget_Type = "friend";
            }
            else if (targetType == "3") {
                FriendMenualTarget_Type = "enemy";
            }
            // With two or more parts the second part is the target index. Example: "1_5" gives
            // index 5, while "5" alone gives 5.
            if (FriendMenualTarget_Num_Dummy.Length > 1) {
                FriendMenualTarget_Num = FriendMenualTarget_Num_Dummy[1];
            }
            else {
                FriendMenualTarget_Num = FriendMenualTarget_Num_Dummy[0];
            }
            // If the target's column 35 is "1", the marker DeathDataCal collects by, the stored
            // target is dropped. Any type other than hero or friend is looked up in the enemy
            // array.
            if ((FriendMenualTarget_Type == "hero" ? StageHeroArray[int.Parse(FriendMenualTarget_Num), 35] : FriendMenualTarget_Type == "friend" ? StageFriendArray[int.Parse(FriendMenualTarget_Num), 35] : StageEnemyArray[int.Parse(FriendMenualTarget_Num), 35]) =="1") {
                // Writing "false" back clears the target in the stage data so later selections
                // skip it.
                StageFriendArray[ClickTargetCheckInt,43] = "false";
                FriendMenualTarget_Num_Dummy = new string[3];
                FriendMenualTarget_Num = null;
                FriendMenualTarget_Type = null;
            }
        }
        else {
            // With no target, the target fields reset to an empty three-slot array and nulls.
            FriendMenualTarget_Num_Dummy = new string[3];
            FriendMenualTarget_Num = null;
            FriendMenualTarget_Type = null;
        }
        Stage_Skill_Block = false;
        StaticDataSheet.CameraTouch = true;
        StaticDataSheet.Animation_Effect_ing = false;
        StaticData.CharacterMoveAnimation_End = true;
        StaticDataSheet.ButtonTouch = true;
        StaticDataSheet.Insert_Touch_Ok = true;
        Static_Face_Right_Object.SetActive(false);
        Static_Face_Right_Buff_Object.SetActive(false);
        L_Skill_UI_Ckeck = null;
        R_Skill_UI_Ckeck = null;
        // UI is rebuilt with ClickTargetCheckInt, which equals ChracterMenualNum.
        GUI_Draw_LeftFace("friend", ClickTargetCheckInt, false);
        CreatPlayerButton("friend", ClickTargetCheckInt, FirstClik);
    }
}
