/*
 * Plays BGM, BGS and clip sounds, shows help popups, the talk box and effects, sizes IMGUI labels
 * and rectangles, and keeps inventory and hero equipment in step. BGM and BGS use a main and a Sub
 * object in StaticData that take turns: the present one is flagged to fade out while the other
 * receives the new track. InventoryDataSheet.Inventory rows hold index, type, id, count, suffix
 * and two flag columns, with "null" for empty, while heroes hold "id_suffix" strings in
 * CharacterDataSheet.HeroArrayData. ItemInsertOk, Compel_EquipChange and EquipTransform move items
 * between them, and FullInventoryCalculation then merges and compacts the rows. Every working
 * variable is a static field shared by all calls.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Boo.Lang.Runtime;
using UnityScript.Lang;

/// <summary>
/// Every member is static. Deriving from MonoBehaviour lets these static methods call Instantiate,
/// DestroyImmediate and print without qualification. Unity does not serialize static fields, so
/// each field below is one value shared across the whole process and kept across scene loads until
/// something overwrites it.
/// </summary>
[Serializable]
public class StaticFunction : MonoBehaviour
{
    /// <summary>
    /// Reference to the newest button-click sound instance; each ButtonClickSound call replaces it
    /// without destroying the previous object here.
    /// </summary>
    [NonSerialized]
    public static GameObject ClipSoundObject;
    /// <summary>
    /// Starts at 100 and is set back to 100 by ButtonClickSound and BGSClipSound after every spawn.
    /// </summary>
    [NonSerialized]
    public static float ClipMenualvolume = 100;
    /// <summary>
    /// Length in seconds of the clip most recently spawned by ButtonClickSound or BGSClipSound,
    /// whichever ran last.
    /// </summary>
    [NonSerialized]
    public static float ClipSoundSceneWait;
    /// <summary>
    /// Clip_SoundScript of the newest button-click instance, tagged "ButtonClick" when spawned.
    /// </summary>
    [NonSerialized]
    public static Clip_SoundScript ButtonClick_Script;
    [NonSerialized]
    public static GameObject BGSClipSoundObject;
    /// <summary>
    /// Clip_SoundScript of the newest BGSClipSound instance, tagged "BGSClip".
    /// </summary>
    [NonSerialized]
    public static Clip_SoundScript BGSClip_Script;
    /// <summary>
    /// Script of the BGM object that BGMSound last flagged to fade out, so it refers to the
    /// outgoing track, not the one just started.
    /// </summary>
    [NonSerialized]
    public static BGM_SoundScript BGM_Script;
    /// <summary>
    /// Prefab loaded by BGMSound for the requested track, set back to null before BGMSound returns.
    /// It is null when nothing exists at the Resources path, and the crossfade branches then create
    /// no new object.
    /// </summary>
    [NonSerialized]
    public static GameObject BGMSound_dummy;
    /// <summary>
    /// Script of the BGS object that BGSSound last flagged to fade out.
    /// </summary>
    [NonSerialized]
    public static BGS_SoundScript BGSScript;
    /// <summary>
    /// Resource path Play_BGM builds for the requested track; a restart happens only when it
    /// differs from StaticData.BGM_SoundObject_Path.
    /// </summary>
    [NonSerialized]
    public static string ChangeBGM;
    /// <summary>
    /// Resource path PlayBGS builds for the requested BGS and compares with
    /// StaticData.BGSSoundObject_Path.
    /// </summary>
    [NonSerialized]
    public static string ChangeBGS;
    /// <summary>
    /// Set by PlayBGS: true only when BGS is not switched off and a main or Sub BGS object exists.
    /// </summary>
    [NonSerialized]
    public static bool NowBGS_Play;
    [NonSerialized]
    public static int HelpObjectMax = 50;
    /// <summary>
    /// Index of the help popup last opened by Draw_HelpMessage_On.
    /// </summary>
    [NonSerialized]
    public static int NowHelpNum;
    /// <summary>
    /// Flag strings indexed by help number. Draw_HelpMessage_On writes "true" at the index it
    /// opens, so the array must already exist and be longer than any index passed.
    /// </summary>
    [NonSerialized]
    public static string[] ViewHelpMessage;
    /// <summary>
    /// The help popup instance most recently created.
    /// </summary>
    [NonSerialized]
    public static GameObject HelpMessageObject;
    /// <summary>
    /// Time.time value stored when a help popup opens, pushed 0.8 seconds later when the caller
    /// asks for an animation wait.
    /// </summary>
    [NonSerialized]
    public static float HelpMessageAniWait;
    /// <summary>
    /// Set before ChangeLabel's colour switch and cleared by any matched colour name; true
    /// afterwards means the name was not recognised.
    /// </summary>
    [NonSerialized]
    public static bool ChangeLabelError;
    /// <summary>
    /// Scaled font size ChangeLabel last applied.
    /// </summary>
    [NonSerialized]
    public static int ChangeLabelSize_Re;
    [NonSerialized]
    public static string DrawExMessage_Level;
    /// <summary>
    /// Raised to request the message box; callers put the text in MessageBoxString and the mode in
    /// UI_MessageBoxButtonState first.
    /// </summary>
    [NonSerialized]
    public static bool UI_MessageBox;
    /// <summary>
    /// Mode string for the message box, such as "NormalMessage" or "NPC_FirstAttackMessage" as set
    /// in this class.
    /// </summary>
    [NonSerialized]
    public static string UI_MessageBoxButtonState;
    /// <summary>
    /// Parsed strength value in NPC_FirstAttackMessage; 99 and 0 each select their own message, any
    /// other value a third.
    /// </summary>
    [NonSerialized]
    public static int StrongWeakMessage;
    [NonSerialized]
    public static string[] StrongWeakMessage_EngDummy;
    /// <summary>
    /// Row in S_Inventory that GUI__EquipChangeClick equips from; EquipInventoryNPNew sets it to
    /// -1.
    /// </summary>
    [NonSerialized]
    public static int EquipSelectSearchInt;
    /// <summary>
    /// First row index of the next equipment page, computed by EquipInventoryNPNew.
    /// </summary>
    [NonSerialized]
    public static int EquipNPPageSearchInt;
    /// <summary>
    /// The hero's equipment before GUI__EquipChangeClick overwrites a slot, each split on '_' into
    /// id and suffix; an id of "-1" marks an empty slot, and nothing is returned to the inventory
    /// for it.
    /// </summary>
    [NonSerialized]
    public static string[] C_HeadgearArray;
    [NonSerialized]
    public static string[] C_ArmorArray;
    [NonSerialized]
    public static string[] C_R_HandArray;
    [NonSerialized]
    public static string[] C_L_HandArray;
    [NonSerialized]
    public static string[] C_AccessoryArray;
    /// <summary>
    /// Talk text for the face layout; Draw_TalkBox moves it to StaticTalkMessage_FaceNone and nulls
    /// it when no face is shown.
    /// </summary>
    [NonSerialized]
    public static string StaticTalkMessage;
    /// <summary>
    /// Speaker name looked up by Draw_TalkBox, with newlines replaced by spaces.
    /// </summary>
    [NonSerialized]
    public static string StaticTalkMessageName;
    /// <summary>
    /// Draw_TalkBox_BackUp_0 to _5 hold Draw_TalkBox's six arguments, in order, from its latest
    /// call, written before any other work there.
    /// </summary>
    [NonSerialized]
    public static string Draw_TalkBox_BackUp_0;
    [NonSerialized]
    public static string Draw_TalkBox_BackUp_1;
    [NonSerialized]
    public static string Draw_TalkBox_BackUp_2;
    [NonSerialized]
    public static Sprite Draw_TalkBox_BackUp_3;
    [NonSerialized]
    public static string Draw_TalkBox_BackUp_4;
    [NonSerialized]
    public static bool Draw_TalkBox_BackUp_5;
    /// <summary>
    /// When negative, Draw_TalkBox mirrors the face image by setting its x scale to -1; otherwise
    /// the x scale is 1.
    /// </summary>
    [NonSerialized]
    public static int ReverseDraw_FaceNum;
    /// <summary>
    /// "Day" or "Night" from the main camera's Light intensity; it picks the small-face background
    /// colour.
    /// </summary>
    [NonSerialized]
    public static string Talk_DayNight;
    [NonSerialized]
    public static int Talk_BG_Object_i;
    /// <summary>
    /// Copy of the click-icon argument; it decides the click icon and the talk, language and skip
    /// buttons.
    /// </summary>
    [NonSerialized]
    public static bool Draw_TalkBoxClickIcon_On;
    [NonSerialized]
    public static float Talk_String_Size;
    /// <summary>
    /// Sprite shown as the talk face: the given sprite, a fixed illustration for "black", or null
    /// when no face is shown.
    /// </summary>
    [NonSerialized]
    public static Sprite StaticTalkBox_TalkFace;
    /// <summary>
    /// Talk text for the face-less text components; it holds the message only when no face is
    /// shown, otherwise null.
    /// </summary>
    [NonSerialized]
    public static string StaticTalkMessage_FaceNone;
    /// <summary>
    /// "Big", "Small" or "false", selecting which face image Draw_TalkBox enables in each layout.
    /// </summary>
    [NonSerialized]
    public static string StaticTalkBox_TalkFace_Size;
    /// <summary>
    /// Newest effect instance created by PlayEffect.
    /// </summary>
    [NonSerialized]
    public static GameObject PlayEffectObject;
    [NonSerialized]
    public static EffectAniState EffectAniStateScript;
    [NonSerialized]
    public static float Loading_Ani_cont;
    [NonSerialized]
    public static float Loading_Ani_f;
    /// <summary>
    /// The GUI_*Num fields hold the column 0 value of the equipped item's ArmorData or WeaponData
    /// row, or -1 when the slot is empty, as refreshed by GUI__EquipChangeClick.
    /// </summary>
    [NonSerialized]
    public static int GUI_HeadgearNum;
    [NonSerialized]
    public static int GUI_ArmorNum;
    [NonSerialized]
    public static int GUI_R_HandNum;
    [NonSerialized]
    public static int GUI_L_HandNum;
    [NonSerialized]
    public static int GUI_AccessoryNum;
    /// <summary>
    /// The GUI_*Name fields hold display names. An empty slot reads "None"; an empty hand reads
    /// "(Two hands)" while the other holds a two-handed weapon, unless hero column 79 is "true".
    /// </summary>
    [NonSerialized]
    public static string GUI_HeadgearName;
    [NonSerialized]
    public static string GUI_ArmorName;
    [NonSerialized]
    public static string GUI_L_HandName;
    [NonSerialized]
    public static string GUI_R_HandName;
    [NonSerialized]
    public static string GUI_AccessoryName;
    [NonSerialized]
    public static int EWTCal_j;
    [NonSerialized]
    public static string HeroEquip_Position;
    [NonSerialized]
    public static string HeroEquip_Name;
    [NonSerialized]
    public static string HeroEquip_Icon;
    [NonSerialized]
    public static string ViewHeroEquip;
    [NonSerialized]
    public static int Use_EquipChange_Max;
    [NonSerialized]
    public static string WeaponArmorInventorySelect;
    [NonSerialized]
    public static string InventoryType;
    [NonSerialized]
    public static int ArmorWeight;
    [NonSerialized]
    public static int CharacterArmorWeight;
    [NonSerialized]
    public static int ArmorTypeSearchInt;
    [NonSerialized]
    public static int WeaponWeight;
    [NonSerialized]
    public static int WeaponTypeSearchInt;
    [NonSerialized]
    public static int CharacterWeaponWeight;
    [NonSerialized]
    public static string[] WeaponTypeSearch;
    [NonSerialized]
    public static string[] OtherHand_LockSearch;
    [NonSerialized]
    public static bool CharacterOtherHand_Lock;
    [NonSerialized]
    public static string[] OtherWeaponSearch;
    [NonSerialized]
    public static string[] CharacterHeadgearArray;
    [NonSerialized]
    public static string[] CharacterArmorArray;
    [NonSerialized]
    public static string[] CharacterR_HandArray;
    [NonSerialized]
    public static string[] CharacterL_HandArray;
    [NonSerialized]
    public static string[] CharacterAccessoryArray;
    /// <summary>
    /// Row indices into InventoryDataSheet.ArmorData and WeaponData for the hero's equipment,
    /// negative when empty; GUI__EquipChangeClick reads these and does not set them.
    /// </summary>
    [NonSerialized]
    public static int CharacterHeadgearInt;
    [NonSerialized]
    public static int CharacterArmorInt;
    [NonSerialized]
    public static int CharacterR_HandInt;
    [NonSerialized]
    public static int CharacterL_HandInt;
    [NonSerialized]
    public static int CharacterAccessoryInt;
    [NonSerialized]
    public static int EquipSelectInt;
    /// <summary>
    /// Slot name GUI__EquipChangeClick switches on: "Headgear", "Armor", "R_Hand", "L_Hand" or
    /// "Accessory"; any other value changes no slot.
    /// </summary>
    [NonSerialized]
    public static string EquipSelect;
    [NonSerialized]
    public static string[] Use_EquipChange_Ok;
    /// <summary>
    /// NextPageOff and NextPageOffSearch both end up as the first row of the next page, (page + 1)
    /// × page size.
    /// </summary>
    [NonSerialized]
    public static int NextPageOff;
    [NonSerialized]
    public static int NextPageOffSearch;
    /// <summary>
    /// Whether the inventory UI shows the next and previous page arrows.
    /// </summary>
    [NonSerialized]
    public static bool GUI_InventoryNextArrow;
    [NonSerialized]
    public static bool GUI_InventoryPreviousArrow;
    /// <summary>
    /// Zero-based inventory page number that the create methods read.
    /// </summary>
    [NonSerialized]
    public static int InvetoryPageNum;
    [NonSerialized]
    public static string InventoryPageNumString;
    /// <summary>
    /// Number of rows filled by ItemInventoryCreat.
    /// </summary>
    [NonSerialized]
    public static int InventoryList;
    /// <summary>
    /// Filtered inventory view. ItemInventoryCreat copies matching Inventory rows into it and
    /// stores each source row index in the extra last column; FullInventoryCreat replaces it with
    /// an empty 0×0 array.
    /// </summary>
    [NonSerialized]
    public static string[,] S_Inventory;
    [NonSerialized]
    public static bool EquipChangeSelectUI;
    /// <summary>
    /// Selected row in the inventory UI; -1 means nothing selected, which makes
    /// GUI__EquipChangeClick show a message instead of equipping.
    /// </summary>
    [NonSerialized]
    public static int UI_SelectCursorInt;
    /// <summary>
    /// Compel_EquipChange working flags: WeaponTwoHand_Change (the item is two-handed),
    /// InventoryItemUse (the slot is changing) and InsertEnd (the new item has been placed). All
    /// three are reset at the start and end of each call.
    /// </summary>
    [NonSerialized]
    public static bool WeaponTwoHand_Change;
    [NonSerialized]
    public static bool InventoryItemUse;
    [NonSerialized]
    public static bool InsertEnd;
    /// <summary>
    /// Other-hand slot split on '_' in Compel_EquipChange.
    /// </summary>
    [NonSerialized]
    public static string[] OtherHandSerch;
    /// <summary>
    /// Loop counters for ItemInventoryCreat.
    /// </summary>
    [NonSerialized]
    public static int IIC_i;
    [NonSerialized]
    public static int IIC_j;
    /// <summary>
    /// The target slot's current contents split on '_', compared with the id to equip.
    /// </summary>
    [NonSerialized]
    public static string[] CEC_CharacterEquipBackUp;
    /// <summary>
    /// Column range Compel_EquipChange searches on other heroes: 24–25 for weapons, 26–28
    /// otherwise.
    /// </summary>
    [NonSerialized]
    public static int CEC_SearchStart;
    [NonSerialized]
    public static int CEC_SearchEnd;
    /// <summary>
    /// Column of the opposite hand when the target is a hand, else 0.
    /// </summary>
    [NonSerialized]
    public static int OtherHand_Slot;
    /// <summary>
    /// Hero column Compel_EquipChange writes: target 0→26, 1→27, 2→24, 3→25, 4→28.
    /// </summary>
    [NonSerialized]
    public static int CEC_CharacterEquipTarget_Slot;
    [NonSerialized]
    public static string[] HeroEquip_ToTargetItem;
    [NonSerialized]
    public static int CEC_i;
    [NonSerialized]
    public static int CEC_x;
    [NonSerialized]
    public static int CEC_y;
    /// <summary>
    /// Units still to convert in EquipTransform's counted mode; it goes negative once one stack
    /// covers the rest.
    /// </summary>
    [NonSerialized]
    public static int TransformCountInt;
    [NonSerialized]
    public static int TransformCountInt_Cal;
    /// <summary>
    /// Next row EquipTransform writes a converted stack into.
    /// </summary>
    [NonSerialized]
    public static int Transform_InsertSlotCount;
    [NonSerialized]
    public static int Transform_i;
    [NonSerialized]
    public static int Transform_x;
    [NonSerialized]
    public static string[] Transform_CharacterSearch;
    [NonSerialized]
    public static int Transform_CharacterSearchStart;
    [NonSerialized]
    public static int Transform_CharacterSearchEnd;
    /// <summary>
    /// The "id_suffix" argument of ItemInsertOk split into its two parts.
    /// </summary>
    [NonSerialized]
    public static string[] F_Item_IsertOriginal_Dummy;
    /// <summary>
    /// First inventory row whose column 0 is "null"; ItemInsertOk writes new items there.
    /// </summary>
    [NonSerialized]
    public static int InsertSlotCount;
    /// <summary>
    /// ItemInsertOk's original count, saved before the removal loops change F_InsertCount, so the
    /// applying recursive call gets the full amount.
    /// </summary>
    [NonSerialized]
    public static int F_InsertCount_BackUp;
    [NonSerialized]
    public static int ItemMinus_i;
    [NonSerialized]
    public static int ItemMinus_x;
    [NonSerialized]
    public static string[] Character_ItemSeart_Dummy;
    [NonSerialized]
    public static int Character_EquipSearch_Start;
    [NonSerialized]
    public static int Character_EquipSearch_End;
    /// <summary>
    /// ItemInsertErrorMessage_Start is raised by every applying ItemInsertOk call and by any
    /// failure; ItemInsertErrorMessage_On is true when the last call could not cover a removal or a
    /// payment.
    /// </summary>
    [NonSerialized]
    public static bool ItemInsertErrorMessage_Start;
    [NonSerialized]
    public static bool ItemInsertErrorMessage_On;
    /// <summary>
    /// Loop counters and parsed counts for FullInventoryCalculation; FIC_JJ is one more than the
    /// number of gaps the shifting pass has closed.
    /// </summary>
    [NonSerialized]
    public static int FIC_i;
    [NonSerialized]
    public static int FIC_j;
    [NonSerialized]
    public static int FIC_x;
    [NonSerialized]
    public static int FIC_y;
    [NonSerialized]
    public static int FIC_JJ;
    /// <summary>
    /// Text for the message box, set by NPC_FirstAttackMessage, GUI__EquipChangeClick and
    /// ItemInsertOk.
    /// </summary>
    [NonSerialized]
    public static string MessageBoxString;
    [NonSerialized]
    public static string Item_IsertOriginal_Level;
    [NonSerialized]
    public static string[] Item_IsertOriginal_Dummy;
    [NonSerialized]
    public static string ItemfortiMessageString;
    [NonSerialized]
    public static string ItemGetMessageNameString;
    [NonSerialized]
    public static Sprite Item_Icon;
    [NonSerialized]
    public static Sprite Item_Level;
    [NonSerialized]
    public static string GoldGetMessage;
    [NonSerialized]
    public static string ItemInsert_View;
    /// <summary>
    /// Output of Center_RectCal in scaled screen pixels.
    /// </summary>
    [NonSerialized]
    public static int Rect_X;
    [NonSerialized]
    public static int Rect_Y;
    [NonSerialized]
    public static int Rect_W;
    [NonSerialized]
    public static int Rect_H;

    /// <summary>
    /// Spawns clip sound N (prefab "ClipSound_N" under Sounds/Clipound) at the main camera's
    /// position, tags it "ButtonClick" and records its length. Unlike BGSClipSound it leaves the
    /// AudioSource volume as the prefab sets it. Resources.Load returns null for a missing prefab,
    /// and Instantiate then throws.
    /// </summary>
    public static void ButtonClickSound(int SoundClipInt)
    {
        // The position copies the camera's world position; the rotation is a 180° turn around Y,
        // the same one used for every sound and effect object here.
        ClipSoundObject = Instantiate(
            (GameObject)Resources.Load("Sounds/Clipound/ClipSound_" + SoundClipInt, typeof(GameObject)),
            new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z),
            Quaternion.Euler(0f, -180f, 0f));

        ButtonClick_Script = (Clip_SoundScript)ClipSoundObject.transform.gameObject.GetComponent("Clip_SoundScript");
        ButtonClick_Script.Clip_Type = "ButtonClick";

        // Read from the prefab's AudioSource clip right after spawning, so the prefab needs an
        // AudioSource with a clip assigned.
        ClipSoundSceneWait = ClipSoundObject.GetComponent<AudioSource>().clip.length;

        ClipMenualvolume = 100.0f;
    }

    /// <summary>
    /// Same spawn as ButtonClickSound, but tagged "BGSClip" and played at the combined master and
    /// BGS volume.
    /// </summary>
    public static void BGSClipSound(int BGSClip_SoundInt)
    {
        BGSClipSoundObject = Instantiate(
            (GameObject)Resources.Load("Sounds/Clipound/ClipSound_" + BGSClip_SoundInt, typeof(GameObject)),
            new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z),
            Quaternion.Euler(0f, -180f, 0f));
        BGSClip_Script = (Clip_SoundScript)BGSClipSoundObject.transform.gameObject.GetComponent("Clip_SoundScript");
        BGSClip_Script.Clip_Type = "BGSClip";

        // Both settings are percentages, so each is scaled to 0–1 and the two are multiplied:
        // master 80 and BGS 50 give 0.8 × 0.5 = 0.4.
        BGSClipSoundObject.GetComponent<AudioSource>().volume = (StaticDataSheet.SoundVolumeFloat * 0.01f) * (StaticDataSheet.BGS_SoundVolumeFloat * 0.01f);

        ClipSoundSceneWait = BGSClipSoundObject.GetComponent<AudioSource>().clip.length;

        ClipMenualvolume = 100.0f;
    }

    /// <summary>
    /// Plays BGM track N from Resources "Sounds/BGM/BGM_N", or stops all BGM when N is negative.
    /// Whichever of BGM_SoundObject and BGM_SoundObject_Sub holds the playing track is flagged
    /// ThisAudio_FadeOut, and the other is rebuilt with the new track at volume 0, so the two slots
    /// swap roles on every change. Only when both are empty is the track created outright, and
    /// BGM_FadeIn then chooses volume 0 ("FadeIn") or the configured volume.
    /// </summary>
    public static void BGMSound(int BGMSoundClipInt, string BGM_FadeIn)
    {
        // A negative track destroys both objects at once, without a fade; BGM_SoundOff and the
        // stored path are left as they were.
        if (BGMSoundClipInt < 0)
        {
            if (StaticData.BGM_SoundObject) DestroyImmediate(StaticData.BGM_SoundObject);
            if (StaticData.BGM_SoundObject_Sub) DestroyImmediate(StaticData.BGM_SoundObject_Sub);
        }
        else
        {
            // Any non-negative request switches BGM back on.
            StaticData.BGM_SoundOff = false;

            // Stored before loading, so even a path with no prefab becomes the current path that
            // Play_BGM compares against.
            StaticData.BGM_SoundObject_Path = "Sounds/BGM/BGM_" + BGMSoundClipInt;

            BGMSound_dummy = (GameObject)Resources.Load(StaticData.BGM_SoundObject_Path, typeof(GameObject));

            // Main slot present: it becomes the outgoing track, and the Sub slot receives the new
            // one.
            if (StaticData.BGM_SoundObject)
            {
                BGM_Script = (BGM_SoundScript)StaticData.BGM_SoundObject.transform.gameObject.GetComponent("BGM_SoundScript");
                BGM_Script.ThisAudio_FadeOut = true;

                // Any older Sub object, including one still fading, is removed at once, so at most
                // two BGM objects exist.
                if (StaticData.BGM_SoundObject_Sub) DestroyImmediate(StaticData.BGM_SoundObject_Sub);

                if (BGMSound_dummy != null)
                {
                    StaticData.BGM_SoundObject_Sub =
                            Instantiate(
                                BGMSound_dummy,
                                new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z),
                                        Quaternion.Euler(0f, -180f, 0f));
                    // The new track starts silent here.
                    StaticData.BGM_SoundObject_Sub.GetComponent<AudioSource>().volume = 0f;
                }

            }
            else
            {
                // Only the Sub slot present: the roles swap, so Sub fades out and the main slot is
                // rebuilt.
                if (StaticData.BGM_SoundObject_Sub)
                {
                    BGM_Script = (BGM_SoundScript)StaticData.BGM_SoundObject_Sub.transform.gameObject.GetComponent("BGM_SoundScript");
                    BGM_Script.ThisAudio_FadeOut = true;

                    if (StaticData.BGM_SoundObject) DestroyImmediate(StaticData.BGM_SoundObject);

                    if (BGMSound_dummy != null)
                    {
                        StaticData.BGM_SoundObject =
                                Instantiate(
                                    BGMSound_dummy,
                                    new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z),
                                            Quaternion.Euler(0f, -180f, 0f));
                        StaticData.BGM_SoundObject.GetComponent<AudioSource>().volume = 0f;
                    }
                }
                else
                {
                    // No BGM object exists, so nothing fades out and the track goes straight into
                    // the main slot.
                    if (BGMSound_dummy != null)
                    {
                        StaticData.BGM_SoundObject =
                            Instantiate(
                                BGMSound_dummy,
                                new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z),
                                        Quaternion.Euler(0f, -180f, 0f));
                    }

                    // This is the only branch that reads BGM_FadeIn; any other value, null
                    // included, gives master × BGM volume, e.g. 100 and 70 give 1.0 × 0.7 = 0.7.
                    if (BGM_FadeIn == "FadeIn")
                    {
                        StaticData.BGM_SoundObject.GetComponent<AudioSource>().volume = 0.0f;
                    }
                    else
                    {
                        StaticData.BGM_SoundObject.GetComponent<AudioSource>().volume = (StaticDataSheet.SoundVolumeFloat * 0.01f) * (StaticDataSheet.BGM_SoundVolumeFloat * 0.01f);
                    }
                }
            }

            // Drops the prefab reference so it is only held during a call.
            BGMSound_dummy = null;

        }
    }

    /// <summary>
    /// BGS counterpart of BGMSound, with the same two-slot swap between BGSSoundObject and
    /// BGSSoundObject_Sub and the path "Sounds/BGS/BGS_N"; here the new object starts at volume 0
    /// in every branch.
    /// </summary>
    public static void BGSSound(int BGSSoundClipInt)
    {
        // A negative id destroys both BGS objects immediately and changes no flag.
        if (BGSSoundClipInt < 0)
        {
            if (StaticData.BGSSoundObject) DestroyImmediate(StaticData.BGSSoundObject);
            if (StaticData.BGSSoundObject_Sub) DestroyImmediate(StaticData.BGSSoundObject_Sub);
        }
        else
        {
            StaticData.BGSSoundOff = false;

            // Stored before the prefab loads; PlayBGS compares against it on later calls.
            StaticData.BGSSoundObject_Path = "Sounds/BGS/BGS_" + BGSSoundClipInt;

            // Main slot playing: flag it to fade and replace the Sub slot with the new sound.
            if (StaticData.BGSSoundObject)
            {
                BGSScript = (BGS_SoundScript)StaticData.BGSSoundObject.transform.gameObject.GetComponent("BGS_SoundScript");
                BGSScript.ThisAudio_FadeOut = true;

                if (StaticData.BGSSoundObject_Sub) DestroyImmediate(StaticData.BGSSoundObject_Sub);

                StaticData.BGSSoundObject_Sub = Instantiate(
                        (GameObject)Resources.Load(StaticData.BGSSoundObject_Path, typeof(GameObject)),
                                new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z),
                                        Quaternion.Euler(0f, -180f, 0f));
                StaticData.BGSSoundObject_Sub.GetComponent<AudioSource>().volume = 0f;
            }
            else if (StaticData.BGSSoundObject_Sub)
            {
                // Only Sub playing: flag it and replace the main slot.
                BGSScript = (BGS_SoundScript)StaticData.BGSSoundObject_Sub.transform.gameObject.GetComponent("BGS_SoundScript");
                BGSScript.ThisAudio_FadeOut = true;

                if (StaticData.BGSSoundObject) DestroyImmediate(StaticData.BGSSoundObject);

                StaticData.BGSSoundObject = Instantiate(
                        (GameObject)Resources.Load(StaticData.BGSSoundObject_Path, typeof(GameObject)),
                                new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z),
                                        Quaternion.Euler(0f, -180f, 0f));
                StaticData.BGSSoundObject.GetComponent<AudioSource>().volume = 0f;
            }
            else
            {
                // Neither exists: create the sound in the main slot, still silent.
                StaticData.BGSSoundObject = Instantiate(
                            (GameObject)Resources.Load(StaticData.BGSSoundObject_Path, typeof(GameObject)),
                                new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z),
                                        Quaternion.Euler(0f, -180f, 0f));

                StaticData.BGSSoundObject.GetComponent<AudioSource>().volume = 0f;
            }
        }
    }

    /// <summary>
    /// Requests BGM track Select_BGM or switches BGM off. When on, both tests below call BGMSound
    /// only if the track's path differs from StaticData.BGM_SoundObject_Path, and BGM_SoundOff does
    /// not change the outcome; asking for the stored track does nothing. The null fade argument
    /// means that a first track, with no existing object, starts at the full configured volume.
    /// </summary>
    public static void Play_BGM(bool BGM_Play_On, int Select_BGM)
    {

        ChangeBGM = "Sounds/BGM/BGM_" + Select_BGM;

        if (BGM_Play_On == true)
        {
            if (!StaticData.BGM_SoundOff && ChangeBGM != StaticData.BGM_SoundObject_Path)
            {
                BGMSound(Select_BGM, null);
            }
            else if (StaticData.BGM_SoundOff == true && ChangeBGM != StaticData.BGM_SoundObject_Path)
            {
                BGMSound(Select_BGM, null);
            }
        }
        else
        {
            // Switching off destroys nothing here. Nulling the path makes any later request differ
            // from it, so the next Play_BGM starts even the same track again.
            StaticData.BGM_SoundOff = true;
            StaticData.BGM_SoundObject_Path = null;
        }
    }

    /// <summary>
    /// Starts BGS N through BGSSound unless it is already the current one, or marks BGS off for a
    /// negative N; the off case destroys no object.
    /// </summary>
    public static void PlayBGS(int PlayBGS_BGS)
    {
        if (PlayBGS_BGS >= 0)
        {
            ChangeBGS = "Sounds/BGS/BGS_" + PlayBGS_BGS;

            // Counts as playing only while BGSSoundOff is false and a main or Sub object exists.
            NowBGS_Play = false;

            if (!StaticData.BGSSoundOff)
                if (StaticData.BGSSoundObject || StaticData.BGSSoundObject_Sub)
                    NowBGS_Play = true;

            // Restart when nothing plays or the path changed. Example: with BGS 3 current and
            // playing, PlayBGS(3) does nothing; after PlayBGS(-1) sets BGSSoundOff, PlayBGS(3)
            // restarts it because NowBGS_Play stays false.
            if (!NowBGS_Play || ChangeBGS != StaticData.BGSSoundObject_Path)
                BGSSound(PlayBGS_BGS);
        }
        else
            StaticData.BGSSoundOff = true;

    }

    /// <summary>
    /// Opens help popup N: marks it viewed, instantiates prefab "Prefab/UI/Help/Help_" + N +
    /// StaticData.Canvas_Screen_Data at the origin, and stores the time from which its animation
    /// may proceed.
    /// </summary>
    public static void Draw_HelpMessage_On(int Draw_HelpMessageArrayInt, bool AniWait)
    {
        NowHelpNum = Draw_HelpMessageArrayInt;

        ViewHelpMessage[Draw_HelpMessageArrayInt] = "true";

        // Canvas_Screen_Data is appended right after the number, so each screen variant needs its
        // own prefab name.
        HelpMessageObject = Instantiate((GameObject)Resources.Load("Prefab/UI/Help/Help_" + Draw_HelpMessageArrayInt + StaticData.Canvas_Screen_Data, typeof(GameObject)),
                new Vector3(0, 0, 0),
                        Quaternion.Euler(0f, 0f, 0f));
        HelpMessageObject.SetActive(true);

        // AniWait adds 0.8 s: a call at Time.time 10.0 stores 10.8, otherwise 10.0.
        if (!AniWait)
            HelpMessageAniWait = Time.time;
        else
            HelpMessageAniWait = Time.time + 0.8f;
    }

    /// <summary>
    /// Sets the font size and colour of the global IMGUI label style. GUI.skin is only usable while
    /// OnGUI runs, and the change affects every later default-skin label until it is changed again.
    /// </summary>
    public static void ChangeLabel(float ChangeLabel_size, string ChangeLabel_color)
    {

        ChangeLabelError = true;
        // The size is scaled by Change_iPhone6_ReCal_W and rounded: 20 × 1.5 = 30, and 15 × 1.5 =
        // 22.5 rounds to 22 because Mathf.Round sends halves to the even number.
        ChangeLabelSize_Re = (int)Mathf.Round(ChangeLabel_size * StaticData.Change_iPhone6_ReCal_W);

        GUI.skin.label.fontSize = ChangeLabelSize_Re;

        // Names match case-sensitively; an unknown name keeps the previous colour.
        switch (ChangeLabel_color)
        {
            case "Black":
                GUI.skin.label.normal.textColor = new Color(0, 0, 0, 1); ChangeLabelError = false;
                break;
            case "Yellow":
                GUI.skin.label.normal.textColor = new Color(1f, 0.94f, 0.03f, 1); ChangeLabelError = false;
                break;
            case "Purple":
                GUI.skin.label.normal.textColor = new Color(1f, 0f, 0.89f, 1); ChangeLabelError = false;
                break;
            case "Blue":
                GUI.skin.label.normal.textColor = new Color(0, 0.83f, 1, 1); ChangeLabelError = false;
                break;
            case "Green":
                GUI.skin.label.normal.textColor = new Color(0.28f, 1f, 0.20f, 1); ChangeLabelError = false;
                break;
            case "White":
                GUI.skin.label.normal.textColor = new Color(1f, 1f, 1f, 1); ChangeLabelError = false;
                break;
            case "Red":
                GUI.skin.label.normal.textColor = new Color(1f, 0f, 0f, 1); ChangeLabelError = false;
                break;
            case "Gold":
                GUI.skin.label.normal.textColor = new Color(1f, 0.7f, 0f, 1); ChangeLabelError = false;
                break;
        }

        // Only a report; the font size has already been applied.
        if (ChangeLabelError == true)
        {
            print("Labelerror");
            print(ChangeLabel_color);
        }

    }

    /// <summary>
    /// Chooses the first-attack warning for an NPC and opens the message box. NPC_FirstAttackInt
    /// goes through int.Parse, so non-numeric text throws before anything is shown. Within each
    /// class group, 99 gives the first message, 0 the third and any other value the middle one.
    /// </summary>
    public static void NPC_FirstAttackMessage(string NPC_Array, string NPC_FirstAttackInt, string NPC_FirstAttackMessage_Class)
    {
        StrongWeakMessage = int.Parse(NPC_FirstAttackInt);

        // In the friend branch only classes "27", "9", "10" and "12" set a message; any other
        // class leaves MessageBoxString as it was, and the box still opens with that older text.
        if (NPC_Array == "friend")    //friend는 공격하면 나쁨
        {
            switch (NPC_FirstAttackMessage_Class)
            {
                case "27":
                    if (StrongWeakMessage == 99) { MessageBoxString = StaticData.MessageBoxStringArray[325]; }
                    else if (StrongWeakMessage == 0) { MessageBoxString = StaticData.MessageBoxStringArray[327]; }
                    else { MessageBoxString = StaticData.MessageBoxStringArray[326]; }
                    break;
                case "9":
                case "10":
                case "12":
                    if (StrongWeakMessage == 99) { MessageBoxString = StaticData.MessageBoxStringArray[334]; }
                    else if (StrongWeakMessage == 0) { MessageBoxString = StaticData.MessageBoxStringArray[336]; }
                    else { MessageBoxString = StaticData.MessageBoxStringArray[335]; }
                    break;
            }
        }
        else
        {
            // Every non-friend value, null included, lands here; classes "25"/"22" and "18"/"19"
            // have their own messages, and all other classes share the last group.
            if (NPC_FirstAttackMessage_Class == "25" || NPC_FirstAttackMessage_Class == "22")
            {

                if (StrongWeakMessage == 99) { MessageBoxString = StaticData.MessageBoxStringArray[328]; }
                else if (StrongWeakMessage == 0) { MessageBoxString = StaticData.MessageBoxStringArray[330]; }
                else { MessageBoxString = StaticData.MessageBoxStringArray[329]; }
            }
            else if (NPC_FirstAttackMessage_Class == "18" || NPC_FirstAttackMessage_Class == "19")
            {
                // Values other than 99 reuse the messages of friend classes 9, 10 and 12.
                if (StrongWeakMessage == 99) { MessageBoxString = StaticData.MessageBoxStringArray[337]; }
                else if (StrongWeakMessage == 0) { MessageBoxString = StaticData.MessageBoxStringArray[336]; }
                else { MessageBoxString = StaticData.MessageBoxStringArray[335]; }
            }
            else
            {
                if (StrongWeakMessage == 99) { MessageBoxString = StaticData.MessageBoxStringArray[331]; }
                else if (StrongWeakMessage == 0) { MessageBoxString = StaticData.MessageBoxStringArray[333]; }
                else { MessageBoxString = StaticData.MessageBoxStringArray[332]; }
            }
        }

        // The mode is set before the box is raised, so it opens in first-attack mode.
        UI_MessageBoxButtonState = "NPC_FirstAttackMessage";
        UI_MessageBox = true;
    }

    /// <summary>
    /// Resets the equipment selection and hides the next-page arrow when the next page of
    /// S_Inventory is empty. It only ever turns the arrow off.
    /// </summary>
    public static void EquipInventoryNPNew(string EquipInventoryNPNew_Type)
    {
        EquipNPPageSearchInt = 0;
        UI_SelectCursorInt = -1;
        EquipSelectSearchInt = -1;
        ViewHeroEquip = null;

        // First row of the next page: page 1 with 10 rows per page gives 1 × 10 + 10 = 20.
        EquipNPPageSearchInt = (InvetoryPageNum * StaticData.EquipInvetoryPageMaxInt) + StaticData.EquipInvetoryPageMaxInt;

        // The bounds check guards the row lookup; S_Inventory needs at least AllInventoryMax rows,
        // as ItemInventoryCreat builds it.
        if (EquipNPPageSearchInt < InventoryDataSheet.AllInventoryMax)
        {
            // Tests for a C# null, not the "null" string, so rows S_Inventory never filled count
            // as empty.
            if (S_Inventory[EquipNPPageSearchInt, 0] == null)
                GUI_InventoryNextArrow = false;
        }
    }

    /// <summary>
    /// Equips the S_Inventory row at EquipSelectSearchInt into the hero's EquipSelect slot. It
    /// returns the previous item to the inventory, removes one unit from the chosen stack and
    /// refreshes the GUI_ labels from the Character*Int fields. With no row selected it only raises
    /// message 152 in "NormalMessage" mode.
    /// </summary>
    public static void GUI__EquipChangeClick(int EquipChangeCharacterInt)
    {
        if (UI_SelectCursorInt < 0)
        {
            MessageBoxString = StaticData.MessageBoxStringArray[152];
            UI_MessageBoxButtonState = "NormalMessage";
            UI_MessageBox = true;
        }
        else
        {
            // Snapshots all five slots before any of them is overwritten, so the old item can
            // still be returned after the switch writes the new one.
            C_HeadgearArray = null;
            C_ArmorArray = null;
            C_R_HandArray = null;
            C_L_HandArray = null;
            C_AccessoryArray = null;

            C_HeadgearArray = CharacterDataSheet.HeroArrayData[EquipChangeCharacterInt, 26].Split("_"[0]);
            C_ArmorArray = CharacterDataSheet.HeroArrayData[EquipChangeCharacterInt, 27].Split("_"[0]);
            C_R_HandArray = CharacterDataSheet.HeroArrayData[EquipChangeCharacterInt, 24].Split("_"[0]);
            C_L_HandArray = CharacterDataSheet.HeroArrayData[EquipChangeCharacterInt, 25].Split("_"[0]);
            C_AccessoryArray = CharacterDataSheet.HeroArrayData[EquipChangeCharacterInt, 28].Split("_"[0]);

            switch (EquipSelect)
            {
                case "Headgear":
                    // A row whose column 0 is "InsertSlot" stands for unequipping, and the slot
                    // becomes "-1_null"; otherwise it becomes the row's id and suffix joined with
                    // '_'.
                    if (S_Inventory[EquipSelectSearchInt, 0] == "InsertSlot")
                        CharacterDataSheet.HeroArrayData[EquipChangeCharacterInt, 26] = "-1_null";
                    else
                        CharacterDataSheet.HeroArrayData[EquipChangeCharacterInt, 26] = S_Inventory[EquipSelectSearchInt, 2] + "_" + S_Inventory[EquipSelectSearchInt, 4];

                    // Returning the old item with count 1 and gold 0 makes ItemInsertOk apply it
                    // at once; -10000 leaves its new and owner flags as "null".
                    if (C_HeadgearArray[0] != "-1")
                        ItemInsertOk(C_HeadgearArray[0] + "_" + C_HeadgearArray[1], "ArmorData", 1, 0, -10000, false, false);

                    break;
                case "Armor":
                    if (S_Inventory[EquipSelectSearchInt, 0] == "InsertSlot")
                        CharacterDataSheet.HeroArrayData[EquipChangeCharacterInt, 27] = "-1_null";
                    else
                        CharacterDataSheet.HeroArrayData[EquipChangeCharacterInt, 27] = S_Inventory[EquipSelectSearchInt, 2] + "_" + S_Inventory[EquipSelectSearchInt, 4];

                    if (C_ArmorArray[0] != "-1")
                        ItemInsertOk(C_ArmorArray[0] + "_" + C_ArmorArray[1], "ArmorData", 1, 0, -10000, false, false);

                    break;
                case "R_Hand":
                    if (S_Inventory[EquipSelectSearchInt, 0] == "InsertSlot")
                        CharacterDataSheet.HeroArrayData[EquipChangeCharacterInt, 24] = "-1_null";
                    else
                        CharacterDataSheet.HeroArrayData[EquipChangeCharacterInt, 24] = S_Inventory[EquipSelectSearchInt, 2] + "_" + S_Inventory[EquipSelectSearchInt, 4];

                    if (C_R_HandArray[0] != "-1")
                        ItemInsertOk(C_R_HandArray[0] + "_" + C_R_HandArray[1], "WeaponData", 1, 0, -10000, false, false);

                    break;
                case "L_Hand":
                    if (S_Inventory[EquipSelectSearchInt, 0] == "InsertSlot")
                        CharacterDataSheet.HeroArrayData[EquipChangeCharacterInt, 25] = "-1_null";
                    else
                        CharacterDataSheet.HeroArrayData[EquipChangeCharacterInt, 25] = S_Inventory[EquipSelectSearchInt, 2] + "_" + S_Inventory[EquipSelectSearchInt, 4];

                    if (C_L_HandArray[0] != "-1")
                        ItemInsertOk(C_L_HandArray[0] + "_" + C_L_HandArray[1], "WeaponData", 1, 0, -10000, false, false);

                    break;
                case "Accessory":
                    if (S_Inventory[EquipSelectSearchInt, 0] == "InsertSlot")
                        CharacterDataSheet.HeroArrayData[EquipChangeCharacterInt, 28] = "-1_null";
                    else
                        CharacterDataSheet.HeroArrayData[EquipChangeCharacterInt, 28] = S_Inventory[EquipSelectSearchInt, 2] + "_" + S_Inventory[EquipSelectSearchInt, 4];

                    if (C_AccessoryArray[0] != "-1")
                        ItemInsertOk(C_AccessoryArray[0] + "_" + C_AccessoryArray[1], "ArmorData", 1, 0, -10000, false, false);
                    break;
            }

            // Column 0 of a real row is the source Inventory row index as a string. ItemInsertOk
            // above moves no rows, so that index still addresses the chosen stack here. A stack
            // taken to 0 stays in the table until ItemInsertOk or FullInventoryCalculation next
            // blanks zero-count rows.
            if (S_Inventory[EquipSelectSearchInt, 0] != "InsertSlot")
                InventoryDataSheet.Inventory[int.Parse(S_Inventory[EquipSelectSearchInt, 0]), 3] = (int.Parse(InventoryDataSheet.Inventory[int.Parse(S_Inventory[EquipSelectSearchInt, 0]), 3]) - 1).ToString();


            // Defaults before the refresh: empty slots read "None".
            GUI_HeadgearName = "None";
            GUI_ArmorName = "None";
            GUI_AccessoryName = "None";

            // Column 6 "true" in a WeaponData row marks a two-handed weapon. If either hand holds
            // one, both hand labels default to "(Two hands)", and the equipped hand's own name
            // then replaces its label below.
            if ((CharacterR_HandInt >= 0 && InventoryDataSheet.WeaponData[CharacterR_HandInt, 6] == "true") ||
                        (CharacterL_HandInt >= 0 && InventoryDataSheet.WeaponData[CharacterL_HandInt, 6] == "true"))
            {
                GUI_L_HandName = "(Two hands)";
                GUI_R_HandName = "(Two hands)";
            }
            else
            {
                GUI_L_HandName = "None";
                GUI_R_HandName = "None";
            }

            GUI_HeadgearNum = -1;
            GUI_ArmorNum = -1;
            GUI_L_HandNum = -1;
            GUI_R_HandNum = -1;
            GUI_AccessoryNum = -1;

            // Each equipped slot takes its label from the name-table entry whose index is in
            // column 1 of its data row, and its number from column 0.
            if (CharacterHeadgearInt >= 0)
            {
                GUI_HeadgearName = StaticData.ArmorStringArray[int.Parse(InventoryDataSheet.ArmorData[CharacterHeadgearInt, 1])];
                GUI_HeadgearNum = int.Parse(InventoryDataSheet.ArmorData[CharacterHeadgearInt, 0]);
            }

            if (CharacterArmorInt >= 0)
            {
                GUI_ArmorName = StaticData.ArmorStringArray[int.Parse(InventoryDataSheet.ArmorData[CharacterArmorInt, 1])];
                GUI_ArmorNum = int.Parse(InventoryDataSheet.ArmorData[CharacterArmorInt, 0]);
            }

            if (CharacterR_HandInt >= 0)
            {
                GUI_R_HandName = StaticData.WeaponStringArray[int.Parse(InventoryDataSheet.WeaponData[CharacterR_HandInt, 1])];
                GUI_R_HandNum = int.Parse(InventoryDataSheet.WeaponData[CharacterR_HandInt, 0]);
            }

            if (CharacterL_HandInt >= 0)
            {
                GUI_L_HandName = StaticData.WeaponStringArray[int.Parse(InventoryDataSheet.WeaponData[CharacterL_HandInt, 1])];
                GUI_L_HandNum = int.Parse(InventoryDataSheet.WeaponData[CharacterL_HandInt, 0]);
            }

            if (CharacterAccessoryInt >= 0)
            {
                GUI_AccessoryName = StaticData.ArmorStringArray[int.Parse(InventoryDataSheet.ArmorData[CharacterAccessoryInt, 1])];
                GUI_AccessoryNum = int.Parse(InventoryDataSheet.ArmorData[CharacterAccessoryInt, 0]);
            }


            // When hero column 79 is "true", leftover "(Two hands)" labels fall back to "None".
            if (CharacterDataSheet.HeroArrayData[EquipChangeCharacterInt, 79] == "true")
            {
                if (GUI_L_HandName == "(Two hands)") GUI_L_HandName = "None";
                if (GUI_R_HandName == "(Two hands)") GUI_R_HandName = "None";
            }
        }
    }

    /// <summary>
    /// Shows one line of dialogue in the talk UI. TalkFaceSearch "false" means no face, "black"
    /// loads a fixed illustration, and anything else uses the given sprite. The name and message
    /// arguments are indices into StaticData.NameStringArray and TalkStringArray, or "false" for
    /// none. Position "Middle" uses the middle layout and any other value the bottom one, with
    /// "Dead" changing only the background. The click-icon flag also decides whether the talk,
    /// language-change and skip buttons appear.
    /// </summary>
    public static void Draw_TalkBox(
            string TalkFaceSearch,
                string TalkMessageNameSearch,
                    string TalkMessageSearch,
                        Sprite Draw_TalkBox_TalkFace,
                                string Draw_TalkBoxPosition,
                                    bool Draw_TalkBoxClickIcon)
    {
        // Needs a Light on the main camera; intensity below 0.4 counts as night, so exactly 0.4 is
        // still day.
        if (!(Camera.main.GetComponent<Light>().intensity < 0.4f)) Talk_DayNight = "Day";
        else Talk_DayNight = "Night";

        // Written first, so they hold this call's arguments even if a lookup below throws.
        Draw_TalkBox_BackUp_0 = TalkFaceSearch;
        Draw_TalkBox_BackUp_1 = TalkMessageNameSearch;
        Draw_TalkBox_BackUp_2 = TalkMessageSearch;
        Draw_TalkBox_BackUp_3 = Draw_TalkBox_TalkFace;
        Draw_TalkBox_BackUp_4 = Draw_TalkBoxPosition;
        Draw_TalkBox_BackUp_5 = Draw_TalkBoxClickIcon;

        StaticTalkMessage = null;
        StaticTalkMessageName = null;

        if (TalkFaceSearch != "false")
        {
            // "black" is always small. Otherwise a sprite at most 128 px wide is small: 128 gives
            // "Small" and 256 gives "Big"; a null sprite with any other face value also gives
            // "Big".
            if (TalkFaceSearch == "black" ||
                (Draw_TalkBox_TalkFace != null && Draw_TalkBox_TalkFace.rect.size.x <= 128))
                StaticTalkBox_TalkFace_Size = "Small";
            else
                StaticTalkBox_TalkFace_Size = "Big";
        }
        else
        {
            StaticTalkBox_TalkFace_Size = "false";
        }

        // int.Parse throws for text that is neither "false" nor a number.
        if (TalkMessageNameSearch != "false")
            StaticTalkMessageName = StaticData.NameStringArray[int.Parse(TalkMessageNameSearch)].Replace("\n", " ");
        else
            StaticTalkMessageName = null;

        if (TalkMessageSearch != "false")
            StaticTalkMessage = StaticData.TalkStringArray[int.Parse(TalkMessageSearch)];
        else
            StaticTalkMessage = null;

        // No face: the message moves to the face-less field and StaticTalkMessage becomes null, so
        // only the face-less text component shows words. A null TalkFaceSearch lands here too,
        // even though the size test above treated it as a face.
        if ((TalkFaceSearch == "false") || (TalkFaceSearch == null))
        {
            StaticTalkBox_TalkFace = null;
            StaticTalkMessage_FaceNone = StaticTalkMessage;
            StaticTalkMessage = null;
        }
        else
        {
            if (TalkFaceSearch == "black")
            {
                // Fixed illustration used for the "black" face.
                StaticTalkBox_TalkFace = (Sprite)Resources.Load("Illust/Illust_11", typeof(Sprite));
            }
            else
            {
                StaticTalkBox_TalkFace = Draw_TalkBox_TalkFace;
            }
            StaticTalkMessage_FaceNone = null;
        }

        Draw_TalkBoxClickIcon_On = Draw_TalkBoxClickIcon;

        switch (Draw_TalkBoxPosition)
        {
            case "Middle":
                // Middle layout: fill and show the middle text, name and background, and hide the
                // bottom layout's text, faces and backgrounds.
                TalkUI_Script.Static_MidTalkText_FaceNone.text = StaticTalkMessage_FaceNone;
                TalkUI_Script.Static_MidTalkText.text = StaticTalkMessage;
                // The name is bracketed even when null, which shows "[  ]".
                TalkUI_Script.Static_MidTalk_Name.text = ("[ " + StaticTalkMessageName + " ]");

                TalkUI_Script.Static_MidTalkText_FaceNone.enabled = true;
                TalkUI_Script.Static_MidTalkText.enabled = true;
                TalkUI_Script.Static_MidTalk_Name.enabled = true;

                TalkUI_Script.Static_TalkText_FaceNone.enabled = false;
                TalkUI_Script.Static_TalkText.enabled = false;
                TalkUI_Script.Static_Talk_Name.enabled = false;

                SceneTalk_Button.Static_Talk_BG_Object.SetActive(false);

                // The middle background appears unless the scene disables talk backgrounds with
                // the string "false".
                if (Game_SceneManager.Scene_Talk_BG_On == "false")
                    SceneTalk_Button.Static_MidTalk_BG_Object.SetActive(false);
                else
                    SceneTalk_Button.Static_MidTalk_BG_Object.SetActive(true);

                if (Draw_TalkBoxClickIcon_On == true)
                    TalkUI_Script.Static_MidClick_Icon.SetActive(true);
                else
                    TalkUI_Script.Static_MidClick_Icon.SetActive(false);

                TalkUI_Script.Static_Click_Icon.SetActive(false);

                // At most one of the big and small middle faces is enabled; the small one also
                // shows a backing image tinted white by day and dark grey at night.
                switch (StaticTalkBox_TalkFace_Size)
                {
                    case "Big":
                        TalkUI_Script.Static_MidBig_Face.GetComponent<Image>().sprite = StaticTalkBox_TalkFace;
                        // A negative ReverseDraw_FaceNum mirrors the face horizontally while
                        // keeping its y and z scale.
                        if (ReverseDraw_FaceNum < 0)
                            TalkUI_Script.Static_MidBig_Face.transform.localScale = new Vector3(-1, TalkUI_Script.Static_MidBig_Face.transform.localScale.y, TalkUI_Script.Static_MidBig_Face.transform.localScale.z);
                        else
                            TalkUI_Script.Static_MidBig_Face.transform.localScale = new Vector3(1, TalkUI_Script.Static_MidBig_Face.transform.localScale.y, TalkUI_Script.Static_MidBig_Face.transform.localScale.z);

                        TalkUI_Script.Static_MidBig_Face.GetComponent<Image>().enabled = true;
                        TalkUI_Script.Static_MidSmall_Face.GetComponent<Image>().enabled = false;
                        TalkUI_Script.Static_MidSmall_Face_BG.GetComponent<Image>().enabled = false;
                        break;
                    case "Small":
                        TalkUI_Script.Static_MidSmall_Face.GetComponent<Image>().sprite = StaticTalkBox_TalkFace;
                        if (ReverseDraw_FaceNum < 0)
                            TalkUI_Script.Static_MidSmall_Face.transform.localScale = new Vector3(-1, TalkUI_Script.Static_MidSmall_Face.transform.localScale.y, TalkUI_Script.Static_MidSmall_Face.transform.localScale.z);
                        else
                            TalkUI_Script.Static_MidSmall_Face.transform.localScale = new Vector3(1, TalkUI_Script.Static_MidSmall_Face.transform.localScale.y, TalkUI_Script.Static_MidSmall_Face.transform.localScale.z);

                        TalkUI_Script.Static_MidSmall_Face.GetComponent<Image>().enabled = true;
                        TalkUI_Script.Static_MidSmall_Face_BG.GetComponent<Image>().enabled = true;

                        TalkUI_Script.Static_MidBig_Face.GetComponent<Image>().enabled = false;
                        if (Talk_DayNight == "Day")
                            TalkUI_Script.Static_MidSmall_Face_BG.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        else
                            TalkUI_Script.Static_MidSmall_Face_BG.GetComponent<Image>().color = new Color(0.13f, 0.13f, 0.13f, 1);
                        break;
                    case "false":
                        TalkUI_Script.Static_MidBig_Face.GetComponent<Image>().enabled = false;
                        TalkUI_Script.Static_MidSmall_Face.GetComponent<Image>().enabled = false;
                        TalkUI_Script.Static_MidSmall_Face_BG.GetComponent<Image>().enabled = false;
                        break;
                }
                // Bottom-layout faces are always hidden while the middle layout shows.
                TalkUI_Script.Static_Big_Face.GetComponent<Image>().enabled = false;
                TalkUI_Script.Static_Small_Face.GetComponent<Image>().enabled = false;
                TalkUI_Script.Static_Small_Face_BG.GetComponent<Image>().enabled = false;

                SceneTalk_Button.Static_DeadTalk_BG_Object.SetActive(false);
                break;
            // Bottom layout for every other position, mirroring the middle branch: fill and show
            // the bottom texts, and hide the middle texts and click icon.
            default:
                TalkUI_Script.Static_Talk_Name.enabled = true;
                TalkUI_Script.Static_TalkText.enabled = true;

                TalkUI_Script.Static_Talk_Name.text = StaticTalkMessageName;
                TalkUI_Script.Static_TalkText.text = StaticTalkMessage;

                // The face-less text is always enabled; it shows nothing when a face is present
                // because StaticTalkMessage_FaceNone is null then.
                TalkUI_Script.Static_TalkText_FaceNone.enabled = true;
                TalkUI_Script.Static_TalkText_FaceNone.text = StaticTalkMessage_FaceNone;

                TalkUI_Script.Static_MidTalkText_FaceNone.enabled = false;
                TalkUI_Script.Static_MidTalkText.enabled = false;
                TalkUI_Script.Static_MidTalk_Name.enabled = false;

                if (Draw_TalkBoxClickIcon_On == true)
                    TalkUI_Script.Static_Click_Icon.SetActive(true);
                else
                    TalkUI_Script.Static_Click_Icon.SetActive(false);

                TalkUI_Script.Static_MidClick_Icon.SetActive(false);


                // Same face choice as the middle layout, applied to the bottom faces.
                switch (StaticTalkBox_TalkFace_Size)
                {
                    case "Big":
                        TalkUI_Script.Static_Big_Face.GetComponent<Image>().sprite = StaticTalkBox_TalkFace;

                        if (ReverseDraw_FaceNum < 0)
                            TalkUI_Script.Static_Big_Face.transform.localScale = new Vector3(-1, TalkUI_Script.Static_Big_Face.transform.localScale.y, TalkUI_Script.Static_Big_Face.transform.localScale.z);
                        else
                            TalkUI_Script.Static_Big_Face.transform.localScale = new Vector3(1, TalkUI_Script.Static_Big_Face.transform.localScale.y, TalkUI_Script.Static_Big_Face.transform.localScale.z);

                        TalkUI_Script.Static_Big_Face.GetComponent<Image>().enabled = true;
                        TalkUI_Script.Static_Small_Face.GetComponent<Image>().enabled = false;
                        TalkUI_Script.Static_Small_Face_BG.GetComponent<Image>().enabled = false;
                        break;
                    case "Small":
                        TalkUI_Script.Static_Small_Face.GetComponent<Image>().sprite = StaticTalkBox_TalkFace;

                        if (ReverseDraw_FaceNum < 0)
                            TalkUI_Script.Static_Small_Face.transform.localScale = new Vector3(-1, TalkUI_Script.Static_Small_Face.transform.localScale.y, TalkUI_Script.Static_Small_Face.transform.localScale.z);
                        else
                            TalkUI_Script.Static_Small_Face.transform.localScale = new Vector3(1, TalkUI_Script.Static_Small_Face.transform.localScale.y, TalkUI_Script.Static_Small_Face.transform.localScale.z);

                        TalkUI_Script.Static_Small_Face.GetComponent<Image>().enabled = true;
                        TalkUI_Script.Static_Small_Face_BG.GetComponent<Image>().enabled = true;

                        TalkUI_Script.Static_Big_Face.GetComponent<Image>().enabled = false;

                        if (Talk_DayNight == "Day")
                            TalkUI_Script.Static_Small_Face_BG.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        else
                            TalkUI_Script.Static_Small_Face_BG.GetComponent<Image>().color = new Color(0.13f, 0.13f, 0.13f, 1);


                        break;
                    case "false":
                        TalkUI_Script.Static_Big_Face.GetComponent<Image>().enabled = false;
                        TalkUI_Script.Static_Small_Face.GetComponent<Image>().enabled = false;
                        TalkUI_Script.Static_Small_Face_BG.GetComponent<Image>().enabled = false;
                        break;
                }


                TalkUI_Script.Static_MidBig_Face.GetComponent<Image>().enabled = false;
                TalkUI_Script.Static_MidSmall_Face.GetComponent<Image>().enabled = false;
                TalkUI_Script.Static_MidSmall_Face_BG.GetComponent<Image>().enabled = false;

                // With talk backgrounds off, both bottom backgrounds hide; otherwise "Dead" shows
                // the dead background and every other position the normal one.
                if (Game_SceneManager.Scene_Talk_BG_On == "false")
                {
                    SceneTalk_Button.Static_DeadTalk_BG_Object.SetActive(false);
                    SceneTalk_Button.Static_Talk_BG_Object.SetActive(false);
                }
                else
                {
                    switch (Draw_TalkBoxPosition)
                    {
                        case "Dead":
                            SceneTalk_Button.Static_DeadTalk_BG_Object.SetActive(true);
                            SceneTalk_Button.Static_Talk_BG_Object.SetActive(false);
                            break;
                        default:
                            SceneTalk_Button.Static_Talk_BG_Object.SetActive(true);
                            SceneTalk_Button.Static_DeadTalk_BG_Object.SetActive(false);
                            break;
                    }
                }

                // The middle background stays hidden whatever the bottom background does.
                SceneTalk_Button.Static_MidTalk_BG_Object.SetActive(false);

                break;
        }

        // The talk button appears only with the click icon. The language button also needs
        // LangChange "ON" and backgrounds enabled; the skip button is never shown in the scene
        // named "Stage" and elsewhere needs backgrounds, SkipEventButton "ON" and
        // Skip_NextStage_On.
        if (Draw_TalkBoxClickIcon_On == true)
        {
            SceneTalk_Button.Static_Talk_Button_Object.SetActive(true);

            if (StaticData.LangChange == "ON" && Game_SceneManager.Scene_Talk_BG_On != "false")
                SceneTalk_Button.Static_LangChangeButton.SetActive(true);
            else
                SceneTalk_Button.Static_LangChangeButton.SetActive(false);

            if (SceneManager.GetActiveScene().name == "Stage")
                SceneTalk_Button.Static_EventSkipButton.SetActive(false);
            else if (Game_SceneManager.Scene_Talk_BG_On != "false" && StaticData.SkipEventButton == "ON" && Game_SceneManager.Skip_NextStage_On == true)
                SceneTalk_Button.Static_EventSkipButton.SetActive(true);
            else
                SceneTalk_Button.Static_EventSkipButton.SetActive(false);


        }
        else
        {
            // Without the click icon the language-change button keeps whatever state it had.
            SceneTalk_Button.Static_Talk_Button_Object.SetActive(false);
            SceneTalk_Button.Static_EventSkipButton.SetActive(false);
        }
    }

    /// <summary>
    /// Hides every talk element of both layouts: buttons, faces, texts, click icons and all three
    /// backgrounds. It clears no text or stored field, so the next Draw_TalkBox sets everything
    /// afresh.
    /// </summary>
    public static void Scene_Talk_ObjectClose()
    {
        SceneTalk_Button.Static_Talk_Button_Object.SetActive(false);
        SceneTalk_Button.Static_LangChangeButton.SetActive(false);
        SceneTalk_Button.Static_EventSkipButton.SetActive(false);

        TalkUI_Script.Static_Big_Face.GetComponent<Image>().enabled = false;
        TalkUI_Script.Static_Small_Face.GetComponent<Image>().enabled = false;
        TalkUI_Script.Static_Small_Face_BG.GetComponent<Image>().enabled = false;

        TalkUI_Script.Static_Click_Icon.SetActive(false);
        TalkUI_Script.Static_TalkText_FaceNone.enabled = false;
        TalkUI_Script.Static_TalkText.enabled = false;
        TalkUI_Script.Static_Talk_Name.enabled = false;

        SceneTalk_Button.Static_Talk_BG_Object.SetActive(false);
        SceneTalk_Button.Static_DeadTalk_BG_Object.SetActive(false);


        TalkUI_Script.Static_MidTalkText_FaceNone.enabled = false;
        TalkUI_Script.Static_MidBig_Face.GetComponent<Image>().enabled = false;
        TalkUI_Script.Static_MidSmall_Face.GetComponent<Image>().enabled = false;
        TalkUI_Script.Static_MidSmall_Face_BG.GetComponent<Image>().enabled = false;
        TalkUI_Script.Static_MidTalkText.enabled = false;
        TalkUI_Script.Static_MidTalk_Name.enabled = false;
        TalkUI_Script.Static_MidClick_Icon.SetActive(false);
        SceneTalk_Button.Static_MidTalk_BG_Object.SetActive(false);
    }

    /// <summary>
    /// Spawns effect N from "EffectAnimation/EffectArray_N" at (x, y) with the z from
    /// StaticData.EffectAniDepth, and passes CriticalEffectOnly to its EffectAniState component.
    /// </summary>
    public static void PlayEffect(int PlayEffect_Num, float Effect_Position_X, float Effect_Position_Y, bool CriticalEffectOnly)
    {
        PlayEffectObject = null;
        EffectAniStateScript = null;

        // The path and loaded prefab stay in StaticData after the call.
        StaticData.StaticEffectArray_Path = "EffectAnimation/EffectArray_" + PlayEffect_Num;
        StaticData.StaticEffectArray_Object = (GameObject)Resources.Load(StaticData.StaticEffectArray_Path, typeof(GameObject));

        PlayEffectObject = Instantiate(StaticData.StaticEffectArray_Object,
                new Vector3(Effect_Position_X, Effect_Position_Y, StaticData.EffectAniDepth),
                        Quaternion.Euler(0f, -180f, 0f));

        EffectAniStateScript = (EffectAniState)PlayEffectObject.transform.gameObject.GetComponent("EffectAniState");

        // Set after Instantiate returns, so the component's Awake and OnEnable have already run
        // without it, while its Start has not.
        EffectAniStateScript.CriticalEffectStringOnly = CriticalEffectOnly;
    }

    /// <summary>
    /// Prepares the full-inventory view: S_Inventory becomes a 0×0 array, the page arrows are
    /// recomputed straight from InventoryDataSheet.Inventory, the selection is cleared, and the
    /// scroll state is set to "FullInventory".
    /// </summary>
    public static void FullInventoryCreat()
    {
        InventoryType = "FullInventory";

        S_Inventory = new string[0, 0];

        GUI_InventoryPreviousArrow = false;
        GUI_InventoryNextArrow = false;

        // Both values are the first row of the next page: page 0 with 20 rows per page gives 20
        // for each.
        NextPageOff = (InvetoryPageNum + 1) * StaticData.ItemInvetoryPageMaxInt;
        NextPageOffSearch = InvetoryPageNum * StaticData.ItemInvetoryPageMaxInt + StaticData.ItemInvetoryPageMaxInt;
        // The next arrow appears only if that row lies inside the table and its type is not the
        // "null" string.
        if (NextPageOff < InventoryDataSheet.AllInventoryMax)
        {
            if (InventoryDataSheet.Inventory[NextPageOffSearch, 1] != "null")
                GUI_InventoryNextArrow = true;
        }

        // Any page after the first gets a previous arrow.
        if (0 < InvetoryPageNum)
            GUI_InventoryPreviousArrow = true;

        UI_SelectCursorInt = -1;
        StaticData.UseSelectItemNum = -1;

        StaticData.X_Scroll = null;
        StaticData.Y_Scroll = "FullInventory";
    }

    /// <summary>
    /// Same arrow calculation as FullInventoryCreat for the scene inventory screen, but it keeps
    /// S_Inventory and InventoryType, clears StaticData.ItemSelectCursorInt instead of
    /// UI_SelectCursorInt, and sets StateEquip_UI_Type to 3.
    /// </summary>
    public static void Scene_FullInventoryCreat()
    {
        GUI_InventoryPreviousArrow = false;
        GUI_InventoryNextArrow = false;

        NextPageOff = (InvetoryPageNum + 1) * StaticData.ItemInvetoryPageMaxInt;
        NextPageOffSearch = InvetoryPageNum * StaticData.ItemInvetoryPageMaxInt + StaticData.ItemInvetoryPageMaxInt;
        if (NextPageOff < InventoryDataSheet.AllInventoryMax)
        {
            if (InventoryDataSheet.Inventory[NextPageOffSearch, 1] != "null")
                GUI_InventoryNextArrow = true;
        }

        if (0 < InvetoryPageNum)
            GUI_InventoryPreviousArrow = true;

        StaticData.ItemSelectCursorInt = -1;
        StaticData.UseSelectItemNum = -1;
        StaticData.StateEquip_UI_Type = 3;

        StaticData.X_Scroll = null;
        StaticData.Y_Scroll = "Scene_FullInventory";
    }

    /// <summary>
    /// Builds the item-only view: it copies every Inventory row typed "ItemData" to the front of a
    /// fresh S_Inventory in table order, then sets the page arrows from that view.
    /// </summary>
    public static void ItemInventoryCreat()
    {
        InventoryType = "ItemInventory";

        InventoryList = 0;

        // One extra column holds each copied row's index in the full table.
        S_Inventory = new string[InventoryDataSheet.AllInventoryMax, InventoryDataSheet.AllInventoryCountMax + 1];

        for (IIC_i = 0; IIC_i < InventoryDataSheet.AllInventoryMax; IIC_i++)
            if (InventoryDataSheet.Inventory[IIC_i, 1] == "ItemData")
            {
                for (IIC_j = 0; IIC_j < InventoryDataSheet.AllInventoryCountMax; IIC_j++)
                    S_Inventory[InventoryList, IIC_j] = InventoryDataSheet.Inventory[IIC_i, IIC_j];

                // E.g. items in full rows 2 and 7 become view rows 0 and 1, with "2" and "7" in
                // the last column.
                S_Inventory[InventoryList, InventoryDataSheet.AllInventoryCountMax] = IIC_i.ToString();

                InventoryList++;
            }

        GUI_InventoryPreviousArrow = false;
        GUI_InventoryNextArrow = false;

        NextPageOff = (InvetoryPageNum + 1) * StaticData.ItemInvetoryPageMaxInt;
        NextPageOffSearch = InvetoryPageNum * StaticData.ItemInvetoryPageMaxInt + StaticData.ItemInvetoryPageMaxInt;
        if (NextPageOff < InventoryDataSheet.AllInventoryMax)
        {
            // Unfilled view rows are C# null, so the test is IsNullOrEmpty rather than the "null"
            // string used by the full table.
            if (!string.IsNullOrEmpty(S_Inventory[NextPageOffSearch, 1]))
                GUI_InventoryNextArrow = true;
        }

        if (0 < InvetoryPageNum)
            GUI_InventoryPreviousArrow = true;

        UI_SelectCursorInt = -1;
        StaticData.UseSelectItemNum = -1;

        StaticData.X_Scroll = null;
        StaticData.Y_Scroll = "Item_Inventory";
    }

    /// <summary>
    /// Forces hero CEC_CharacterArray to equip item id CEC_CharacterInsertEquip in slot
    /// CEC_CharacterEquipTarget (0–4). Whatever the slot held goes back to the inventory, and the
    /// new item is taken, in this order, from the other hand, from an inventory stack of that type
    /// and id, or from another hero; if none has it, the slot gets the id with suffix "null". Every
    /// working field is reset at the end.
    /// </summary>
    public static void Compel_EquipChange(int CEC_CharacterArray, int CEC_CharacterEquipTarget, string CEC_CharacterInsertEquipType, string CEC_CharacterInsertEquip)
    {

        CEC_CharacterEquipBackUp = null;
        CEC_SearchStart = 0;
        CEC_SearchEnd = 0;
        OtherHand_Slot = 0;
        CEC_CharacterEquipTarget_Slot = 0;
        HeroEquip_ToTargetItem = null;

        // Hand targets also record the opposite hand's column for the two-hand checks. A target
        // outside 0–4 leaves the column at 0.
        switch (CEC_CharacterEquipTarget)
        {
            case 0: CEC_CharacterEquipTarget_Slot = 26; break;
            case 1: CEC_CharacterEquipTarget_Slot = 27; break;
            case 2:
                CEC_CharacterEquipTarget_Slot = 24;
                OtherHand_Slot = 25;
                break;
            case 3:
                CEC_CharacterEquipTarget_Slot = 25;
                OtherHand_Slot = 24;
                break;
            case 4: CEC_CharacterEquipTarget_Slot = 28; break;
        }

        WeaponTwoHand_Change = false;
        InventoryItemUse = false;
        InsertEnd = false;

        OtherHandSerch = null;

        // The id is a WeaponData row index; column 6 "true" marks the weapon two-handed.
        if (CEC_CharacterInsertEquipType == "Weapon")
            if (InventoryDataSheet.WeaponData[int.Parse(CEC_CharacterInsertEquip), 6] == "true")
                WeaponTwoHand_Change = true;
            else
                WeaponTwoHand_Change = false;

        // If the slot already holds this id, nothing is returned or searched, and the final
        // fallback rewrites the slot as the id with suffix "null".
        CEC_CharacterEquipBackUp = CharacterDataSheet.HeroArrayData[CEC_CharacterArray, CEC_CharacterEquipTarget_Slot].Split("_"[0]);

        // 기존에 붙여둔 장비와 뺄장비가 같지 않으면
        if (CEC_CharacterEquipBackUp[0] != CEC_CharacterInsertEquip)
        {
            // From here on the slot is changing, and a source for the new item is needed.
            InventoryItemUse = true;
            if (CEC_CharacterInsertEquipType == "Weapon")
            {
                // Two-handed: if the other hand already holds it, it simply moves across;
                // otherwise both hands are emptied into the inventory.
                if (WeaponTwoHand_Change == true)
                {
                    OtherHandSerch = CharacterDataSheet.HeroArrayData[CEC_CharacterArray, OtherHand_Slot].Split("_"[0]);
                    if (OtherHandSerch[0] == CEC_CharacterInsertEquip)
                    {
                        CharacterDataSheet.HeroArrayData[CEC_CharacterArray, CEC_CharacterEquipTarget_Slot] = CharacterDataSheet.HeroArrayData[CEC_CharacterArray, OtherHand_Slot];
                        CharacterDataSheet.HeroArrayData[CEC_CharacterArray, OtherHand_Slot] = "-1_null";
                        InsertEnd = true;
                    }
                    if (!InsertEnd)
                    {
                        if (CharacterDataSheet.HeroArrayData[CEC_CharacterArray, 24] != "-1_null")
                        {
                            // Count 1 and gold 0 make ItemInsertOk apply at once; -10000 gives the
                            // returned row "null" flags.
                            ItemInsertOk(CharacterDataSheet.HeroArrayData[CEC_CharacterArray, 24], "WeaponData", 1, 0, -10000, false, false);
                            CharacterDataSheet.HeroArrayData[CEC_CharacterArray, 24] = "-1_null";
                        }
                        if (CharacterDataSheet.HeroArrayData[CEC_CharacterArray, 25] != "-1_null")
                        {
                            ItemInsertOk(CharacterDataSheet.HeroArrayData[CEC_CharacterArray, 25], "WeaponData", 1, 0, -10000, false, false);
                            CharacterDataSheet.HeroArrayData[CEC_CharacterArray, 25] = "-1_null";
                        }
                    }
                }
                else //한손에 끼워넣을거임
                {
                    // One-handed: the same move-across shortcut, else the target hand is emptied,
                    // and the other hand is emptied too only if its weapon is two-handed.
                    OtherHandSerch = CharacterDataSheet.HeroArrayData[CEC_CharacterArray, OtherHand_Slot].Split("_"[0]);

                    if (OtherHandSerch[0] == CEC_CharacterInsertEquip)
                    {
                        CharacterDataSheet.HeroArrayData[CEC_CharacterArray, CEC_CharacterEquipTarget_Slot] = CharacterDataSheet.HeroArrayData[CEC_CharacterArray, OtherHand_Slot];
                        CharacterDataSheet.HeroArrayData[CEC_CharacterArray, OtherHand_Slot] = "-1_null";
                        InsertEnd = true;
                    }
                    if (!InsertEnd)
                    {
                        if (CharacterDataSheet.HeroArrayData[CEC_CharacterArray, CEC_CharacterEquipTarget_Slot] != "-1_null")
                        {
                            ItemInsertOk(CharacterDataSheet.HeroArrayData[CEC_CharacterArray, CEC_CharacterEquipTarget_Slot], "WeaponData", 1, 0, -10000, false, false);
                            CharacterDataSheet.HeroArrayData[CEC_CharacterArray, CEC_CharacterEquipTarget_Slot] = "-1_null";
                        }

                        if (CharacterDataSheet.HeroArrayData[CEC_CharacterArray, OtherHand_Slot] != "-1_null")
                        {
                            OtherHandSerch = CharacterDataSheet.HeroArrayData[CEC_CharacterArray, OtherHand_Slot].Split("_"[0]);
                            if (InventoryDataSheet.WeaponData[int.Parse(OtherHandSerch[0]), 6] == "true")
                            {
                                ItemInsertOk(CharacterDataSheet.HeroArrayData[CEC_CharacterArray, OtherHand_Slot], "WeaponData", 1, 0, -10000, false, false);
                                CharacterDataSheet.HeroArrayData[CEC_CharacterArray, OtherHand_Slot] = "-1_null";
                            }
                        }
                    }
                }
            }
            else if (CharacterDataSheet.HeroArrayData[CEC_CharacterArray, CEC_CharacterEquipTarget_Slot] != "-1_null")  // null이 아니면 인벤토리로 이거시기 시킴
            {
                // Any non-weapon type: return the slot's item and clear the slot.
                ItemInsertOk(CharacterDataSheet.HeroArrayData[CEC_CharacterArray, CEC_CharacterEquipTarget_Slot], "ArmorData", 1, 0, -10000, false, false);
                CharacterDataSheet.HeroArrayData[CEC_CharacterArray, CEC_CharacterEquipTarget_Slot] = "-1_null";
            }
        }

        // Search the inventory for a stack of the same type (type + "Data") and id. The first
        // match supplies its suffix to the slot and loses one unit; InsertEnd stops any later
        // match.
        if (InventoryItemUse == true && !InsertEnd)
        {
            for (CEC_i = 0; CEC_i < InventoryDataSheet.AllInventoryMax; CEC_i++)
            {
                if (!InsertEnd && (CEC_CharacterInsertEquipType + "Data") == InventoryDataSheet.Inventory[CEC_i, 1] && CEC_CharacterInsertEquip == InventoryDataSheet.Inventory[CEC_i, 2])
                {
                    CharacterDataSheet.HeroArrayData[CEC_CharacterArray, CEC_CharacterEquipTarget_Slot] = InventoryDataSheet.Inventory[CEC_i, 2] + "_" + InventoryDataSheet.Inventory[CEC_i, 4];
                    print("InsertOk");
                    print(CharacterDataSheet.HeroArrayData[CEC_CharacterArray, CEC_CharacterEquipTarget_Slot]);
                    print(InventoryDataSheet.Inventory[CEC_i, 1]);
                    InventoryDataSheet.Inventory[CEC_i, 3] = (int.Parse(InventoryDataSheet.Inventory[CEC_i, 3]) - 1).ToString();
                    // A stack that reached 0 is blanked and the table merged and compacted; rows
                    // after CEC_i may move, but InsertEnd keeps the remaining iterations from
                    // acting.
                    FullInventoryCalculation();
                    InsertEnd = true;
                }
            }

            if (!InsertEnd)    //같은아이템이 인벤토리에 없음 ㅇㅇ-> 다른 캐릭터가(뺐을) 가지고 있음
            {
                // Weapons are searched only in the hand columns, everything else in columns 26–28
                // across all three armour slots.
                if (CEC_CharacterInsertEquipType == "Weapon")
                {
                    CEC_SearchStart = 24;
                    CEC_SearchEnd = 25;
                }
                else
                {
                    CEC_SearchStart = 26;
                    CEC_SearchEnd = 28;
                }
                // The first other hero found holding the id, in hero then column order, gives up
                // that exact "id_suffix" entry, which is left as "-1_null" on them.
                for (CEC_x = 0; CEC_x < StaticData.HeroSheet_Max; CEC_x++)
                    for (CEC_y = CEC_SearchStart; CEC_y <= CEC_SearchEnd; CEC_y++)
                        if (!InsertEnd && CEC_CharacterArray != CEC_x)
                        {
                            HeroEquip_ToTargetItem = CharacterDataSheet.HeroArrayData[CEC_x, CEC_y].Split("_"[0]);

                            if (HeroEquip_ToTargetItem[0] == CEC_CharacterInsertEquip)    //다른 캐릭터가 장비하고 있음
                            {
                                CharacterDataSheet.HeroArrayData[CEC_CharacterArray, CEC_CharacterEquipTarget_Slot] = CharacterDataSheet.HeroArrayData[CEC_x, CEC_y];

                                CharacterDataSheet.HeroArrayData[CEC_x, CEC_y] = "-1_null";
                                InsertEnd = true;
                            }
                        }
            }
        }
        // No source found, or the slot was unchanged: the id is written with suffix "null".
        if (!InsertEnd)
            CharacterDataSheet.HeroArrayData[CEC_CharacterArray, CEC_CharacterEquipTarget_Slot] = CEC_CharacterInsertEquip + "_null";

        // Resets every CEC working field, so the next call starts from defaults.
        WeaponTwoHand_Change = false;
        InventoryItemUse = false;
        InsertEnd = false;

        OtherHandSerch = null;
        CEC_CharacterEquipBackUp = null;
        CEC_SearchStart = 0;
        CEC_SearchEnd = 0;
        OtherHand_Slot = 0;
        CEC_CharacterEquipTarget_Slot = 0;
        HeroEquip_ToTargetItem = null;

        CEC_x = 0;
        CEC_y = 0;
        CEC_i = 0;
    }

    /// <summary>
    /// Converts items of type TransformItemtype with id TransformTargetItem into id
    /// TransformInsertItem. "All" rewrites every matching inventory row and, for Armor or Weapon,
    /// every matching hero slot. A number converts that many units, inventory stacks first and then
    /// hero slots at one unit each. FullInventoryCalculation runs at the end to drop emptied rows
    /// and merge stacks.
    /// </summary>
    public static void EquipTransform(string TransformItemtype, string TransformTargetItem, string TransformInsertItem, string TransformCount)
    {
        Transform_i = 0;
        Transform_x = 0;

        Transform_CharacterSearch = null;
        Transform_CharacterSearchStart = 0;
        Transform_CharacterSearchEnd = 0;

        if (TransformCount == "All")
        {
            for (Transform_i = 0; Transform_i < InventoryDataSheet.AllInventoryMax; Transform_i++)
                if (InventoryDataSheet.Inventory[Transform_i, 1] == (TransformItemtype + "Data") && InventoryDataSheet.Inventory[Transform_i, 2] == TransformTargetItem)
                {
                    // Converted in place and flagged "new"; the count, suffix and owner column
                    // stay.
                    InventoryDataSheet.Inventory[Transform_i, 2] = TransformInsertItem;
                    InventoryDataSheet.Inventory[Transform_i, 5] = "new";
                }
            if (TransformItemtype == "Armor" || TransformItemtype == "Weapon")
            {
                switch (TransformItemtype)
                {
                    case "Weapon":
                        Transform_CharacterSearchStart = 24;
                        Transform_CharacterSearchEnd = 25;
                        break;
                    case "Armor":
                        Transform_CharacterSearchStart = 26;
                        Transform_CharacterSearchEnd = 28;
                        break;
                }
                // Hero slots keep their suffix and only the id changes, e.g. "5_2" with target 5
                // and new id 9 becomes "9_2".
                for (Transform_x = 0; Transform_x < StaticData.HeroSheet_Max; Transform_x++)
                    for (Transform_i = Transform_CharacterSearchStart; Transform_i <= Transform_CharacterSearchEnd; Transform_i++)
                    {
                        Transform_CharacterSearch = CharacterDataSheet.HeroArrayData[Transform_x, Transform_i].Split("_"[0]);

                        if (Transform_CharacterSearch[0] == TransformTargetItem)
                            CharacterDataSheet.HeroArrayData[Transform_x, Transform_i] = TransformInsertItem + "_" + Transform_CharacterSearch[1];
                    }
            }
        }

        else
        {
            // int.Parse throws if TransformCount is neither "All" nor a number.
            TransformCountInt = int.Parse(TransformCount);
            TransformCountInt_Cal = 0;
            Transform_InsertSlotCount = 0;

            // Converted stacks go into new rows starting at the first whose column 0 is "null";
            // the scan relies on the table having such a row.
            while (InventoryDataSheet.Inventory[Transform_InsertSlotCount, 0] != "null")
                Transform_InsertSlotCount++;

            for (Transform_i = 0; Transform_i < InventoryDataSheet.AllInventoryMax; Transform_i++)
            {
                if (TransformCountInt > 0 && InventoryDataSheet.Inventory[Transform_i, 1] == (TransformItemtype + "Data") && InventoryDataSheet.Inventory[Transform_i, 2] == TransformTargetItem)
                {
                    // Cal is what remains after taking this whole stack. Example with stacks of 3
                    // and 5 and a count of 4: first Cal = 4 − 3 = 1, so the new row gets 3 and the
                    // old becomes "0"; then Cal = 1 − 5 = −4, so the new row gets 1, the old keeps
                    // 4, and the remaining −4 ends the matching.
                    TransformCountInt_Cal = TransformCountInt - int.Parse(InventoryDataSheet.Inventory[Transform_i, 3]);

                    InventoryDataSheet.Inventory[Transform_InsertSlotCount, 0] = Transform_InsertSlotCount.ToString();
                    InventoryDataSheet.Inventory[Transform_InsertSlotCount, 1] = InventoryDataSheet.Inventory[Transform_i, 1];
                    InventoryDataSheet.Inventory[Transform_InsertSlotCount, 2] = TransformInsertItem;
                    InventoryDataSheet.Inventory[Transform_InsertSlotCount, 4] = InventoryDataSheet.Inventory[Transform_i, 4];
                    InventoryDataSheet.Inventory[Transform_InsertSlotCount, 5] = "new";
                    // Column 6 is "-1", not "null", so FullInventoryCalculation's merge step,
                    // which needs "null" there, keeps these rows as separate stacks.
                    InventoryDataSheet.Inventory[Transform_InsertSlotCount, 6] = "-1";

                    if (TransformCountInt_Cal >= 0)
                    {
                        InventoryDataSheet.Inventory[Transform_InsertSlotCount, 3] = InventoryDataSheet.Inventory[Transform_i, 3];
                        InventoryDataSheet.Inventory[Transform_i, 3] = "0";
                    }
                    else
                    {
                        InventoryDataSheet.Inventory[Transform_InsertSlotCount, 3] = TransformCountInt.ToString();
                        InventoryDataSheet.Inventory[Transform_i, 3] = Mathf.Abs(TransformCountInt_Cal).ToString();
                    }

                    TransformCountInt = TransformCountInt_Cal;

                    Transform_InsertSlotCount++;
                }
            }

            // Units not found in the inventory are taken from equipped heroes, one per matching
            // slot, until the count reaches 0.
            if (TransformCountInt > 0)
            {
                switch (TransformItemtype)
                {
                    case "Weapon":
                        Transform_CharacterSearchStart = 24;
                        Transform_CharacterSearchEnd = 25;
                        break;
                    case "Armor":
                        Transform_CharacterSearchStart = 26;
                        Transform_CharacterSearchEnd = 28;
                        break;
                }
                for (Transform_x = 0; Transform_x < StaticData.HeroSheet_Max; Transform_x++)
                    for (Transform_i = Transform_CharacterSearchStart; Transform_i <= Transform_CharacterSearchEnd; Transform_i++)
                    {
                        Transform_CharacterSearch = CharacterDataSheet.HeroArrayData[Transform_x, Transform_i].Split("_"[0]);

                        if (TransformCountInt > 0 && Transform_CharacterSearch[0] == TransformTargetItem)
                        {
                            CharacterDataSheet.HeroArrayData[Transform_x, Transform_i] = TransformInsertItem + "_" + Transform_CharacterSearch[1];
                            TransformCountInt--;
                        }

                    }
            }

        }

        // Clears rows left at "0" by the counted conversion and merges matching stacks.
        FullInventoryCalculation();

        TransformCountInt = 0;
        TransformCountInt_Cal = 0;
        Transform_InsertSlotCount = 0;
        Transform_i = 0;
        Transform_x = 0;

        Transform_CharacterSearch = null;
        Transform_CharacterSearchStart = 0;
        Transform_CharacterSearchEnd = 0;
    }

    /// <summary>
    /// Adds or removes items and gold. A count ≥ 0 with gold ≥ 0 is written at once. A negative
    /// count or negative gold first runs as a check with ItemMinus false, touching nothing; if it
    /// passes, the method calls itself with ItemMinus true and the original count to apply it.
    /// Removals take from inventory stacks, then from equipped village heroes. EquipHeroNum -10000
    /// gives new rows "null" flags, other negatives mark them "new", and zero or above records that
    /// hero as owner. ItemCalBuildUP makes removals match the suffix too.
    /// </summary>
    public static void ItemInsertOk(string F_InsertOriginal, string F_InsertArrayType, int F_InsertCount, int F_InsertGold, int EquipHeroNum, bool ItemMinus, bool ItemCalBuildUP)
    {

        F_InsertCount_BackUp = 0;

        // Pure additions, such as count 1 with gold 0 or count 0 with gold 200, skip the check
        // pass.
        if (F_InsertGold >= 0 && F_InsertCount >= 0)
            ItemMinus = true;

        // Kept because the removal loops change F_InsertCount, while the applying call needs the
        // original amount.
        F_InsertCount_BackUp = F_InsertCount;

        F_Item_IsertOriginal_Dummy = null;

        // First free row, used only when adding; the scan needs at least one row with "null" in
        // column 0.
        InsertSlotCount = 0;
        while (InventoryDataSheet.Inventory[InsertSlotCount, 0] != "null")
            InsertSlotCount++;

        // During a check pass nothing is added; for a purchase the gold test below decides, and
        // the recursive call adds the row.
        if (F_InsertCount > 0 && ItemMinus == true)
        {
            F_Item_IsertOriginal_Dummy = F_InsertOriginal.Split("_"[0]);    //"-1"이 받아지면 무시함->빈슬롯 값무시
            if (int.Parse(F_Item_IsertOriginal_Dummy[0]) >= 0)
            {
                // New row: column 0 is its own index, followed by type, id, count and suffix.
                InventoryDataSheet.Inventory[InsertSlotCount, 0] = InsertSlotCount.ToString();
                InventoryDataSheet.Inventory[InsertSlotCount, 1] = F_InsertArrayType;
                InventoryDataSheet.Inventory[InsertSlotCount, 2] = F_Item_IsertOriginal_Dummy[0];
                InventoryDataSheet.Inventory[InsertSlotCount, 3] = F_InsertCount.ToString();
                InventoryDataSheet.Inventory[InsertSlotCount, 4] = F_Item_IsertOriginal_Dummy[1];

                // Columns 5 and 6 feed FullInventoryCalculation, which only merges rows whose
                // column 6 is "null" and combines their column 5 flags.
                if (EquipHeroNum == -10000)  //레벨 등 원본순서 받을때
                {
                    InventoryDataSheet.Inventory[InsertSlotCount, 5] = "null";
                    InventoryDataSheet.Inventory[InsertSlotCount, 6] = "null";
                }
                else if (EquipHeroNum < 0)   //얻은 아이템 : 영웅소유X
                {
                    InventoryDataSheet.Inventory[InsertSlotCount, 5] = "new";
                    InventoryDataSheet.Inventory[InsertSlotCount, 6] = "null";
                }
                else  //소유했지만 인벤토리에 있지 않은 경우
                {
                    InventoryDataSheet.Inventory[InsertSlotCount, 5] = "null";
                    InventoryDataSheet.Inventory[InsertSlotCount, 6] = EquipHeroNum.ToString();
                }
            }
        }
        else if (F_InsertCount < 0)
        {
            // Removal: walk every row of the right type and id, taking as much as each holds,
            // while F_InsertCount counts up toward 0.
            ItemMinus_i = 0;
            ItemMinus_x = 0;

            F_Item_IsertOriginal_Dummy = F_InsertOriginal.Split("_"[0]);

            // Example: removing 4 (count −4) with stacks of 2 and 3. First, 2 < 4, so the count
            // becomes 2 − 4 = −2 and, when applying, that stack is set to "0". Second, 3 ≥ 2, so
            // the stack becomes 3 − 2 = 1 and the count 0. Later matches see count 0 and stay
            // unchanged.
            for (ItemMinus_i = 0; ItemMinus_i < InventoryDataSheet.AllInventoryMax; ItemMinus_i++)
                if (!ItemCalBuildUP)
                {
                    if (F_InsertArrayType == InventoryDataSheet.Inventory[ItemMinus_i, 1] && F_Item_IsertOriginal_Dummy[0] == InventoryDataSheet.Inventory[ItemMinus_i, 2])
                        if (int.Parse(InventoryDataSheet.Inventory[ItemMinus_i, 3]) >= Mathf.Abs(F_InsertCount))
                        {
                            if (ItemMinus == true) InventoryDataSheet.Inventory[ItemMinus_i, 3] = (int.Parse(InventoryDataSheet.Inventory[ItemMinus_i, 3]) + F_InsertCount).ToString();
                            F_InsertCount = 0;
                        }
                        else
                        {
                            F_InsertCount = int.Parse(InventoryDataSheet.Inventory[ItemMinus_i, 3]) + F_InsertCount;
                            if (ItemMinus == true) InventoryDataSheet.Inventory[ItemMinus_i, 3] = "0";
                        }
                }
                else if (F_InsertArrayType == InventoryDataSheet.Inventory[ItemMinus_i, 1] && F_Item_IsertOriginal_Dummy[0] == InventoryDataSheet.Inventory[ItemMinus_i, 2] && F_Item_IsertOriginal_Dummy[1] == InventoryDataSheet.Inventory[ItemMinus_i, 4])
                    if (int.Parse(InventoryDataSheet.Inventory[ItemMinus_i, 3]) >= Mathf.Abs(F_InsertCount))
                    {
                        // Build-up mode also needs the suffix in column 4 to match.
                        if (ItemMinus == true) InventoryDataSheet.Inventory[ItemMinus_i, 3] = (int.Parse(InventoryDataSheet.Inventory[ItemMinus_i, 3]) + F_InsertCount).ToString();
                        F_InsertCount = 0;
                    }
                    else
                    {
                        F_InsertCount = int.Parse(InventoryDataSheet.Inventory[ItemMinus_i, 3]) + F_InsertCount;
                        if (ItemMinus == true) InventoryDataSheet.Inventory[ItemMinus_i, 3] = "0";
                    }

            // Still short after the inventory: take equipped armour or weapons from the heroes
            // listed in StaticData.VillageHeroArray, one unit per matching slot, skipping negative
            // entries. Other item types are not searched here.
            if (StaticData.VillageHeroArray != null && F_InsertCount < 0)
                if (F_InsertArrayType == "ArmorData" || F_InsertArrayType == "WeaponData")
                {
                    Character_ItemSeart_Dummy = null;
                    Character_EquipSearch_Start = 0;
                    Character_EquipSearch_End = 0;

                    if (F_InsertArrayType == "ArmorData")
                    {
                        Character_EquipSearch_Start = 26;
                        Character_EquipSearch_End = 28;
                    }
                    else
                    {
                        Character_EquipSearch_Start = 24;
                        Character_EquipSearch_End = 25;
                    }

                    for (ItemMinus_i = 0; ItemMinus_i < StaticData.VillageHeroArray.Length; ItemMinus_i++)
                        for (ItemMinus_x = Character_EquipSearch_Start; ItemMinus_x <= Character_EquipSearch_End; ItemMinus_x++)
                            if (int.Parse(StaticData.VillageHeroArray[ItemMinus_i]) >= 0)
                            {
                                // When applying, the matching slot becomes "-1_null"; in a check
                                // pass only the count moves.
                                Character_ItemSeart_Dummy = CharacterDataSheet.HeroArrayData[int.Parse(StaticData.VillageHeroArray[ItemMinus_i]), ItemMinus_x].Split("_"[0]);
                                if (!ItemCalBuildUP)
                                {
                                    if (F_InsertCount < 0 && Character_ItemSeart_Dummy[0] == F_Item_IsertOriginal_Dummy[0])
                                    {
                                        if (ItemMinus == true) CharacterDataSheet.HeroArrayData[int.Parse(StaticData.VillageHeroArray[ItemMinus_i]), ItemMinus_x] = "-1_null";
                                        F_InsertCount++;
                                    }
                                }
                                else if (F_InsertCount < 0 && Character_ItemSeart_Dummy[0] == F_Item_IsertOriginal_Dummy[0] && Character_ItemSeart_Dummy[1] == F_Item_IsertOriginal_Dummy[1])
                                {
                                    if (ItemMinus == true) CharacterDataSheet.HeroArrayData[int.Parse(StaticData.VillageHeroArray[ItemMinus_i]), ItemMinus_x] = "-1_null";
                                    F_InsertCount++;
                                }
                            }
                }
        }

        // A removal still short, or a payment the hero's gold can't cover, is an error. A
        // shortfall takes priority for the message, which is message 259 with the item's name:
        // English puts the message first and adds a period, other languages put the name first.
        // Shortfalls of other item types leave MessageBoxString unchanged.
        if (StaticData.HeroGold + F_InsertGold < 0 || F_InsertCount < 0) //인벤이동이 아닌경우
        {
            if (F_InsertCount < 0)
            {
                switch (F_InsertArrayType)
                {
                    case "ArmorData":
                        if (StaticData.Language[StaticDataSheet.LanguageInt] == "Eng")
                            MessageBoxString = StaticData.MessageBoxStringArray[259] + " " + StaticData.ArmorStringArray[int.Parse(InventoryDataSheet.ArmorData[int.Parse(F_Item_IsertOriginal_Dummy[0]), 1])] + ".";
                        else
                            MessageBoxString = StaticData.ArmorStringArray[int.Parse(InventoryDataSheet.ArmorData[int.Parse(F_Item_IsertOriginal_Dummy[0]), 1])] + StaticData.MessageBoxStringArray[259];
                        break;
                    case "WeaponData":
                        if (StaticData.Language[StaticDataSheet.LanguageInt] == "Eng")
                            MessageBoxString = StaticData.MessageBoxStringArray[259] + " " + StaticData.WeaponStringArray[int.Parse(InventoryDataSheet.WeaponData[int.Parse(F_Item_IsertOriginal_Dummy[0]), 1])] + ".";
                        else
                            MessageBoxString = StaticData.WeaponStringArray[int.Parse(InventoryDataSheet.WeaponData[int.Parse(F_Item_IsertOriginal_Dummy[0]), 1])] + StaticData.MessageBoxStringArray[259];
                        break;
                }
            }
            else if (StaticData.HeroGold + F_InsertGold < 0)
                MessageBoxString = StaticData.MessageBoxStringArray[246];

            // The error flag is raised in both check and apply passes.
            ItemInsertErrorMessage_On = true;
        }
        else
            ItemInsertErrorMessage_On = false;

        // Gold changes only while applying and never below 0: 500 gold with −300 leaves 200.
        if (ItemMinus == true && StaticData.HeroGold + F_InsertGold >= 0) //아이템을 판필드에 돈이 증가함
            StaticData.HeroGold += F_InsertGold;

        // The check passed, so apply with the saved count. The recursive call resets the shared
        // working fields before this call resumes.
        if (!ItemMinus && !ItemInsertErrorMessage_On)
            ItemInsertOk(F_InsertOriginal, F_InsertArrayType, F_InsertCount_BackUp, F_InsertGold, EquipHeroNum, true, ItemCalBuildUP); // 만약 뺀다면, 실제 인벤토리에서도 숫자 차감ㅇㅇ


        // Raised after any applying call or any failure.
        if (ItemMinus == true || ItemInsertErrorMessage_On)
            ItemInsertErrorMessage_Start = true;

        // Stacks taken to 0 are blanked in place; rows are not moved, so indices stay the same
        // until FullInventoryCalculation compacts the table.
        for (ItemMinus_i = 0; ItemMinus_i < InventoryDataSheet.AllInventoryMax; ItemMinus_i++)
            if (InventoryDataSheet.Inventory[ItemMinus_i, 3] == "0")
            {
                InventoryDataSheet.Inventory[ItemMinus_i, 0] = "null";
                InventoryDataSheet.Inventory[ItemMinus_i, 1] = "null";
                InventoryDataSheet.Inventory[ItemMinus_i, 2] = "null";
                InventoryDataSheet.Inventory[ItemMinus_i, 3] = "null";
                InventoryDataSheet.Inventory[ItemMinus_i, 4] = "null";
                InventoryDataSheet.Inventory[ItemMinus_i, 5] = "null";
                InventoryDataSheet.Inventory[ItemMinus_i, 6] = "null";
            }

        // Clears the working fields so no split strings or counters carry into the next call.
        Character_ItemSeart_Dummy = null;
        Character_EquipSearch_Start = 0;
        Character_EquipSearch_End = 0;
        F_InsertCount_BackUp = 0;
        ItemMinus_i = 0;
        ItemMinus_x = 0;
        F_Item_IsertOriginal_Dummy = null;
        InsertSlotCount = 0;
    }

    /// <summary>
    /// Normalises the inventory in three passes: blank rows whose count is "0", merge stacks that
    /// share type, id and suffix and have no owner, then move every filled row to the front with
    /// all "null" rows after. Moved rows carry their column 0 value with them; it is not rewritten
    /// to the new position.
    /// </summary>
    public static void FullInventoryCalculation()
    {
        for (FIC_i = 0; FIC_i < InventoryDataSheet.AllInventoryMax; FIC_i++)
            if (InventoryDataSheet.Inventory[FIC_i, 3] == "0")
            {
                InventoryDataSheet.Inventory[FIC_i, 0] = "null";
                InventoryDataSheet.Inventory[FIC_i, 1] = "null";
                InventoryDataSheet.Inventory[FIC_i, 2] = "null";
                InventoryDataSheet.Inventory[FIC_i, 3] = "null";
                InventoryDataSheet.Inventory[FIC_i, 4] = "null";
                InventoryDataSheet.Inventory[FIC_i, 5] = "null";
                InventoryDataSheet.Inventory[FIC_i, 6] = "null";
            }

        FIC_i = 0;
        while (FIC_i < InventoryDataSheet.AllInventoryMax)
        {
            // Merge: each live row absorbs every later row with equal type, id and suffix when
            // both have column 6 "null". The counts add, e.g. 3 and 4 give 7.
            for (FIC_j = FIC_i + 1; FIC_j < InventoryDataSheet.AllInventoryMax; FIC_j++)
                if (InventoryDataSheet.Inventory[FIC_i, 0] != "null" &&
                        InventoryDataSheet.Inventory[FIC_i, 1] == InventoryDataSheet.Inventory[FIC_j, 1] &&
                        InventoryDataSheet.Inventory[FIC_i, 2] == InventoryDataSheet.Inventory[FIC_j, 2] &&
                        InventoryDataSheet.Inventory[FIC_i, 4] == InventoryDataSheet.Inventory[FIC_j, 4] &&
                        InventoryDataSheet.Inventory[FIC_i, 6] == "null" && InventoryDataSheet.Inventory[FIC_j, 6] == "null")
                {
                    FIC_x = int.Parse(InventoryDataSheet.Inventory[FIC_i, 3]);
                    FIC_y = int.Parse(InventoryDataSheet.Inventory[FIC_j, 3]);
                    InventoryDataSheet.Inventory[FIC_i, 3] = (FIC_x + FIC_y).ToString();

                    /* 신규:신규=신규, 기존:신규=플러스, 신규:기존=플러스, 기존:기존=변화없음 */
                    if (InventoryDataSheet.Inventory[FIC_i, 5] == "new" && InventoryDataSheet.Inventory[FIC_j, 5] == "new")
                        InventoryDataSheet.Inventory[FIC_i, 5] = "new";
                    else if ((InventoryDataSheet.Inventory[FIC_i, 5] == "new" && InventoryDataSheet.Inventory[FIC_j, 5] == "null") || (InventoryDataSheet.Inventory[FIC_i, 5] == "null" && InventoryDataSheet.Inventory[FIC_j, 5] == "new"))
                        InventoryDataSheet.Inventory[FIC_i, 5] = "plus";
                    else
                        InventoryDataSheet.Inventory[FIC_i, 5] = "null";

                    // The absorbed row is blanked, so later passes see it as empty.
                    InventoryDataSheet.Inventory[FIC_j, 0] = "null";
                    InventoryDataSheet.Inventory[FIC_j, 1] = "null";
                    InventoryDataSheet.Inventory[FIC_j, 2] = "null";
                    InventoryDataSheet.Inventory[FIC_j, 3] = "null";
                    InventoryDataSheet.Inventory[FIC_j, 4] = "null";
                    InventoryDataSheet.Inventory[FIC_j, 5] = "null";
                    InventoryDataSheet.Inventory[FIC_j, 6] = "null";
                }
            FIC_i++;
        }

        // FIC_JJ starts at 1 and rises with each gap closed, shrinking the shift range as freed
        // rows collect at the end.
        FIC_JJ = 1;

        for (FIC_i = 0; FIC_i < InventoryDataSheet.AllInventoryMax; FIC_i++)
        {
            // 다음 인벤이 인벤총용량 초과하지 않아야 되고, 타입이 공백이면(on=비어있음)
            if (FIC_i + FIC_JJ < InventoryDataSheet.AllInventoryMax && InventoryDataSheet.Inventory[FIC_i, 0] == "null")
            {
                // Shift every row from the gap onward up by one, leaving a blank last row. Because
                // FIC_i then advances, a gap shifted into place from the row below is not
                // re-examined; the last pass handles it. Example: [A, null, null, B] becomes [A,
                // null, B, null] here.
                for (FIC_j = FIC_i; FIC_j < InventoryDataSheet.AllInventoryMax - FIC_JJ; FIC_j++)
                {
                    InventoryDataSheet.Inventory[FIC_j, 0] = InventoryDataSheet.Inventory[FIC_j + 1, 0];
                    InventoryDataSheet.Inventory[FIC_j, 1] = InventoryDataSheet.Inventory[FIC_j + 1, 1];
                    InventoryDataSheet.Inventory[FIC_j, 2] = InventoryDataSheet.Inventory[FIC_j + 1, 2];
                    InventoryDataSheet.Inventory[FIC_j, 3] = InventoryDataSheet.Inventory[FIC_j + 1, 3];
                    InventoryDataSheet.Inventory[FIC_j, 4] = InventoryDataSheet.Inventory[FIC_j + 1, 4];
                    InventoryDataSheet.Inventory[FIC_j, 5] = InventoryDataSheet.Inventory[FIC_j + 1, 5];
                    InventoryDataSheet.Inventory[FIC_j, 6] = InventoryDataSheet.Inventory[FIC_j + 1, 6];

                    InventoryDataSheet.Inventory[FIC_j + 1, 0] = "null";
                    InventoryDataSheet.Inventory[FIC_j + 1, 1] = "null";
                    InventoryDataSheet.Inventory[FIC_j + 1, 2] = "null";
                    InventoryDataSheet.Inventory[FIC_j + 1, 3] = "null";
                    InventoryDataSheet.Inventory[FIC_j + 1, 4] = "null";
                    InventoryDataSheet.Inventory[FIC_j + 1, 5] = "null";
                    InventoryDataSheet.Inventory[FIC_j + 1, 6] = "null";
                }
                FIC_JJ++;
            }
        }

        // 인벤이 공백이 아닌(on=차있음)다음인벤이
        for (FIC_i = 0; FIC_i < InventoryDataSheet.AllInventoryMax; FIC_i++)
            if (InventoryDataSheet.Inventory[FIC_i, 1] == "null")
                for (FIC_j = FIC_i + 1; FIC_j < InventoryDataSheet.AllInventoryMax; FIC_j++)
                    if (FIC_j < InventoryDataSheet.AllInventoryMax && InventoryDataSheet.Inventory[FIC_j, 1] != "null" && InventoryDataSheet.Inventory[FIC_i, 1] == "null")
                    {
                        // Final pass: each row still empty by type takes the nearest filled row
                        // below it. Continuing the example, [A, null, B, null] becomes [A, B,
                        // null, null].
                        InventoryDataSheet.Inventory[FIC_i, 0] = InventoryDataSheet.Inventory[FIC_j, 0];      // i번째 인벤(타입이 공백인)(FIC_i)으로 이동
                        InventoryDataSheet.Inventory[FIC_i, 1] = InventoryDataSheet.Inventory[FIC_j, 1];
                        InventoryDataSheet.Inventory[FIC_i, 2] = InventoryDataSheet.Inventory[FIC_j, 2];
                        InventoryDataSheet.Inventory[FIC_i, 3] = InventoryDataSheet.Inventory[FIC_j, 3];
                        InventoryDataSheet.Inventory[FIC_i, 4] = InventoryDataSheet.Inventory[FIC_j, 4];
                        InventoryDataSheet.Inventory[FIC_i, 5] = InventoryDataSheet.Inventory[FIC_j, 5];
                        InventoryDataSheet.Inventory[FIC_i, 6] = InventoryDataSheet.Inventory[FIC_j, 6];

                        InventoryDataSheet.Inventory[FIC_j, 0] = "null";
                        InventoryDataSheet.Inventory[FIC_j, 1] = "null";
                        InventoryDataSheet.Inventory[FIC_j, 2] = "null";
                        InventoryDataSheet.Inventory[FIC_j, 3] = "null";
                        InventoryDataSheet.Inventory[FIC_j, 4] = "null";
                        InventoryDataSheet.Inventory[FIC_j, 5] = "null";
                        InventoryDataSheet.Inventory[FIC_j, 6] = "null";
                    }
    }

    /// <summary>
    /// Positions a rectangle relative to the screen centre and converts it to screen pixels in
    /// Rect_X, Rect_Y, Rect_W and Rect_H. Width and height scale by the horizontal and vertical
    /// ratios and round up; the position is first placed relative to half the screen size, then
    /// scaled and rounded up, then shifted by the two offset arguments.
    /// </summary>
    public static void Center_RectCal(float Center_RectCal_X, float Center_RectCal_Y, float Center_RectCal_W, float Center_RectCal_H, int BigSize_Position_X, int BigSize_Position_Y)
    {
        // Example: width 50 with ratio 1.25 gives ceil(62.5) = 63.
        Rect_W = (int)Mathf.Ceil(Center_RectCal_W * StaticData.Change_iPhone6_ReCal_W);
        Rect_H = (int)Mathf.Ceil(Center_RectCal_H * StaticData.Change_iPhone6_ReCal_H);
        // Position = half the screen size minus (480 − X): Screen_W 1000 and X 100 give 500 − 380
        // = 120. The int cast truncates toward zero before scaling.
        Rect_X = (int)((StaticData.Screen_W * 0.5f) - (480 - Center_RectCal_X));
        Rect_Y = (int)((StaticData.Screen_H * 0.5f) - (320 - Center_RectCal_Y));

        // Then scaled: 120 with ratio 1.25 gives 150.
        Rect_X = (int)Mathf.Ceil(Rect_X * StaticData.Change_iPhone6_ReCal_W);
        Rect_Y = (int)Mathf.Ceil(Rect_Y * StaticData.Change_iPhone6_ReCal_H);

        // The offsets apply after scaling, so they are in screen pixels.
        Rect_X -= BigSize_Position_X;
        Rect_Y -= BigSize_Position_Y;
    }

    /// <summary>
    /// Formats with the current culture, as int.ToString() does.
    /// </summary>
    public static string Int_String(int Int_String_Value)
    {
        return Int_String_Value.ToString();
    }
}
