/*
 * Writes the whole state of the running stage into PlayerPrefs for one save slot, with every key
 * ending in the slot string passed in. It first recounts the units still in play and stamps the
 * current date. It then stores scalar progress values, camera and light settings and several flag
 * arrays. Next it flattens each two-dimensional character, item, inventory and condition table
 * into one caret-joined string per row, stored under an index-numbered key. The working buffers
 * and loop counters are class members rather than locals, so each buffer must be written out
 * before it is reallocated for the next table, and PlayerPrefs.Save commits everything at the end.
 */
using UnityEngine;
using System;

using UnityEngine.SceneManagement;                              //シーン切り替え

using UnityEngine.Networking;

public partial class GameManager : MonoBehaviour
{
        //+++++++++++オーバーライド++++++++++++++
		    // =====2D GameFileSave=====

            public virtual void GameSaveFile(string GameFileNumString)
            {
                //現在ユニット数更新
                    NowHeroCount = 0;
                        // The three live counts are zeroed before the loops below, so saving more
                        // than once does not add onto totals left from an earlier call.
                        NowFriendCount = 0;
                            NowEnemyCount = 0;


                            //30ヒーロー設定の場合は、敗北済みは、現在数に加えない
                                for (AllyC_i = 0; AllyC_i < MaxHeroCount; AllyC_i++)
                                {
                                    // Column 35 of a unit row must read exactly "0" for the unit
                                    // to count as present; any other text, or null, leaves it out.
                                    // For example, three heroes whose column 35 holds "0", "1" and
                                    // "0" give NowHeroCount 2. The loop runs to MaxHeroCount, so
                                    // the hero table needs at least that many rows.
                                    if (StageHeroArray[AllyC_i, 35] == "0")
                                    {
                                        NowHeroCount++;
                                    }
                                }

                            // Friends are counted by the same column 35 rule, up to MaxFriendCount
                            // rows.
                            for (AllyC_i = 0; AllyC_i < MaxFriendCount; AllyC_i++)
                            {
                                if (StageFriendArray[AllyC_i, 35] == "0")
                                {
                                    NowFriendCount++;
                                }
                            }

                            // Enemies are counted the same way, up to MaxEnemyCount rows; all
                            // three counts are written further down under the Game_Now...Count
                            // keys.
                            for (AllyC_i = 0; AllyC_i < MaxEnemyCount; AllyC_i++)
                            {
                                if (StageEnemyArray[AllyC_i, 35] == "0")
                                {
                                    NowEnemyCount++;
                                }
                            }


                    //いままでプレイしていた日付を保存
                        StaticSystemFunction.YearString = string.Format("{0:yyyy}", System.DateTime.Now);
                            // Each date part is formatted from its own DateTime.Now read, as
                            // two-digit text such as "07" for the month; the four-digit year comes
                            // from the line above.
                            StaticSystemFunction.MonthString = string.Format("{0:MM}", System.DateTime.Now);
                            StaticSystemFunction.DayString = string.Format("{0:dd}", System.DateTime.Now);
                        
                            // The "hh" pattern gives the hour on a 12-hour clock as two digits
                            // with no AM/PM marker, and "mm" on the next line is minutes, unlike
                            // "MM" above, which is the month.
                            StaticSystemFunction.TimeString = string.Format("{0:hh}", System.DateTime.Now);
                            StaticSystemFunction.MinuteString = string.Format("{0:mm}", System.DateTime.Now);
                        
                        
                    // GameDataNum must be set before any key is built, because every key below is
                    // suffixed with it. With slot "1", hero row 0 is stored as
                    // "Game_StageHeroArray_0_1", so different slot strings keep separate entries.
                    GameDataNum = GameFileNumString;

                    // One entry per help object, from index 0 up to HelpObjectMax - 1, each
                    // written as text; ViewHelpMessage must have at least HelpObjectMax elements
                    // or the indexing throws.
                    for(GameSaveFile_x = 0; GameSaveFile_x < StaticFunction.HelpObjectMax; GameSaveFile_x++)       PlayerPrefs.SetString("ViewHelpMessage_" + GameSaveFile_x.ToString() + "_" + GameDataNum, StaticFunction.ViewHelpMessage[GameSaveFile_x]);


                //ヘルプゲーム討伐報酬について設定しているか
                    PlayerPrefs.SetInt("Enemy_Drop_Equip_Now" + GameDataNum, Enemy_Drop_Equip_Now);
                    // Enemy_Drop_Equip_Max is also added to the stage item count further down to
                    // decide how many item rows get written, so this stored value and those rows
                    // stay in step.
                    PlayerPrefs.SetInt("Enemy_Drop_Equip_Max" + GameDataNum, Enemy_Drop_Equip_Max);

                //連続アイテム取得数
                    PlayerPrefs.SetInt("BonusItemGet_Amount_" + GameDataNum, BonusItemGet_Amount);

                    // The five momentum totals are stored as floats; the per-unit momentum arrays
                    // are written later, inside the hero, enemy and friend loops.
                    PlayerPrefs.SetFloat("Momentum_Friend_Count_" + GameDataNum, Momentum_Friend_Count);
                    PlayerPrefs.SetFloat("Momentum_Enemy_Count_" + GameDataNum, Momentum_Enemy_Count);
                    PlayerPrefs.SetFloat("Momentum_DamagePercent_" + GameDataNum, Momentum_DamagePercent);
                    PlayerPrefs.SetFloat("Momentum_Count_" + GameDataNum, Momentum_Count);
                    PlayerPrefs.SetFloat("Momentum_AI_Count_" + GameDataNum, Momentum_AI_Count);

                //編集開始時のコンディション付与
                    //+++インベントリ装備の初撃使用コンディション値を、使用可能にしておく ++++

                    //インベントリアイテムから配置した場合にのみ、初期化。
                    //初期コンディションの場合は、
                    //16番目のパッシブコンディションではない場合のみ
                    //追加コンディションの場合は、
                    //15番目を初撃に使用
                    PlayerPrefs.SetInt("StartFirstBuff_Int_" + GameDataNum, StartFirstBuff_Int);
                    // The first-strike target and condition number are stored as text, next to the
                    // StartFirstBuff_Int value saved just above.
                    PlayerPrefs.SetString("First_Condition_Target_Array_" + GameDataNum, First_Condition_Target_Array);
                    PlayerPrefs.SetString("First_Insert_Condition_Num_" + GameDataNum, First_Insert_Condition_Num);

                    //表示アイテム
                    PlayerPrefs.SetString("View_All_Drop_Item_" + GameDataNum, StaticData.View_All_Drop_Item);

                //難易度ゲーム設定
                    PlayerPrefs.SetInt("Game_Difficult_Num_" + GameDataNum, StaticDataSheet.Difficult_Num);

                //いままでプレイしていた日付を保存
                    PlayerPrefs.SetString("Game_Load_YearString_" + GameDataNum, StaticSystemFunction.YearString);
                    // The date pieces formatted at the top are stored as separate strings, so the
                    // slot records when it was last saved as text parts rather than as one
                    // timestamp.
                    PlayerPrefs.SetString("Game_Load_MonthString_" + GameDataNum, StaticSystemFunction.MonthString);
                    PlayerPrefs.SetString("Game_Load_DayString_" + GameDataNum, StaticSystemFunction.DayString);
                    PlayerPrefs.SetString("Game_Load_TimeString_" + GameDataNum, StaticSystemFunction.TimeString);
                    PlayerPrefs.SetString("Game_Load_MinuteString_" + GameDataNum, StaticSystemFunction.MinuteString);

                //タイトル文字表示数
                    PlayerPrefs.SetInt("Game_TitleStringNum_" + GameDataNum, StaticData.TitleStringNum);

                //所持金保存
                    PlayerPrefs.SetInt("Game_HeroGold_" + GameDataNum, StaticData.HeroGold);

                //ファイル名
                    PlayerPrefs.SetString("Game_StageFileName_" + GameDataNum, SceneManager.GetActiveScene().name);

                //章の名前を記録
                    PlayerPrefs.SetString("Game_Stage_Num" + GameDataNum, StageSettingData.BaseStageSetting[0, 0]);

                    //STEP：　2018 / 7
                    //現在のステージ番号を、保存&ロードしてもリセットされないよう、修正
                    PlayerPrefs.SetInt("Game_stageNumber_" + GameDataNum, stageNumber);
                    // Turn progress and unit totals follow; the live counts saved here are the
                    // ones recomputed at the start of this method.
                    PlayerPrefs.SetInt("Game_StageTurnInt_" + GameDataNum, StageTurnInt);
                    PlayerPrefs.SetInt("Game_StageMaxTurn_" + GameDataNum, StageMaxTurn);
                    PlayerPrefs.SetInt("Game_NowHeroCount_" + GameDataNum, NowHeroCount);
                    PlayerPrefs.SetInt("Game_NowEnemyCount_" + GameDataNum, NowEnemyCount);
                    PlayerPrefs.SetInt("Game_NowFriendCount_" + GameDataNum, NowFriendCount);
                    // The max counts are the same row limits the counting loops at the top used.
                    PlayerPrefs.SetInt("Game_MaxHeroCount_" + GameDataNum, MaxHeroCount);
                    PlayerPrefs.SetInt("Game_MaxEnemyCount_" + GameDataNum, MaxEnemyCount);
                    PlayerPrefs.SetInt("Game_MaxFriendCount_" + GameDataNum, MaxFriendCount);

                    // These stage setting counts size every per-unit loop below, so they tell how
                    // many indexed hero, enemy and friend keys this save writes; for example,
                    // StageSetting_EnemyCount 4 means enemy keys with index 0 to 3.
                    PlayerPrefs.SetInt("Game_StageSetting_HeroCount_" + GameDataNum, StageSettingData.StageSetting_HeroCount);
                    PlayerPrefs.SetInt("Game_StageSetting_EnemyCount_" + GameDataNum, StageSettingData.StageSetting_EnemyCount);
                    PlayerPrefs.SetInt("Game_StageSetting_FriendCount_" + GameDataNum, StageSettingData.StageSetting_FriendCount);

                    //勝利数
                    PlayerPrefs.SetInt("Game_Small_WinCount_" + GameDataNum, Small_WinCount);

                    //イベント管理
                    PlayerPrefs.SetInt("Game_EventContInt_" + GameDataNum, EventContInt);

                    //クリック中のキャラ
                    PlayerPrefs.SetInt("Game_ClickHeroCheckInt_" + GameDataNum, ClickHeroCheckInt);
                    //クリック中のターゲットキャラ
                    PlayerPrefs.SetInt("Game_ClickTargetCheckInt_" + GameDataNum, ClickTargetCheckInt);

                    //キャラ移動後のキャライベント位置再配置計算
                    PlayerPrefs.SetInt("Game_FileLoad_TargetCal_X_" + GameDataNum, FileLoad_TargetCal_X);
                    // The X and Y recalculation values are saved as a pair of separate integers.
                    PlayerPrefs.SetInt("Game_FileLoad_TargetCal_Y_" + GameDataNum, FileLoad_TargetCal_Y);

                    //クリック箇所
                    PlayerPrefs.SetString("Game_ClickSelect_" + GameDataNum, ClickSelect);

                    //カメラ状態を保存
                    PlayerPrefs.SetFloat("Game_orthographicSize_" + GameDataNum, Camera.main.orthographicSize);
                    // Camera.main has to find a camera tagged MainCamera that carries a Light
                    // component. If either is missing, this access throws before the remaining
                    // values and PlayerPrefs.Save are reached.
                    PlayerPrefs.SetFloat("Game_Lighti_" + GameDataNum, Camera.main.GetComponent<Light>().intensity);
                    // Color's indexer maps 0 to red, 1 to green, 2 to blue and 3 to alpha, so
                    // these four keys hold the light colour channel by channel.
                    PlayerPrefs.SetFloat("Game_Light0_" + GameDataNum, Camera.main.GetComponent<Light>().color[0]);
                    PlayerPrefs.SetFloat("Game_Light1_" + GameDataNum, Camera.main.GetComponent<Light>().color[1]);
                    PlayerPrefs.SetFloat("Game_Light2_" + GameDataNum, Camera.main.GetComponent<Light>().color[2]);
                    PlayerPrefs.SetFloat("Game_Light3_" + GameDataNum, Camera.main.GetComponent<Light>().color[3]);

                    //STEP：　2016 / 2 / 7
                    //コンティニュー時にラスト位置に戻ってしまう不具合を修正
                    for (GameSaveFile_x = 0; GameSaveFile_x < StaticData.Switch_Scene.Length; GameSaveFile_x++)
                    {
                        // Every element of Switch_Scene is written under its own index, and the
                        // loop bound is the array's own length, so a longer array simply produces
                        // more keys.
                        PlayerPrefs.SetInt("Game_Switch_Scene_" + GameSaveFile_x.ToString() + "_" + GameDataNum, StaticData.Switch_Scene[GameSaveFile_x]);
                    }

                    //武器の回数設定を保存
                    for (GameSaveFile_x = 0; GameSaveFile_x < StaticData.HeroSheet_Max; GameSaveFile_x++)
                    {
                        // The loop runs to HeroSheet_Max, so SkillUse_ReCall needs at least that
                        // many entries.
                        PlayerPrefs.SetInt("Game_SkillUse_ReCall_" + GameSaveFile_x.ToString() + "_" + GameDataNum, SkillUse_ReCall[GameSaveFile_x]);
                    }

                    //ヘルプ文言表示回数
                    for (GameSaveFile_x = 0; GameSaveFile_x < StaticData.HelpMessageStringArray.Length; GameSaveFile_x++)
                    {
                        // The bound is the length of HelpMessageStringArray, but the values come
                        // from Draw_HelpMessage_Array, which therefore has to be at least as long.
                        PlayerPrefs.SetInt("Game_Draw_HelpMessage_Array_" + GameSaveFile_x.ToString() + "_" + GameDataNum, StaticData.Draw_HelpMessage_Array[GameSaveFile_x]);
                    }

                    //章の状態を保存---------------

                        //▽編集_STEP_2018 / 7
                        //ステージが外部リソース化されたため、始めの見出しを除き、ステージの設定を新たに記録し直す必要
                        
                        //しかし、
                        //セーブするデータは、だいたいが文字だけのため、
                        //ステージで参照するデータは、変える必要は無し。
                        
                        //今回は、以下８のキャラ記録
                            //StageHeroArray[]
                            //StageEnemyArray[]
                            //StageFriendArray[]
                        //初期から差し替えになる、アイテム記録
                            //StageItemArray[]
                        //インベントリの更新状況を記録
                            //HeroArrayData[]
                            //Inventory[]
                        //習得条件を記録
                            //PassiveStageHeroConditionArray[]
                            //StageHeroConditionArray[]
                            //StageHeroConditionTurnArray[]
                        
                


                        //ステージ状況保存
                            //キャラ保存
                                //&で分けて記録
                                    //StageHeroArray[0,0] : Koh
                                    //StageHeroArray[0,1] : Lv1
                                    //StageHeroArray[0,2] : HP15
                                    //となっているが、
                                    //Lvやステータスの増減があったため、一つの欄にまとめて保存するように、修正。
                                    //Koh^Lv1^HP15^Str4

                            //キャラ作成
                                //StageHeroArray作成
                                Save_StageHeroArray = new String[StageSettingData.StageSetting_HeroCount];



                                //一人目から順に、数分
                                for (GameSaveFile_x = 0; GameSaveFile_x < StageSettingData.StageSetting_HeroCount; GameSaveFile_x++)
                                {
                                    //現在のキャラの能力を回す
                                    for (GameSaveFile_y = 0; GameSaveFile_y < CharacterDataSheet.MaxHeroArrayCount; GameSaveFile_y++)
                                    {
                                        // Field 0 starts the row string and each later field is
                                        // added after a caret, so a row of N fields gives N - 1
                                        // carets; a row holding "A", "5" and "12" becomes
                                        // "A^5^12".
                                        if (GameSaveFile_y == 0)
                                        {
                                            // Assigning here, rather than appending, discards
                                            // whatever the entry held before. A null field 0
                                            // leaves the entry null, and C# treats null as empty
                                            // text when later fields are appended to it.
                                            Save_StageHeroArray[GameSaveFile_x] = StageHeroArray[GameSaveFile_x, GameSaveFile_y];
                                        }
                                        else
                                        {
                                            //能力欄が残っている場合は、^でくくる。
                                            Save_StageHeroArray[GameSaveFile_x] = Save_StageHeroArray[GameSaveFile_x] + "^" + StageHeroArray[GameSaveFile_x, GameSaveFile_y];
                                        }

                                    }
                                }
                                //エネミー保存
                                    //キャラ作成(敵)
                                        //StageEnemyArray作成
                                        Save_StageEnemyArray = new String[StageSettingData.StageSetting_EnemyCount];

                                        //一人目から順に、数分
                                        for (GameSaveFile_x = 0; GameSaveFile_x < StageSettingData.StageSetting_EnemyCount; GameSaveFile_x++)
                                        {
                                            //現在のキャラの能力を回す
                                            for (GameSaveFile_y = 0; GameSaveFile_y < EnemyDataSheet.MaxEnemyArrayCount; GameSaveFile_y++)
                                            {
                                                // Enemy rows use the same join as hero rows, but the
                                                // column count comes from
                                                // EnemyDataSheet.MaxEnemyArrayCount instead of the
                                                // hero sheet width. A field that itself contains a
                                                // caret would make its boundary impossible to tell
                                                // apart from the separators.
                                                if (GameSaveFile_y == 0)
                                                {
                                                    // The newly allocated String array starts with every
                                                    // entry null, so this first assignment is what gives
                                                    // each enemy entry a value.
                                                    Save_StageEnemyArray[GameSaveFile_x] = StageEnemyArray[GameSaveFile_x, GameSaveFile_y];
                                                }
                                                else
                                                {
                                                    //能力欄が残っている場合は、^でくくる。
                                                    Save_StageEnemyArray[GameSaveFile_x] = Save_StageEnemyArray[GameSaveFile_x] + "^" + StageEnemyArray[GameSaveFile_x, GameSaveFile_y];
                                                }

                                            }
                                        }

                                    //キャラ作成(味方)
                                        //StageFriendArray作成
                                        Save_StageFriendArray = new String[StageSettingData.StageSetting_FriendCount];

                                        //一人目から順に、数分
                                        for (GameSaveFile_x = 0; GameSaveFile_x < StageSettingData.StageSetting_FriendCount; GameSaveFile_x++)
                                        {
                                            //現在のキャラの能力を回す
                                            for (GameSaveFile_y = 0; GameSaveFile_y < EnemyDataSheet.MaxEnemyArrayCount; GameSaveFile_y++)
                                            {
                                                // Friend rows are joined using the enemy column
                                                // count, EnemyDataSheet.MaxEnemyArrayCount, so
                                                // StageFriendArray must be at least that wide.
                                                if (GameSaveFile_y == 0)
                                                {
                                                    Save_StageFriendArray[GameSaveFile_x] = StageFriendArray[GameSaveFile_x, GameSaveFile_y];
                                                }
                                                else
                                                {
                                                    //能力欄が残っている場合は、^でくくる。
                                                    Save_StageFriendArray[GameSaveFile_x] = Save_StageFriendArray[GameSaveFile_x] + "^" + StageFriendArray[GameSaveFile_x, GameSaveFile_y];
                                                }

                                            }
                                        }

                                //現在編集ステージの情報を記録
                                    //ヒーロー保存
                                        for (GameSaveFile_x = 0; GameSaveFile_x < StageSettingData.StageSetting_HeroCount; GameSaveFile_x++)
                                        {
                                            // Rows are written only after all of them are built;
                                            // with slot "2", hero 3 lands under
                                            // "Game_StageHeroArray_3_2".
                                            PlayerPrefs.SetString("Game_StageHeroArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Save_StageHeroArray[GameSaveFile_x]);
                                        }
                                    //エネミー保存
                                        for (GameSaveFile_x = 0; GameSaveFile_x < StageSettingData.StageSetting_EnemyCount; GameSaveFile_x++)
                                        {
                                            // Enemies follow the same pattern, with one key per
                                            // row up to StageSetting_EnemyCount.
                                            PlayerPrefs.SetString("Game_StageEnemyArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Save_StageEnemyArray[GameSaveFile_x]);
                                        }
                                    //友軍保存
                                        for (GameSaveFile_x = 0; GameSaveFile_x < StageSettingData.StageSetting_FriendCount; GameSaveFile_x++)
                                        {
                                            // Friends are written likewise, keyed by friend index
                                            // and slot.
                                            PlayerPrefs.SetString("Game_StageFriendArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Save_StageFriendArray[GameSaveFile_x]);
                                        }

                                    //入手アイテム保存(敵落ち分)
                                        Save_StageItemArray = new String[StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Max];
                            
                                        // The item table is saved with room for the placed stage
                                        // items plus every enemy drop slot; for example,
                                        // StageSetting_ItemCount 10 and Enemy_Drop_Equip_Max 3
                                        // give 13 rows, keys 0 through 12. StageItemArray must
                                        // have at least that many rows and MaxItemArrayCount
                                        // columns.
                                        for (GameSaveFile_x = 0; GameSaveFile_x < StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Max; GameSaveFile_x++)
                                        {
                                            //現在のキャラの能力を回す
                                            for (GameSaveFile_y = 0; GameSaveFile_y < MaxItemArrayCount; GameSaveFile_y++)
                                            {
                                                // Item rows join their MaxItemArrayCount fields with
                                                // the same caret rule as the character rows.
                                                if (GameSaveFile_y == 0)
                                                {
                                                    Save_StageItemArray[GameSaveFile_x] = StageItemArray[GameSaveFile_x, GameSaveFile_y];
                                                }
                                                else
                                                {
                                                    //能力欄が残っている場合は、^でくくる。
                                                    Save_StageItemArray[GameSaveFile_x] = Save_StageItemArray[GameSaveFile_x] + "^" + StageItemArray[GameSaveFile_x, GameSaveFile_y];
                                                }

                                            }
                                        }

                                        // The bound is recomputed from the same two values, so it
                                        // matches the buffer length allocated above as long as
                                        // neither value changes between the two loops.
                                        for (GameSaveFile_x = 0; GameSaveFile_x < StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Max; GameSaveFile_x++)
                                        {
                                            // Each item row is stored under the
                                            // Game_StageItemArray_ prefix with its row index.
                                            PlayerPrefs.SetString("Game_StageItemArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Save_StageItemArray[GameSaveFile_x]);
                                        }



                                //現在のシート情報を記録(仕様 : ヒーローに装備状況記録あり)
                                    //ヒーロー保存
                                        Save_StageHeroArray = new String[StaticData.HeroSheet_Max];
                            
                                        // Reusing Save_StageHeroArray here works only because the
                                        // stage hero rows were already written to PlayerPrefs
                                        // above; moving this block earlier would overwrite them
                                        // before they are stored. The loop now covers
                                        // HeroSheet_Max rows of CharacterDataSheet.HeroArrayData
                                        // rather than the stage hero count.
                                        for (GameSaveFile_x = 0; GameSaveFile_x < StaticData.HeroSheet_Max; GameSaveFile_x++)
                                        {
                                            //現在のキャラの能力を回す
                                            for (GameSaveFile_y = 0; GameSaveFile_y < CharacterDataSheet.MaxHeroArrayCount; GameSaveFile_y++)
                                            {
                                                // Same caret join, reading the hero sheet instead of
                                                // the stage table.
                                                if (GameSaveFile_y == 0)
                                                {
                                                    Save_StageHeroArray[GameSaveFile_x] = CharacterDataSheet.HeroArrayData[GameSaveFile_x, GameSaveFile_y];
                                            }
                                                else
                                                {
                                                    //能力欄が残っている場合は、^でくくる。
                                                    Save_StageHeroArray[GameSaveFile_x] = Save_StageHeroArray[GameSaveFile_x] + "^" + CharacterDataSheet.HeroArrayData[GameSaveFile_x, GameSaveFile_y];
                                            }

                                            }
                                        }

                                    //インベントリ保存
                                        Save_StageItemArray = new String[InventoryDataSheet.AllInventoryMax];
                            
                                        // Save_StageItemArray is likewise refilled only after the
                                        // stage item rows were written, now with one inventory row
                                        // per AllInventoryMax entry, each with
                                        // AllInventoryCountMax fields.
                                        for (GameSaveFile_x = 0; GameSaveFile_x < InventoryDataSheet.AllInventoryMax; GameSaveFile_x++)
                                        {
                                            //現在のキャラの能力を回す
                                            for (GameSaveFile_y = 0; GameSaveFile_y < InventoryDataSheet.AllInventoryCountMax; GameSaveFile_y++)
                                            {
                                                // Inventory fields use the same
                                                // first-assign-then-append rule.
                                                if (GameSaveFile_y == 0)
                                                {
                                                    Save_StageItemArray[GameSaveFile_x] = InventoryDataSheet.Inventory[GameSaveFile_x, GameSaveFile_y];
                                            }
                                                else
                                                {
                                                    //能力欄が残っている場合は、^でくくる。
                                                    Save_StageItemArray[GameSaveFile_x] = Save_StageItemArray[GameSaveFile_x] + "^" + InventoryDataSheet.Inventory[GameSaveFile_x, GameSaveFile_y];
                                            }

                                            }
                                        }
                            


                                        // Both sheet tables are built before either is written, so
                                        // neither buffer may be touched between building and these
                                        // two loops.
                                        for (GameSaveFile_x = 0; GameSaveFile_x < StaticData.HeroSheet_Max; GameSaveFile_x++)
                                        {
                                            // Hero sheet rows go under the Game_SheetHeroArray_
                                            // prefix, separate from the stage hero rows written
                                            // earlier.
                                            PlayerPrefs.SetString("Game_SheetHeroArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Save_StageHeroArray[GameSaveFile_x]);
                                        }

                                        // Inventory rows use the Game_SheetInvenArray_ prefix and
                                        // run to AllInventoryMax, matching the buffer size.
                                        for (GameSaveFile_x = 0; GameSaveFile_x < InventoryDataSheet.AllInventoryMax; GameSaveFile_x++)
                                        {
                                            PlayerPrefs.SetString("Game_SheetInvenArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Save_StageItemArray[GameSaveFile_x]);
                                        }
                                        
                                

                                //条件保存
                                    //String配列作成
                                        //ヒーローの味方全部の、習得条件を保存する様に、修正。以下作成
                                            //PassiveStageHeroConditionArray
                                            //StageHeroConditionArray
                                            //StageHeroConditionTurnArray

                                        Save_ConditionArray_0 = new String[StageSettingData.StageSetting_HeroCount];
                                        // Four parallel buffers hold one joined string per hero:
                                        // passive conditions, conditions, their turn counts and
                                        // skill action turns.
                                        Save_ConditionArray_1 = new String[StageSettingData.StageSetting_HeroCount];
                                        Save_ConditionArray_2 = new String[StageSettingData.StageSetting_HeroCount];
                                        Save_ConditionArray_3 = new String[StageSettingData.StageSetting_HeroCount];



                                        //キャラクターの数
                                        for (GameSaveFile_x = 0; GameSaveFile_x < StageSettingData.StageSetting_HeroCount; GameSaveFile_x++)
                                        {
                                            //コンディションの数
                                            for (GameSaveFile_y = 0; GameSaveFile_y < StaticData.ConditionSheet_Max; GameSaveFile_y++)
                                            {
                                                // All four condition tables are walked with the same
                                                // column index over ConditionSheet_Max columns, so
                                                // every hero row produces four strings with the same
                                                // number of caret-separated fields.
                                                if (GameSaveFile_y == 0)
                                                {
                                                    Save_ConditionArray_0[GameSaveFile_x] = PassiveStageHeroConditionArray[GameSaveFile_x, GameSaveFile_y];
                                                    Save_ConditionArray_1[GameSaveFile_x] = StageHeroConditionArray[GameSaveFile_x, GameSaveFile_y];
                                                    // Turn values are converted to text with ToString,
                                                    // while the other three tables are read directly as
                                                    // strings.
                                                    Save_ConditionArray_2[GameSaveFile_x] = StageHeroConditionTurnArray[GameSaveFile_x, GameSaveFile_y].ToString();
                                                    // The fourth hero string comes from
                                                    // SkillActionTurn_SaveArray; enemies store a target
                                                    // table in this position instead, and friends store
                                                    // no fourth string at all.
                                                    Save_ConditionArray_3[GameSaveFile_x] = SkillActionTurn_SaveArray[GameSaveFile_x, GameSaveFile_y];
                                                }
                                                else
                                                {
                                                    //能力欄が残っている場合は、^でくくる。
                                                    Save_ConditionArray_0[GameSaveFile_x] = Save_ConditionArray_0[GameSaveFile_x] + "^" + PassiveStageHeroConditionArray[GameSaveFile_x, GameSaveFile_y];
                                                    Save_ConditionArray_1[GameSaveFile_x] = Save_ConditionArray_1[GameSaveFile_x] + "^" + StageHeroConditionArray[GameSaveFile_x, GameSaveFile_y];
                                                    // Appending keeps column order, so field k of each
                                                    // string is column k of its table; for a hero with
                                                    // ConditionSheet_Max 3 and turn values 0, 2 and 0,
                                                    // the turn string is "0^2^0".
                                                    Save_ConditionArray_2[GameSaveFile_x] = Save_ConditionArray_2[GameSaveFile_x] + "^" + StageHeroConditionTurnArray[GameSaveFile_x, GameSaveFile_y].ToString();
                                                    Save_ConditionArray_3[GameSaveFile_x] = Save_ConditionArray_3[GameSaveFile_x] + "^" + SkillActionTurn_SaveArray[GameSaveFile_x, GameSaveFile_y];
                                            }
                                        }
                                    }

                                        // Each hero index writes its four condition strings
                                        // together with its momentum and action point values, so
                                        // those two plain arrays also need at least
                                        // StageSetting_HeroCount entries.
                                        for (GameSaveFile_x = 0; GameSaveFile_x < StageSettingData.StageSetting_HeroCount; GameSaveFile_x++)
                                        {
                                            PlayerPrefs.SetString("Game_PassiveStageHeroConditionArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Save_ConditionArray_0[GameSaveFile_x]);
                                            PlayerPrefs.SetString("Game_StageHeroConditionArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Save_ConditionArray_1[GameSaveFile_x]);
                                            PlayerPrefs.SetString("Game_StageHeroConditionTurnArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Save_ConditionArray_2[GameSaveFile_x]);
                                            PlayerPrefs.SetString("Game_SkillActionTurn_SaveArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Save_ConditionArray_3[GameSaveFile_x]);
                                            // Momentum per hero is stored as an int under its own
                                            // key, not joined into a caret string.
                                            PlayerPrefs.SetInt("Momentum_HeroArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Momentum_HeroArray[GameSaveFile_x]);

                                            //コマンド使用ポイント記録保存
                                            PlayerPrefs.SetInt("StageHeroActionNowPoint_" + GameSaveFile_x.ToString() + "_" + GameDataNum, StageHeroActionNowPoint[GameSaveFile_x]);
                                        }


                                    //String配列作成
                                        //エネミーの情報
                                        Save_ConditionArray_0 = new String[StageSettingData.StageSetting_EnemyCount];
                                        // The condition buffers are reallocated to the enemy count
                                        // only after the hero strings were written, because the
                                        // same four members are reused.
                                        Save_ConditionArray_1 = new String[StageSettingData.StageSetting_EnemyCount];
                                        Save_ConditionArray_2 = new String[StageSettingData.StageSetting_EnemyCount];
                                        Save_ConditionArray_3 = new String[StageSettingData.StageSetting_EnemyCount];

                                        //エネミーの数
                                        for (GameSaveFile_x = 0; GameSaveFile_x < StageSettingData.StageSetting_EnemyCount; GameSaveFile_x++)
                                        {
                                            //コンディションの数
                                            for (GameSaveFile_y = 0; GameSaveFile_y < StaticData.ConditionSheet_Max; GameSaveFile_y++)
                                            {
                                                // Enemy condition rows follow the hero scheme, with
                                                // the same ConditionSheet_Max columns.
                                                if (GameSaveFile_y == 0)
                                                {
                                                    Save_ConditionArray_0[GameSaveFile_x] = PassiveStageEnemyConditionArray[GameSaveFile_x, GameSaveFile_y];
                                                    Save_ConditionArray_1[GameSaveFile_x] = StageEnemyConditionArray[GameSaveFile_x, GameSaveFile_y];
                                                    Save_ConditionArray_2[GameSaveFile_x] = StageEnemyConditionTurnArray[GameSaveFile_x, GameSaveFile_y].ToString();

                                                    // For enemies the fourth string comes from
                                                    // StageEnemyConditionTargetArray and is later saved
                                                    // under its own Target key.
                                                    Save_ConditionArray_3[GameSaveFile_x] = StageEnemyConditionTargetArray[GameSaveFile_x, GameSaveFile_y];
                                                }
                                                else
                                                {
                                                    //能力欄が残っている場合は、^でくくる。
                                                    Save_ConditionArray_0[GameSaveFile_x] = Save_ConditionArray_0[GameSaveFile_x] + "^" + PassiveStageEnemyConditionArray[GameSaveFile_x, GameSaveFile_y];
                                                    Save_ConditionArray_1[GameSaveFile_x] = Save_ConditionArray_1[GameSaveFile_x] + "^" + StageEnemyConditionArray[GameSaveFile_x, GameSaveFile_y];
                                                    Save_ConditionArray_2[GameSaveFile_x] = Save_ConditionArray_2[GameSaveFile_x] + "^" + StageEnemyConditionTurnArray[GameSaveFile_x, GameSaveFile_y].ToString();

                                                    Save_ConditionArray_3[GameSaveFile_x] = Save_ConditionArray_3[GameSaveFile_x] + "^" + StageEnemyConditionTargetArray[GameSaveFile_x, GameSaveFile_y];
                                            }
                                        }
                                    }

                                        // Each enemy index gets four condition strings plus a
                                        // momentum value; Momentum_EnemyArray needs at least
                                        // StageSetting_EnemyCount entries.
                                        for (GameSaveFile_x = 0; GameSaveFile_x < StageSettingData.StageSetting_EnemyCount; GameSaveFile_x++)
                                        {
                                            PlayerPrefs.SetString("Game_PassiveStageEnemyConditionArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Save_ConditionArray_0[GameSaveFile_x]);
                                            PlayerPrefs.SetString("Game_StageEnemyConditionArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Save_ConditionArray_1[GameSaveFile_x]);
                                            PlayerPrefs.SetString("Game_StageEnemyConditionTurnArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Save_ConditionArray_2[GameSaveFile_x]);

                                            PlayerPrefs.SetString("Game_StageEnemyConditionTargetArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Save_ConditionArray_3[GameSaveFile_x]);
                                            PlayerPrefs.SetInt("Momentum_EnemyArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Momentum_EnemyArray[GameSaveFile_x]);
                                        }

                                //String配列作成
                                        //友軍の情報
                                        Save_ConditionArray_0 = new String[StageSettingData.StageSetting_FriendCount];
                                        // Friends get only three condition buffers, so only their
                                        // passive, condition and turn tables are saved.
                                        Save_ConditionArray_1 = new String[StageSettingData.StageSetting_FriendCount];
                                        Save_ConditionArray_2 = new String[StageSettingData.StageSetting_FriendCount];

                                        //友軍の数
                                        for (GameSaveFile_x = 0; GameSaveFile_x < StageSettingData.StageSetting_FriendCount; GameSaveFile_x++)
                                        {
                                            //コンディションの数
                                            for (GameSaveFile_y = 0; GameSaveFile_y < StaticData.ConditionSheet_Max; GameSaveFile_y++)
                                            {
                                                // Same column walk as for heroes and enemies, over
                                                // ConditionSheet_Max columns.
                                                if (GameSaveFile_y == 0)
                                                {
                                                    Save_ConditionArray_0[GameSaveFile_x] = PassiveStageFriendConditionArray[GameSaveFile_x, GameSaveFile_y];
                                                    Save_ConditionArray_1[GameSaveFile_x] = StageFriendConditionArray[GameSaveFile_x, GameSaveFile_y];
                                                    // Friend turn values are converted to text in the
                                                    // same way as the hero and enemy ones.
                                                    Save_ConditionArray_2[GameSaveFile_x] = StageFriendConditionTurnArray[GameSaveFile_x, GameSaveFile_y].ToString();
                                                }
                                                else
                                                {
                                                    //能力欄が残っている場合は、^でくくる。
                                                    Save_ConditionArray_0[GameSaveFile_x] = Save_ConditionArray_0[GameSaveFile_x] + "^" + PassiveStageFriendConditionArray[GameSaveFile_x, GameSaveFile_y];
                                                    Save_ConditionArray_1[GameSaveFile_x] = Save_ConditionArray_1[GameSaveFile_x] + "^" + StageFriendConditionArray[GameSaveFile_x, GameSaveFile_y];
                                                    Save_ConditionArray_2[GameSaveFile_x] = Save_ConditionArray_2[GameSaveFile_x] + "^" + StageFriendConditionTurnArray[GameSaveFile_x, GameSaveFile_y].ToString();
                                            }
                                        }
                                    }

                                        // Each friend index gets three condition strings and one
                                        // momentum int, keyed like the enemy entries.
                                        for (GameSaveFile_x = 0; GameSaveFile_x < StageSettingData.StageSetting_FriendCount; GameSaveFile_x++)
                                        {
                                            PlayerPrefs.SetString("Game_PassiveStageFriendConditionArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Save_ConditionArray_0[GameSaveFile_x]);
                                            PlayerPrefs.SetString("Game_StageFriendConditionArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Save_ConditionArray_1[GameSaveFile_x]);
                                            PlayerPrefs.SetString("Game_StageFriendConditionTurnArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Save_ConditionArray_2[GameSaveFile_x]);
                                            // Momentum_FriendArray needs at least
                                            // StageSetting_FriendCount entries for this loop.
                                            PlayerPrefs.SetInt("Momentum_FriendArray_" + GameSaveFile_x.ToString() + "_" + GameDataNum, Momentum_FriendArray[GameSaveFile_x]);
                                        }




                    //保存を実行
                    PlayerPrefs.Save();




                //STEP：　2018 / 7
                //容量削減
                //保存が完了したら、容量削減のために、メモリ解放
                Save_StageHeroArray = new String[0];
                // After PlayerPrefs.Save has committed the keys, the hero and item buffers are
                // replaced with empty arrays so their joined strings are no longer referenced. The
                // next save allocates fresh buffers before filling them, so nothing relies on what
                // these held.
                Save_StageItemArray = new String[0];


            }

            //----オーバーライド----

}
