/*
 * Declares the complete field set of the GameManager MonoBehaviour and holds no logic. Any method
 * can reach these values directly, and any class can reach the public statics as GameManager.Name.
 * Most fields are static, so one copy is shared by every GameManager and survives scene loads,
 * while the private instance fields exist only as long as their component does. Eleven public
 * GameObject fields are filled in the Unity Inspector, and all but one sit beside a static field
 * of the same type with a Static_ prefix. Only two fields carry initializers, so every other array
 * and reference must be assigned before it is indexed or dereferenced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// [NonSerialized] keeps a field out of Unity serialization and the Inspector. Unity never
	/// writes statics either, so each of these starts at its C# default (0, false, null) when the
	/// scripting domain loads. It then keeps whatever was last written to it, even across scene
	/// changes.
	/// </summary>
	[NonSerialized]
	public static int StartFirstBuff_Int;

	/// <summary>
	/// A private instance array starts null on every new GameManager, and Unity restores no saved
	/// value into it. Indexing it before an allocation throws NullReferenceException.
	/// </summary>
	private string[] StartFirstBuff_ArrayDummy;

	/// <summary>
	/// A static bool defaults to false, so code that reads the flag before anything sets it takes
	/// the "off" branch.
	/// </summary>
	[NonSerialized]
	public static bool Insert_FirstBuff_On;

	/// <summary>
	/// String phase fields like this one default to null, not to a string. A comparison such as
	/// Insert_FirstBuff_Phase == "x" is simply false while it is null, but calling a member such as
	/// Length or Split throws until something assigns it.
	/// </summary>
	[NonSerialized]
	public static string Insert_FirstBuff_Phase;

	/// <summary>
	/// stageNumber and NextStage are static, so a value written before SceneManager loads another
	/// scene can still be read afterwards. A stale value also stays until it is overwritten.
	/// </summary>
	[NonSerialized]
	public static int stageNumber;

	[NonSerialized]
	public static string NextStage;

	/// <summary>
	/// HeroTurn_BGM is a shared static, while EnemyTurn_BGM below is a private instance field. Only
	/// the first can be set from another class, and only the first outlives the component.
	/// </summary>
	[NonSerialized]
	public static string HeroTurn_BGM;

	private string EnemyTurn_BGM;

	[NonSerialized]
	public static bool StageEndShop;

	[NonSerialized]
	public static string ClickSelect;

	[NonSerialized]
	public static int NextCharacterSelect;

	/// <summary>
	/// Despite its name, this field holds a bool, so it stores a flag rather than a count.
	/// </summary>
	[NonSerialized]
	public static bool AliveCount;

	[NonSerialized]
	public static string TurnPhase;

	[NonSerialized]
	public static bool StageInFriend;

	[NonSerialized]
	public static int StageTurnInt;

	[NonSerialized]
	public static string TurnMessageObjectType;

	/// <summary>
	/// Click timing is split between two kinds of field: Game_Click_Time and Game_Click_Delay are
	/// static, while Game_Double_Time and Double_Click_Delay are per instance. All four are floats
	/// that start at 0f.
	/// </summary>
	[NonSerialized]
	public static float Game_Click_Time;

	private float Game_Double_Time;

	[NonSerialized]
	public static float Game_Click_Delay;

	private float Double_Click_Delay;

	/// <summary>
	/// A Vector2 defaults to (0, 0), which is also a valid screen point, so a zero value cannot by
	/// itself mean that no position was stored.
	/// </summary>
	private Vector2 DoubleClick_Position;

	/// <summary>
	/// Game_Click_On is a bool, but Double_Click_On two fields down is an int. The int can carry
	/// more than two states, and testing it for truth needs an explicit comparison such as != 0.
	/// </summary>
	[NonSerialized]
	public static bool Game_Click_On;

	[NonSerialized]
	public static int Double_Click_On;

	/// <summary>
	/// This is a rectangular int grid whose two extents are fixed when it is allocated. Read them
	/// with GetLength(0) and GetLength(1); an index outside either throws IndexOutOfRangeException.
	/// </summary>
	[NonSerialized]
	public static int[,] SkillUseHMA;

	/// <summary>
	/// The condition tables come in parallel groups for Hero, Friend and Enemy. Each group has a
	/// passive string grid, a string grid, and an int grid whose name ends in TurnArray. Code that
	/// adds a group or changes one grid's shape has to keep the others matching.
	/// </summary>
	[NonSerialized]
	public static string[,] PassiveStageHeroConditionArray;

	[NonSerialized]
	public static string[,] StageHeroConditionArray;

	[NonSerialized]
	public static int[,] StageHeroConditionTurnArray;

	[NonSerialized]
	public static string[,] PassiveStageFriendConditionArray;

	[NonSerialized]
	public static string[,] StageFriendConditionArray;

	[NonSerialized]
	public static int[,] StageFriendConditionTurnArray;

	[NonSerialized]
	public static string[,] PassiveStageEnemyConditionArray;

	[NonSerialized]
	public static string[,] StageEnemyConditionArray;

	[NonSerialized]
	public static int[,] StageEnemyConditionTurnArray;

	/// <summary>
	/// Only the enemy group has this extra string grid; the Hero and Friend groups have no
	/// counterpart.
	/// </summary>
	[NonSerialized]
	public static string[,] StageEnemyConditionTargetArray;

	[NonSerialized]
	public static int ConditionIconPageNum;

	/// <summary>
	/// TargetPositionX and TargetPositionY are separate static ints. Writing only one leaves the
	/// other at its previous value, so both should be set together.
	/// </summary>
	[NonSerialized]
	public static int TargetPositionX;

	[NonSerialized]
	public static int TargetPositionY;

	/// <summary>
	/// The target grids come as a string grid, a bool grid, a GameObject grid (TargetObjectArray)
	/// and an int grid (TargetEraseObjectArrayInt). Each is allocated separately, so their extents
	/// match only if every allocation uses the same bounds.
	/// </summary>
	[NonSerialized]
	public static string[,] TargetObjectArrayString;

	[NonSerialized]
	public static bool[,] TargetObjectArrayBoolean;

	/// <summary>
	/// The CreatTargetTile ints form one base set: StartX, StartY, ImageArray, ME, AttackType,
	/// RangeType, Scope, RangeHole and Range. The base set has no suffix, and the Left and Right
	/// sets below repeat five of those names with a suffix.
	/// </summary>
	[NonSerialized]
	public static int CreatTargetTileStartX;

	[NonSerialized]
	public static int CreatTargetTileStartY;

	[NonSerialized]
	public static int CreatTargetTileImageArray;

	[NonSerialized]
	public static int CreatTargetTileME;

	[NonSerialized]
	public static int CreatTargetTileAttackType;

	[NonSerialized]
	public static int CreatTargetTileRangeType;

	[NonSerialized]
	public static int CreatTargetTileScope;

	[NonSerialized]
	public static int CreatTargetTileRangeHole;

	[NonSerialized]
	public static int CreatTargetTileRange;

	/// <summary>
	/// The Left set holds AttackType, RangeType, RangeHole, Range and Scope. It has no StartX,
	/// StartY or ImageArray of its own, so any start position comes from the base set.
	/// </summary>
	[NonSerialized]
	public static int CreatTargetTileAttackTypeLeft;

	[NonSerialized]
	public static int CreatTargetTileRangeTypeLeft;

	[NonSerialized]
	public static int CreatTargetTileRangeHoleLeft;

	[NonSerialized]
	public static int CreatTargetTileRangeLeft;

	[NonSerialized]
	public static int CreatTargetTileScopeLeft;

	/// <summary>
	/// The Right set mirrors the Left set field for field. A change to one side's set should be
	/// mirrored on the other to keep the two symmetric.
	/// </summary>
	[NonSerialized]
	public static int CreatTargetTileAttackTypeRight;

	[NonSerialized]
	public static int CreatTargetTileRangeTypeRight;

	[NonSerialized]
	public static int CreatTargetTileRangeHoleRight;

	[NonSerialized]
	public static int CreatTargetTileRangeRight;

	[NonSerialized]
	public static int CreatTargetTileScopeRight;

	[NonSerialized]
	public static int ScopeCheckCounter;

	/// <summary>
	/// These tile values are private instance ints, unlike the static CreatTargetTile fields. Only
	/// GameManager code can touch them, and they reset to 0 on a new component.
	/// </summary>
	private int NormalAttackTile;

	private int NormalAttackTile_CX;

	private int ItemFriendlyTile;

	private int ItemAttackItemTile;

	private int AllRangeTile_CX;

	/// <summary>
	/// R_Hand_Attack and L_Hand_Attack are independent statics with no link between them; a change
	/// to one hand never updates the other.
	/// </summary>
	[NonSerialized]
	public static int R_Hand_Attack;

	[NonSerialized]
	public static int L_Hand_Attack;

	/// <summary>
	/// A static GameObject grid keeps its references after the objects' scene unloads. Unity's
	/// overloaded == reports a destroyed object as equal to null, but the C# reference stays
	/// non-null, so ?. and ?? do not notice the destruction.
	/// </summary>
	[NonSerialized]
	public static GameObject[,] TargetObjectArray;

	private int OriginalItem;

	/// <summary>
	/// OriginalItemUseFriend is public and static, while OriginalItem, SelectItemCount and
	/// SelectInventoryDataSheet around it are private. Only this one of them can be read from
	/// another class.
	/// </summary>
	[NonSerialized]
	public static string OriginalItemUseFriend;

	private int SelectItemCount;

	private int SelectInventoryDataSheet;

	[NonSerialized]
	public static int[,] TargetEraseObjectArrayInt;

	/// <summary>
	/// The _1 direction set holds eight ints, an X and a Y for each of Up, Down, Left and Right. It
	/// is separate from the plain mUp/mDown/mLeft/mRight set further down, so writing one set never
	/// changes the other.
	/// </summary>
	[NonSerialized]
	public static int mUpX_1;

	[NonSerialized]
	public static int mUpY_1;

	[NonSerialized]
	public static int mDownX_1;

	[NonSerialized]
	public static int mDownY_1;

	[NonSerialized]
	public static int mLeftX_1;

	[NonSerialized]
	public static int mLeftY_1;

	[NonSerialized]
	public static int mRightX_1;

	[NonSerialized]
	public static int mRightY_1;

	/// <summary>
	/// Despite the "Array" in its name, this field holds a single int.
	/// </summary>
	[NonSerialized]
	public static int CreatScopeTileImageArray;

	/// <summary>
	/// The two To fields are private, unlike most scope fields, so they are reachable only from
	/// GameManager code.
	/// </summary>
	private int CreatScopeTileStartXTo;

	private int CreatScopeTileStartYTo;

	/// <summary>
	/// The scope grids repeat the target pattern: a GameObject grid, a string grid and a bool grid,
	/// each allocated separately.
	/// </summary>
	[NonSerialized]
	public static GameObject[,] ScopeObjectArray;

	[NonSerialized]
	public static string[,] ScopeObjectArrayString;

	[NonSerialized]
	public static bool[,] ScopeObjectArrayBoolean;

	/// <summary>
	/// The SC_ prefix marks a third eight-int direction set, laid out like the _1 set (Up, Down,
	/// Left, Right, each with X and Y) but stored apart from it.
	/// </summary>
	[NonSerialized]
	public static int SC_mUpX;

	[NonSerialized]
	public static int SC_mUpY;

	[NonSerialized]
	public static int SC_mDownX;

	[NonSerialized]
	public static int SC_mDownY;

	[NonSerialized]
	public static int SC_mLeftX;

	[NonSerialized]
	public static int SC_mLeftY;

	[NonSerialized]
	public static int SC_mRightX;

	[NonSerialized]
	public static int SC_mRightY;

	/// <summary>
	/// UI_FaceState is static and shared, while UI_StateBox and the selection fields after it are
	/// per instance.
	/// </summary>
	[NonSerialized]
	public static bool UI_FaceState;

	private bool UI_StateBox;

	private int ClickCharacterCheckInt;

	private bool StateTargetOnlyHero;

	/// <summary>
	/// The current and maximum HP/MP of the selection are four independent ints. Nothing here keeps
	/// a current value at or below its maximum, so the code that writes them has to enforce that.
	/// </summary>
	private int SelectCharHP;

	private int SelectCharMP;

	private int SelectCharMaxHP;

	private int SelectCharMaxMP;

	/// <summary>
	/// OffenseHP_Damage and OffenseMP_Damage are static ints. The last values written stay visible
	/// to later readers until they are overwritten.
	/// </summary>
	[NonSerialized]
	public static int OffenseHP_Damage;

	[NonSerialized]
	public static int OffenseMP_Damage;

	/// <summary>
	/// Despite its name, Condition_Array holds a single string, not an array;
	/// OffenseCondition_Array below does the same.
	/// </summary>
	private string Condition_Array;

	private string OffenseCondition_Array;

	private float UI_background_CenterX;

	private float UI_background_CenterY;

	/// <summary>
	/// Despite its name, TargetExpUpInt holds a float, so fractions are kept. HeroExpUpInt below is
	/// a true int, and assigning the float to it needs a cast that truncates toward zero:
	/// (int)12.9f is 12.
	/// </summary>
	private float TargetExpUpInt;

	private int HeroExpUpInt;

	private int HeroExpDummyInt;

	[NonSerialized]
	public static string TargetSelect;

	/// <summary>
	/// CharacterDirectionView is a static GameObject reference, so it can outlive the object it
	/// points to. Unity's == null check is the way to see whether that object was destroyed.
	/// </summary>
	[NonSerialized]
	public static GameObject CharacterDirectionView;

	/// <summary>
	/// The eight Depth values are private floats that start at 0f, so all of them are equal until
	/// code sets them apart.
	/// </summary>
	private float upBackgroundDepth;

	private float guibaseDepth;

	private float buttonDepth;

	private float UI_backgroundDepth;

	private float UI_buttonDepth;

	private float UI_CursorDepth;

	private float Background_MessageUIDepth;

	private float UI_MessageButtonDepth;

	/// <summary>
	/// tileSet is a single shared int. Any method that writes it changes the value every other
	/// reader sees next.
	/// </summary>
	[NonSerialized]
	public static int tileSet;

	/// <summary>
	/// StageTileSetArray is one-dimensional, while StageTileCharArray and StageTileVectorArray are
	/// two-dimensional. Index expressions built for one shape do not carry over to the others.
	/// </summary>
	[NonSerialized]
	public static int[] StageTileSetArray;

	private int StageTileSetArrayHero;

	private int StageTileSetArrayEnemy;

	private int StageTileSetArrayFriend;

	/// <summary>
	/// The GameObject tile grid is private and per instance, while the matching string grid,
	/// StageTileCharArray, is static. A new GameManager therefore starts with a null object grid
	/// while the string grid keeps its old contents.
	/// </summary>
	private GameObject[,] StageTileVectorArray;

	[NonSerialized]
	public static string[,] StageTileCharArray;

	/// <summary>
	/// tileMaxX and tileMaxY are plain ints with no tie to any array's size. If a loop bound
	/// exceeds an array's GetLength, the index throws.
	/// </summary>
	[NonSerialized]
	public static int tileMaxX;

	[NonSerialized]
	public static int tileMaxY;

	/// <summary>
	/// Each side repeats the same five pieces: a GameObject array, a string grid, a string array
	/// ending in BloodArray, a static Max count and a private Now count. The hero, enemy and friend
	/// sides all follow this shape.
	/// </summary>
	[NonSerialized]
	public static GameObject[] StageHeroImgArray;

	[NonSerialized]
	public static string[,] StageHeroArray;

	[NonSerialized]
	public static string[] StageHeroBloodArray;

	[NonSerialized]
	public static int MaxHeroCount;

	private int NowHeroCount;

	/// <summary>
	/// The enemy side matches the hero side. Its Max count is static but its Now count is private,
	/// so another class can read the limit but not the current count.
	/// </summary>
	[NonSerialized]
	public static GameObject[] StageEnemyImgArray;

	[NonSerialized]
	public static string[,] StageEnemyArray;

	[NonSerialized]
	public static string[] StageEnemyBloodArray;

	[NonSerialized]
	public static int MaxEnemyCount;

	private int NowEnemyCount;

	/// <summary>
	/// Stage items have a private string grid and a private GameObject array, but unlike characters
	/// they have no blood array and no Max or Now counts.
	/// </summary>
	private string[,] StageItemArray;

	[NonSerialized]
	public static GameObject[] StageFriendImgArray;

	[NonSerialized]
	public static string[,] StageFriendArray;

	[NonSerialized]
	public static string[] StageFriendBloodArray;

	[NonSerialized]
	public static int MaxFriendCount;

	private int NowFriendCount;

	private GameObject[] StageItemImgArray;

	/// <summary>
	/// RaycastHit is a struct, so this field holds a copy of the hit data, not a reference. It
	/// defaults to all-zero fields, with a null collider.
	/// </summary>
	private RaycastHit hit;

	[NonSerialized]
	public static int ClickHeroCheckInt;

	[NonSerialized]
	public static int ClickTargetCheckInt;

	/// <summary>
	/// TargetCheckGroup, ScopeCheckGroup and AI_TargetCheckGroup are separate int grids. Filling
	/// one leaves the others unchanged.
	/// </summary>
	[NonSerialized]
	public static int[,] TargetCheckGroup;

	[NonSerialized]
	public static int[,] ScopeCheckGroup;

	[NonSerialized]
	public static int[,] AI_TargetCheckGroup;

	[NonSerialized]
	public static int SelectTargetArrayNum;

	/// <summary>
	/// ClickX and ClickY are static, while guideClickX/Y and MoveSearchPointX/Y are private. Only
	/// the first pair is shared with other classes.
	/// </summary>
	[NonSerialized]
	public static int ClickX;

	[NonSerialized]
	public static int ClickY;

	private int guideClickX;

	private int guideClickY;

	private int MoveSearchPointX;

	private int MoveSearchPointY;

	/// <summary>
	/// FirstClik is a string and defaults to null, so a null check or a string comparison is how
	/// unset and set states are told apart.
	/// </summary>
	[NonSerialized]
	public static string FirstClik;

	/// <summary>
	/// The move grids follow the same triplet as target and scope (GameObject, string, bool) and
	/// add a fourth, bool, grid.
	/// </summary>
	[NonSerialized]
	public static GameObject[,] MoveObjectArray;

	[NonSerialized]
	public static string[,] MoveObjectArrayString;

	[NonSerialized]
	public static bool[,] MoveObjectArrayBoolean;

	/// <summary>
	/// Despite "String" in its name, this grid holds bools, so it can store only true or false per
	/// cell.
	/// </summary>
	[NonSerialized]
	public static bool[,] MoveObjectArrayString_OUtLine;

	/// <summary>
	/// The unsuffixed direction set is the fourth eight-int set of its kind, next to the _1, SC_
	/// and target_ sets, and all four are stored apart.
	/// </summary>
	[NonSerialized]
	public static int mUpX;

	[NonSerialized]
	public static int mUpY;

	[NonSerialized]
	public static int mDownX;

	[NonSerialized]
	public static int mDownY;

	[NonSerialized]
	public static int mLeftX;

	[NonSerialized]
	public static int mLeftY;

	[NonSerialized]
	public static int mRightX;

	[NonSerialized]
	public static int mRightY;

	/// <summary>
	/// The three First flags default to false and are independent, so setting one does not reset
	/// the others.
	/// </summary>
	[NonSerialized]
	public static bool SearchFirst;

	[NonSerialized]
	public static bool ScopeSearchFirst;

	[NonSerialized]
	public static bool TargetSearchFirst;

	/// <summary>
	/// CharacterStateScript and EmotionScript are private references that are null until assigned.
	/// A component reference to a destroyed object compares equal to null through Unity's ==
	/// operator.
	/// </summary>
	private CharacterState CharacterStateScript;

	private CharacterEmotion EmotionScript;

	/// <summary>
	/// The move start and target are four separate statics. Code that reads both points depends on
	/// all four having been written for the same move.
	/// </summary>
	[NonSerialized]
	public static int MoveStartX;

	[NonSerialized]
	public static int MoveStartY;

	[NonSerialized]
	public static int MoveTargetX;

	[NonSerialized]
	public static int MoveTargetY;

	private int DirectionCenterX;

	private int DirectionCenterY;

	/// <summary>
	/// DirectionBackup is an int, while Character_Now_Direction further down is a string. Moving a
	/// direction between the two needs an explicit conversion.
	/// </summary>
	[NonSerialized]
	public static int DirectionBackup;

	/// <summary>
	/// MoveGuidArray is a private GameObject array, while MoveGuidArrayCount is a static int grid.
	/// They are allocated separately and have no link to each other's length.
	/// </summary>
	private GameObject[] MoveGuidArray;

	[NonSerialized]
	public static int[,] MoveGuidArrayCount;

	[NonSerialized]
	public static int MoveGuidArrayCountInt;

	private int MoveTileLoopInt;

	private int MoveGuidTileArrayCountInt;

	private int DirectionXpoint;

	private int DirectionYpoint;

	private bool EquipSelectSearch;

	private string PassiveSkillIconMessagePath;

	[NonSerialized]
	public static string Character_Now_Direction;

	[NonSerialized]
	public static string NextCharacterButton_SelectCharacterType;

	/// <summary>
	/// The four Fade references are private and not serialized, so they start null on each
	/// component and must be found or created in code.
	/// </summary>
	private GameObject Fade_Canvas;

	private GameObject Fade_In;

	private GameObject Fade_Out;

	private GameObject Fade_Black;

	/// <summary>
	/// These public GameObject fields are serialized by Unity and appear in the Inspector. Values
	/// assigned in the editor are restored when the scene loads, before Awake runs.
	/// </summary>
	public GameObject Move_Button;

	public GameObject NextTurn_Button;

	public GameObject NextPlayer_Button;

	public GameObject System_Button;

	public GameObject Skill_Bar;

	public GameObject Skill_Break_Message;

	/// <summary>
	/// The Static_ references have no Inspector slot and stay null until code assigns them. Once
	/// assigned, they keep pointing at the old objects after a scene change until they are
	/// overwritten.
	/// </summary>
	[NonSerialized]
	public static GameObject Static_Move_Button;

	[NonSerialized]
	public static GameObject Static_NextTurn_Button;

	[NonSerialized]
	public static GameObject Static_NextPlayer_Button;

	[NonSerialized]
	public static GameObject Static_System_Button;

	[NonSerialized]
	public static GameObject Static_Skill_Bar;

	/// <summary>
	/// The four face objects and TurnObject are Inspector fields like the buttons above.
	/// </summary>
	public GameObject Face_Left_Object;

	public GameObject Face_Right_Object;

	public GameObject Face_Left_Buff_Object;

	public GameObject Face_Right_Buff_Object;

	public GameObject TurnObject;

	/// <summary>
	/// Each face and turn object has a static twin. Skill_Break_Message is the only public
	/// GameObject field here without one.
	/// </summary>
	[NonSerialized]
	public static GameObject Static_TurnObject;

	[NonSerialized]
	public static GameObject Static_Face_Left_Object;

	[NonSerialized]
	public static GameObject Static_Face_Right_Object;

	[NonSerialized]
	public static GameObject Static_Face_Left_Buff_Object;

	[NonSerialized]
	public static GameObject Static_Face_Right_Buff_Object;

	/// <summary>
	/// The enemy-turn and defense fields mix types: bools for on/off, a string for the phase, a
	/// float for waiting, and ints for the effect position.
	/// </summary>
	[NonSerialized]
	public static bool EnemyTurnButton_Type;

	[NonSerialized]
	public static bool NormalDefensButton_On;

	[NonSerialized]
	public static string NormalDefensButton_Phase;

	private float NormalDefense_Wait_Time;

	private int NormalDefense_Effect_x;

	private int NormalDefense_Effect_y;

	[NonSerialized]
	public static bool EnemyTargetIcon;

	/// <summary>
	/// FriendMenualTarget_Num_Dummy is a string array, while FriendMenualTarget_Num is a single
	/// string. Both are null until they are assigned.
	/// </summary>
	[NonSerialized]
	public static string[] FriendMenualTarget_Num_Dummy;

	[NonSerialized]
	public static string FriendMenualTarget_Num;

	private int BonusItem_i;

	/// <summary>
	/// Flash_alpha is a float and Flash_Revers is an int. FlashTexture is a Texture2D reference
	/// that stays null until it is created or assigned.
	/// </summary>
	private float Flash_alpha;

	private int Flash_Revers;

	private Texture2D FlashTexture;

	private bool S_Flash_On;

	private float S_Flash_WaitSec;

	private bool S_Flash_On_Wait;

	/// <summary>
	/// The RunAway message fields hold strings, string arrays and a Sprite. RunAwayMessageDataGroup
	/// is the only static among them.
	/// </summary>
	private string RunAwayMessage_Face;

	private string RunAwayMessage_NameNum;

	private string RunAwayMessage_MessageNum;

	private Sprite RunAwayMessage_FaceTexture2D;

	private string[] RunAwayMessageDataGroupDummy;

	private string[] RunAwayMessageData;

	[NonSerialized]
	public static string[] RunAwayMessageDataGroup;

	private string RunAwayMessage_NameNumTarget;

	private string[] RunAwayMessageFaceTarget;

	/// <summary>
	/// RAMessageGroup_i is a static int index. It keeps its last value between uses, so code that
	/// starts a fresh walk over a group must reset it.
	/// </summary>
	[NonSerialized]
	public static int RAMessageGroup_i;

	private Sprite TalkFace;

	private string TalkFaceName;

	[NonSerialized]
	public static bool StartStageWinPageOn;

	private int TalkDataTo;

	private int TalkTargetNum;

	private bool TalkBoxOn;

	/// <summary>
	/// The four win-page strings are static, so text written for one stage is still present in the
	/// next unless it is replaced.
	/// </summary>
	[NonSerialized]
	public static string WinPageVictoryString;

	[NonSerialized]
	public static string WinPageDefeatString;

	[NonSerialized]
	public static string WinPageMaxTurnString;

	[NonSerialized]
	public static string StageTurnMaxOnlyString;

	private int SVText_i;

	/// <summary>
	/// StageTitleText and StageTitleText_String are two separate static strings. Updating one does
	/// not update the other.
	/// </summary>
	[NonSerialized]
	public static string StageTitleText;

	[NonSerialized]
	public static string StageTitleText_String;

	[NonSerialized]
	public static string Stage_Title_Guide;

	private CharacterState CharacterStateTalkScript;

	private GameObject Talk_Canvas;

	private bool SelectBonusItemOpenClip;

	/// <summary>
	/// BonusItemSearchArray and BonusItemGet_Amount are static, while the bonus working arrays and
	/// counters after them are private instance fields.
	/// </summary>
	[NonSerialized]
	public static string[] BonusItemSearchArray;

	[NonSerialized]
	public static int BonusItemGet_Amount;

	private string[] BonusInsertItemArray;

	private string[] BonusItemMaxArray;

	private int BonusItemCount;

	private int BonusItemSearchInt;

	private string[] BonusItemDummy;

	private bool BonusItemInsertOk;

	private int BonusInvenSearch_i;

	private string BonusInvenSearch_MaxCount;

	private int BonusInvenSearch_MaxCount_Cal;

	/// <summary>
	/// BonusSelectItem, BonusSelectEquip and BonusSelectGold are independent bools, so more than
	/// one can be true at the same time unless the code that sets them prevents it.
	/// </summary>
	private bool BonusSelectItem;

	private bool BonusSelectEquip;

	private bool BonusSelectGold;

	private bool StartFirstBuff_WhileEnd;

	private float alpha_Victory;

	private bool GameOverPage;

	private bool VictoryPage;

	private int StageHeroEnemyAliveSearch_i;

	[NonSerialized]
	public static string GameFace_SkillMessage_SkillAttackType;

	private int FileLoad_TargetCal_X;

	private int FileLoad_TargetCal_Y;

	/// <summary>
	/// The initializer runs whenever a GameManager instance is constructed. Because the field is
	/// private and not serialized, Unity never overwrites the 7.
	/// </summary>
	private int MaxItemArrayCount = 7;

	/// <summary>
	/// MaxCharacterCount and BaseMaxCharacterCount are separate statics. Nothing here links one to
	/// the other, so a change to the base leaves the current value as it was.
	/// </summary>
	[NonSerialized]
	public static int MaxCharacterCount;

	[NonSerialized]
	public static int BaseMaxCharacterCount;

	[NonSerialized]
	public static int Game_BGS;

	private int MrBankInsertArray;

	private bool ImportMrBank;

	private bool Dot_Dead;

	/// <summary>
	/// Active_On_Condition is a static bool array. Its length is fixed when it is allocated, and
	/// every element starts false.
	/// </summary>
	[NonSerialized]
	public static bool[] Active_On_Condition;

	[NonSerialized]
	public static string[,] SkillActionTurn_SaveArray;

	/// <summary>
	/// StageHeroActionFullPoint and StageHeroActionNowPoint are parallel int arrays. Indexing both
	/// with the same hero index assumes they were allocated with the same length.
	/// </summary>
	[NonSerialized]
	public static int[] StageHeroActionFullPoint;

	[NonSerialized]
	public static int[] StageHeroActionNowPoint;

	private int S_Event_GameObjecti;

	[NonSerialized]
	public static string Scroll_Action;

	private GameObject Stage_BG;

	[NonSerialized]
	public static GameObject Static_Inventory_Object;

	private int Enemy_Drop_Equip_Max;

	private int Enemy_Drop_Equip_Now;

	[NonSerialized]
	public static bool Stage_Skill_Block;

	/// <summary>
	/// The Momentum arrays exist for Hero, Friend and Enemy. Each is an int array that starts with
	/// 0 in every element once it is allocated.
	/// </summary>
	[NonSerialized]
	public static int[] Momentum_HeroArray;

	[NonSerialized]
	public static int[] Momentum_FriendArray;

	[NonSerialized]
	public static int[] Momentum_EnemyArray;

	/// <summary>
	/// CharacterShotArray and CharacterShotArrayDummy are two separate string arrays.
	/// CharacterShotArray_i further down is their only static index.
	/// </summary>
	[NonSerialized]
	public static string[] CharacterShotArray;

	[NonSerialized]
	public static string[] CharacterShotArrayDummy;

	private int StartEvent_i;

	[NonSerialized]
	public static bool EnemyTrunButton_CancelButton;

	[NonSerialized]
	public static bool AutoSkillAction_On;

	private int ClickHeroMoveCheckInt;

	[NonSerialized]
	public static int EventContInt;

	/// <summary>
	/// The fade and black-screen states are independent bools, and each alpha is a float starting
	/// at 0f.
	/// </summary>
	private bool BlackScreen;

	private bool GameBlackScreen;

	private bool StartFadeIn;

	private bool StartFadeOut;

	private bool StartGameFadeOut;

	private float alpha_FadeOut;

	private float alpha_FadeIn;

	private float Event_wait_Next;

	private bool Event_waitOn;

	/// <summary>
	/// The camera-move targets and steps are private floats, so each new component starts with
	/// every one of them at 0f.
	/// </summary>
	private float CameraMove_Targetx_Change;

	private float CameraMove_Targety_Change;

	private float CameraMove_Towards_X;

	private float CameraMove_Towards_Y;

	private float CameraMove__X;

	private float CameraMove__Y;

	private bool EventMove;

	/// <summary>
	/// EventMoveCharacterArray is paired with a count and a maximum held as separate ints. Keeping
	/// the count within the grid's bounds is up to the code that writes them.
	/// </summary>
	private string[,] EventMoveCharacterArray;

	private int EventMoveCharacterArrayCount;

	private int EventMoveCharacterArrayMax;

	private CharacterState CharacterStateEvent_Script;

	private bool S_CharacterResetHP_On;

	private bool S_CharacterResetMP_On;

	private int FriendReset_i;

	private int HeroReset_i;

	private int EnemyReset_i;

	/// <summary>
	/// LightChageTimeWait is a string, while LightChageTime beside it is a float. Going between the
	/// two needs parsing or formatting.
	/// </summary>
	private float NowLightChaging;

	private string LightChageTimeWait;

	private float LightChageTime;

	private float LightStrength;

	private bool LightChangeOn;

	private int LightPM;

	/// <summary>
	/// WalkClipSound_j here and WalkClipsound_j further down differ only in the case of one letter.
	/// C# treats them as two distinct fields, so writing one leaves the other unchanged.
	/// </summary>
	private int WalkClipSound_i;

	private int WalkClipSound_j;

	private GameObject S_EventObject;

	/// <summary>
	/// S_Event is a GameObject array with a separate S_EventCount. Looping to the count rather than
	/// to S_Event.Length relies on the count never exceeding the length.
	/// </summary>
	private GameObject[] S_Event;

	private int S_EventCount;

	private EventState EventStateScript;

	private BG_CharacterAniState EventStateScript_NPC;

	private int EventMoveCharacter_i;

	private string S_ConditionInsertDummy;

	private string S_Image_Message_TextureName;

	private int EventRotationInt;

	private int EventRotationCharcterInt;

	/// <summary>
	/// EmotionObject is an array, while EmotionTargetObjectX/Y and EmotionCount are single ints.
	/// </summary>
	private GameObject[] EmotionObject;

	private int EmotionTargetObjectX;

	private int EmotionTargetObjectY;

	private int EmotionCount;

	private string EmotionPrefabSelect;

	private CharacterState Emotion_CharacterStateScript;

	private int Event_tileSet;

	private string NowEventDelCharacter;

	private int Erase_Position_X;

	private int Erase_Position_Y;

	[NonSerialized]
	public static bool AI_turn_Play;

	[NonSerialized]
	public static bool Friend_TargetEnemyIcon;

	private float LoadgoWait;

	[NonSerialized]
	public static bool ItemUseButton_Ok;

	[NonSerialized]
	public static string Character_Auto_Action;

	/// <summary>
	/// The AoutoMove names are spelled as declared, and search and rename must use that exact
	/// spelling. Each From, To and End point is an X/Y pair of ints.
	/// </summary>
	private int AoutoMove_From_X;

	private int AoutoMove_From_Y;

	private int AoutoMove_To_X;

	private int AoutoMove_To_Y;

	private int AoutoMove_End_X;

	private int AoutoMove_End_Y;

	private int AoutoMove_End_Array;

	private int Auto_Skill_From_ConvertTile_Type;

	private int AutoMoveData;

	private string HeroTurnReturn_Phase;

	private bool HeroTurnReturn_On;

	private int Direction_Random;

	[NonSerialized]
	public static string Arraw_On;

	private bool SlideBreak;

	private float BombSoundNextTime;

	private bool InvenInBombItem;

	private int InvenInBomb_i;

	private bool Not_BombItem;

	[NonSerialized]
	public static GameObject Static_GameManager_Canvas;

	/// <summary>
	/// These field types match the inputs of GraphicRaycaster.Raycast(PointerEventData,
	/// List&lt;RaycastResult&gt;). That call appends hits to the list rather than replacing it, and
	/// it fails on a null list. There are two raycasters, uiRaycaster and uiRaycaster_Inven, each
	/// held as a separate reference.
	/// </summary>
	private PointerEventData eventDataCurrentPosition;

	private GraphicRaycaster uiRaycaster;

	private GraphicRaycaster uiRaycaster_Inven;

	private List<RaycastResult> results;

	/// <summary>
	/// The Vector3 and float fields here all start at zero. ray1 is a Ray struct whose default
	/// origin and direction are both zero vectors.
	/// </summary>
	private Vector3 StartPosition;

	private Vector3 StartPosition_World;

	private Vector3 MousePosition;

	private float PositionDistance;

	private float Z_Position;

	private Vector3 Position_Length;

	private float Rotation_Cal;

	private Ray ray1;

	/// <summary>
	/// StageMaxTurn is an int and StageMaxTurnFloat is a float, and the same split exists for
	/// StageTurnInt and StageTurnFloat. Each copy is updated on its own, never from another.
	/// </summary>
	[NonSerialized]
	public static int StageMaxTurn;

	[NonSerialized]
	public static bool Victory_On;

	/// <summary>
	/// TalkArray is a string grid with separate TalkArray_Max, TalkArray_i and TalkArray_j ints.
	/// None of them is tied to the grid's extents.
	/// </summary>
	private string[] VictoryTalkArray;

	private string[,] TalkArray;

	private int TalkArray_Max;

	private int TalkArray_i;

	private int TalkArray_j;

	private string StageTitle;

	/// <summary>
	/// StageVictoryQual and StageDefeatQual are string arrays, while StageVictoryText and
	/// StageDefeatText are single strings.
	/// </summary>
	private string[] StageVictoryQual;

	private string[] StageDefeatQual;

	private string StageVictoryText;

	private string StageDefeatText;

	private int VD_i;

	private int Small_WinCount;

	private bool Boss;

	private string AI_VictoryDefeat_Phase;

	private bool BonusButton_touch;

	private bool StageEndShop_UI;

	/// <summary>
	/// The y field is declared before x here. For fields without initializers, declaration order
	/// has no effect at run time.
	/// </summary>
	private int Start_CreatStageTiles_y;

	private int Start_CreatStageTiles_x;

	private int StageTileSetArray_ExitSearch;

	private int HS_ii;

	private string[] PassiveStageHeroConditionDummy;

	private int StageItem_i;

	private int StageTileSetArrayItem;

	private string[] Enemy_FieldDrop_Item;

	private int Enemy_FieldDrop_ItemNum;

	/// <summary>
	/// HeroConditionNum, EnemyConditionNum and FriendConditionNum are separate static int grids.
	/// Resizing one does not resize the others.
	/// </summary>
	[NonSerialized]
	public static int[,] HeroConditionNum;

	[NonSerialized]
	public static int[,] EnemyConditionNum;

	[NonSerialized]
	public static int[,] FriendConditionNum;

	private int AllyC_i;

	private int HeroSet_i;

	private int FriendSet_i;

	private int EnemySet_i;

	private int FS_ii;

	private string Friend_Random_AccsesoryData;

	private string[] Friend_Random_Accsesory;

	private string Condition_Dummy_A;

	private int TestHP;

	private int ES_ii;

	/// <summary>
	/// Every Mom field comes as a Left/Right pair of static strings for Name, Discription, Target
	/// and Icon. The two sides are updated independently.
	/// </summary>
	[NonSerialized]
	public static string Left_Mom_Name_Data;

	[NonSerialized]
	public static string Right_Mom_Name_Data;

	[NonSerialized]
	public static string Left_Mom_Discription_Data;

	[NonSerialized]
	public static string Right_Mom_Discription_Data;

	[NonSerialized]
	public static string Left_Mom_Target_Data;

	[NonSerialized]
	public static string Right_Mom_Target_Data;

	[NonSerialized]
	public static string Left_Mom_Icon_Data;

	[NonSerialized]
	public static string Right_Mom_Icon_Data;

	/// <summary>
	/// The State_ values are private strings, so any number they carry has to be parsed before it
	/// can be used in arithmetic.
	/// </summary>
	private string State_Attack_Data;

	private string State_Acc_Data;

	private string State_Range_Data;

	private string State_Critical_Data;

	private string State_Bloodsucking;

	private string State_Defense_Data;

	private string State_Counter_Data;

	private string State_MagDefense_Data;

	private string State_Evasion_Data;

	[NonSerialized]
	public static string Right_DefenseType_Data;

	[NonSerialized]
	public static string Left_DefenseType_Data;

	/// <summary>
	/// Each side keeps a string type and an int value, for example Left_State_Type with
	/// Left_State_Int. The int defaults to 0 even while the type is still null.
	/// </summary>
	[NonSerialized]
	public static string Left_State_Type;

	[NonSerialized]
	public static int Left_State_Int;

	[NonSerialized]
	public static string Right_State_Type;

	[NonSerialized]
	public static int Right_State_Int;

	[NonSerialized]
	public static bool NowStateOn;

	/// <summary>
	/// HelpDummy is a static string array with its own static index, HelpDummy_i, and flag,
	/// HelpDummy_On.
	/// </summary>
	[NonSerialized]
	public static string[] HelpDummy;

	[NonSerialized]
	public static int HelpDummy_i;

	[NonSerialized]
	public static bool HelpDummy_On;

	[NonSerialized]
	public static int Buff_i;

	[NonSerialized]
	public static int Buff_ConditionIconNum;

	/// <summary>
	/// The Buff_ViewData grids exist for Hero, Friend and Enemy as separate static string grids.
	/// </summary>
	[NonSerialized]
	public static string[,] Hero_Buff_ViewData;

	[NonSerialized]
	public static string[,] Friend_Buff_ViewData;

	[NonSerialized]
	public static string[,] Enemy_Buff_ViewData;

	[NonSerialized]
	public static string Left_OffenseType_Data;

	[NonSerialized]
	public static string Right_OffenseType_Data;

	[NonSerialized]
	public static bool SkillButton_On;

	[NonSerialized]
	public static string Skill_Use_Array;

	[NonSerialized]
	public static int Skill_Use_Int;

	/// <summary>
	/// The float turn pair keeps fractions in any ratio taken from it. For example, 3f / 10f is
	/// 0.3, whereas the int values StageTurnInt and StageMaxTurn would give 3 / 10 = 0.
	/// </summary>
	[NonSerialized]
	public static float StageTurnFloat;

	[NonSerialized]
	public static float StageMaxTurnFloat;

	/// <summary>
	/// MoveButton_Script is a static component reference that is null until assigned and can
	/// outlive its GameObject.
	/// </summary>
	[NonSerialized]
	public static MoveButtonScript MoveButton_Script;

	[NonSerialized]
	public static string FriendMenualTarget_Type;

	[NonSerialized]
	public static int MoveCal;

	[NonSerialized]
	public static string PlayerButtonType;

	[NonSerialized]
	public static int PlayerButtonInt;

	[NonSerialized]
	public static string ItemView_Character_Use_Array;

	[NonSerialized]
	public static int ItemView_Character_Use_Int;

	[NonSerialized]
	public static string[] SkillUseWeaponDummy;

	[NonSerialized]
	public static string SkillUseLeft_WeaponType;

	[NonSerialized]
	public static string SkillUseRight_WeaponType;

	/// <summary>
	/// The Skill_Cal fields mix ints for HP, MP, TP, level and sale with strings for mana defense,
	/// attack type and action turn.
	/// </summary>
	[NonSerialized]
	public static int Skill_Cal_MaxHP;

	[NonSerialized]
	public static int Skill_Cal_MaxMP;

	[NonSerialized]
	public static int Skill_Cal_Sale;

	[NonSerialized]
	public static string Skill_Cal_ManaDefense;

	[NonSerialized]
	public static int Skill_Cal_Level;

	[NonSerialized]
	public static string Skill_Cal_NormalAttackType;

	[NonSerialized]
	public static int Skill_Cal_HP;

	[NonSerialized]
	public static int Skill_Cal_MP;

	[NonSerialized]
	public static int Skill_Cal_TP;

	[NonSerialized]
	public static string Skill_Cal_CharacterActionTurn;

	[NonSerialized]
	public static string Skill_Cal_CharacterActionTurnBuff;

	[NonSerialized]
	public static string NowClickViewSkill;

	/// <summary>
	/// The Auto_Skill From and Target fields each pair a string type with an int number, and both
	/// halves have to be set for one selection.
	/// </summary>
	[NonSerialized]
	public static string Auto_Skill_From_Type;

	[NonSerialized]
	public static int Auto_Skill_From_Num;

	[NonSerialized]
	public static string Auto_Skill_Target_Type;

	[NonSerialized]
	public static int Auto_Skill_Target_Num;

	[NonSerialized]
	public static bool Friend_Menual_Click_Ok;

	/// <summary>
	/// CharacterAutoSelect_Tile is a static int grid, separate from every other tile grid in this
	/// class.
	/// </summary>
	[NonSerialized]
	public static int[,] CharacterAutoSelect_Tile;

	private CharacterState CharacterStateScript_ClickEvent;

	[NonSerialized]
	public static string Character_Mouse_Change_Direction;

	private string ClickEvent_Name;

	private int ClickEvent_X;

	private int ClickEvent_Y;

	private bool Event_DoubleClick_On;

	private int CharacterMove_Count_i;

	private int CMove_i;

	/// <summary>
	/// tileSet_Move_ANI is private, while the four tileSet_MSB fields below are static.
	/// </summary>
	private int tileSet_Move_ANI;

	[NonSerialized]
	public static CharacterState CharacterState_MoveScript;

	private CharacterState CharacterState_SkipMoveScript;

	private int S_CMove_i;

	private int MoveTargetxxTo_Skip_End;

	private int MoveTargetyyTo_Skip_End;

	/// <summary>
	/// The U, D, L and R suffixes give four separate static ints, one per letter.
	/// </summary>
	[NonSerialized]
	public static int tileSet_MSB_U;

	[NonSerialized]
	public static int tileSet_MSB_D;

	[NonSerialized]
	public static int tileSet_MSB_L;

	[NonSerialized]
	public static int tileSet_MSB_R;

	/// <summary>
	/// CMST1y comes before CMST1x, and CMST4x before CMST4y. The names carry the axis, so the order
	/// they are listed in means nothing.
	/// </summary>
	[NonSerialized]
	public static int CMST1y;

	[NonSerialized]
	public static int CMST1x;

	[NonSerialized]
	public static int CMST2x;

	[NonSerialized]
	public static int CMST2y;

	[NonSerialized]
	public static int CMST3x;

	[NonSerialized]
	public static int CMST3y;

	[NonSerialized]
	public static string MoveSearchCharacter_Type;

	[NonSerialized]
	public static string AI_MoveSearchArray;

	[NonSerialized]
	public static int CMST4x;

	[NonSerialized]
	public static int CMST4y;

	/// <summary>
	/// The EMT ints come in three x/y pairs and CMS_G in one y/x pair, all static.
	/// </summary>
	[NonSerialized]
	public static int EMT_1x;

	[NonSerialized]
	public static int EMT_1y;

	[NonSerialized]
	public static int EMT_2x;

	[NonSerialized]
	public static int EMT_2y;

	[NonSerialized]
	public static int EMT_3x;

	[NonSerialized]
	public static int EMT_3y;

	[NonSerialized]
	public static int CMS_G_Y;

	[NonSerialized]
	public static int CMS_G_X;

	[NonSerialized]
	public static bool MoveSearchAITarget;

	/// <summary>
	/// Draw_Scope_Center is a Vector2, so it stores float coordinates even though the tile indices
	/// elsewhere are ints.
	/// </summary>
	[NonSerialized]
	public static Vector2 Draw_Scope_Center;

	[NonSerialized]
	public static int CreatScopeTile_x;

	[NonSerialized]
	public static int CreatScopeTile_y;

	[NonSerialized]
	public static int CreatScopeTileToChangeInt;

	[NonSerialized]
	public static int ScopetileSetA;

	[NonSerialized]
	public static int ScopetileSet;

	/// <summary>
	/// Inside GameManager, the bare name RangeTileGuide in an expression means this bool field, not
	/// the RangeTileGuide type used for RangeGuideTileScript. A static member of that type is
	/// reached from here as global::RangeTileGuide.
	/// </summary>
	[NonSerialized]
	public static bool RangeTileGuide;

	/// <summary>
	/// The same holds for ScopeTileGuide: as an expression inside this class it names the bool
	/// field, while type positions such as ScopeGuideTileScript's declaration still mean the type.
	/// </summary>
	[NonSerialized]
	public static bool ScopeTileGuide;

	/// <summary>
	/// The _Search grids duplicate the target string, bool and erase-int grids under separate
	/// names. Writing a _Search grid leaves the main grid unchanged.
	/// </summary>
	[NonSerialized]
	public static bool[,] TargetObjectArrayBoolean_Search;

	[NonSerialized]
	public static string[,] TargetObjectArrayString_Search;

	[NonSerialized]
	public static bool TargetSearchFirst_Search;

	[NonSerialized]
	public static int[,] TargetEraseObjectArrayInt_Search;

	[NonSerialized]
	public static bool EraseTargetSearchFirst_Search;

	/// <summary>
	/// creat_tileSet_Search and creat_tileSet further down are separate static ints.
	/// </summary>
	[NonSerialized]
	public static int creat_tileSet_Search;

	/// <summary>
	/// The CTT fields hold a count and three x/y pairs of ints.
	/// </summary>
	[NonSerialized]
	public static int CTT_Count;

	[NonSerialized]
	public static int CTT_x;

	[NonSerialized]
	public static int CTT_y;

	[NonSerialized]
	public static int CTT_x1;

	[NonSerialized]
	public static int CTT_y1;

	[NonSerialized]
	public static int CTT_x2;

	[NonSerialized]
	public static int CTT_y2;

	/// <summary>
	/// target_ is the fourth direction set of eight ints, with target_tileSet beside it.
	/// </summary>
	[NonSerialized]
	public static int target_UpX;

	[NonSerialized]
	public static int target_UpY;

	[NonSerialized]
	public static int target_DownX;

	[NonSerialized]
	public static int target_DownY;

	[NonSerialized]
	public static int target_LeftX;

	[NonSerialized]
	public static int target_LeftY;

	[NonSerialized]
	public static int target_RightX;

	[NonSerialized]
	public static int target_RightY;

	[NonSerialized]
	public static int target_tileSet;

	/// <summary>
	/// TargetObjectArrayPlus is another bool grid, allocated separately from
	/// TargetObjectArrayBoolean.
	/// </summary>
	[NonSerialized]
	public static bool[,] TargetObjectArrayPlus;

	/// <summary>
	/// ScopeGuideColor and RangeGuideColor are strings, not Color values, so converting one into a
	/// Color needs parsing.
	/// </summary>
	[NonSerialized]
	public static string ScopeGuideColor;

	[NonSerialized]
	public static ScopeTileGuide ScopeGuideTileScript;

	[NonSerialized]
	public static GameObject ScopeTileDummyObject;

	[NonSerialized]
	public static string RangeGuideColor;

	[NonSerialized]
	public static GameObject TileDummyObject;

	[NonSerialized]
	public static RangeTileGuide RangeGuideTileScript;

	/// <summary>
	/// Each edge pairs an int with a bool _On flag, and the four edges are independent of one
	/// another.
	/// </summary>
	[NonSerialized]
	public static int GuideTileSet_Top;

	[NonSerialized]
	public static int GuideTileSet_Down;

	[NonSerialized]
	public static int GuideTileSet_Left;

	[NonSerialized]
	public static int GuideTileSet_Right;

	[NonSerialized]
	public static bool GuideTileSet_Top_On;

	[NonSerialized]
	public static bool GuideTileSet_Down_On;

	[NonSerialized]
	public static bool GuideTileSet_Left_On;

	[NonSerialized]
	public static bool GuideTileSet_Right_On;

	/// <summary>
	/// The four diagonal targets follow the same int-plus-flag pattern as the edges above.
	/// </summary>
	[NonSerialized]
	public static int UpLeft_Target;

	[NonSerialized]
	public static int UpRight_Target;

	[NonSerialized]
	public static int DownLeft_Target;

	[NonSerialized]
	public static int DownRight_Target;

	[NonSerialized]
	public static bool UpLeft_Target_On;

	[NonSerialized]
	public static bool UpRight_Target_On;

	[NonSerialized]
	public static bool DownLeft_Target_On;

	[NonSerialized]
	public static bool DownRight_Target_On;

	[NonSerialized]
	public static int creat_tileSet;

	[NonSerialized]
	public static int ETTH_x;

	[NonSerialized]
	public static int ETTH_y;

	[NonSerialized]
	public static bool EraseTargetSearchFirst;

	/// <summary>
	/// CTOA, CSOA and CMOA are three independent x/y int pairs; CMOA lists y before x.
	/// </summary>
	[NonSerialized]
	public static int CTOA_x;

	[NonSerialized]
	public static int CTOA_y;

	[NonSerialized]
	public static int CSOA_x;

	[NonSerialized]
	public static int CSOA_y;

	[NonSerialized]
	public static GameObject[,] ScopeGuideObjectArray;

	[NonSerialized]
	public static int CMOA_y;

	[NonSerialized]
	public static int CMOA_x;

	[NonSerialized]
	public static string DrawLeftFace_SkillIcon;

	[NonSerialized]
	public static int LF_i;

	[NonSerialized]
	public static string L_Skill_UI_Ckeck;

	/// <summary>
	/// LeftFace_Script and RightFace_Script are static StageFace references, null until assigned.
	/// </summary>
	[NonSerialized]
	public static StageFace LeftFace_Script;

	[NonSerialized]
	public static StageFace RightFace_Script;

	/// <summary>
	/// DFM_Percent is a float. If it is ever assigned from an int division, the fraction is lost
	/// before the assignment: 1 / 4 gives 0.
	/// </summary>
	[NonSerialized]
	public static float DFM_Percent;

	[NonSerialized]
	public static string FeceMomentum_Skill_Icon;

	[NonSerialized]
	public static string Mom_MessageName;

	[NonSerialized]
	public static int RF_i;

	/// <summary>
	/// Normal-attack grids exist only for Enemy and Friend; there is no Hero grid like them here.
	/// </summary>
	[NonSerialized]
	public static int[,] Enemy_NormalAttack;

	[NonSerialized]
	public static int[,] Friend_NormalAttack;

	[NonSerialized]
	public static string R_Skill_UI_Ckeck;

	/// <summary>
	/// The strong/weak arrays come in DR_, LeftFace_ and RightFace_ versions. Each is a string
	/// array with its own int index.
	/// </summary>
	[NonSerialized]
	public static string[] DR_Face_StrongWeakType;

	[NonSerialized]
	public static int DR_Face_SWType_i;

	[NonSerialized]
	public static CharacterState CharacterShot_Script;

	[NonSerialized]
	public static string[] LeftFace_StrongWeakType;

	[NonSerialized]
	public static int LeftFace_SWType_i;

	[NonSerialized]
	public static string[] RightFace_StrongWeakType;

	[NonSerialized]
	public static int RightFace_SWType_i;

	/// <summary>
	/// These three face fields are private, unlike the static face icon and script fields above
	/// them.
	/// </summary>
	private bool SkillUseScopeFaceDummy;

	private string SkillUseScopeTypeFaceDummy;

	private int SkillUseCharacterIntFaceDummy;

	[NonSerialized]
	public static float HP_Cal;

	[NonSerialized]
	public static CharacterState CharacterState_WACalScript;

	[NonSerialized]
	public static string BlackCharacter;

	/// <summary>
	/// EP_MousePositionView_R is private, while MousePositionView_R further down is static, so the
	/// two values are stored apart.
	/// </summary>
	private int EP_MousePositionView_R;

	[NonSerialized]
	public static bool MoveButton_OnOff;

	[NonSerialized]
	public static int MoveCharacter;

	[NonSerialized]
	public static string CreatDirection_Dummy;

	[NonSerialized]
	public static int MousePositionView_R;

	/// <summary>
	/// This is the lowercase-s twin of WalkClipSound_j; each keeps its own value.
	/// </summary>
	private int WalkClipsound_j;

	/// <summary>
	/// The Item_Insert fields mix a string original and type with ints for count, gold, array index
	/// and target position.
	/// </summary>
	private string Item_InsertOriginal;

	private string Item_ArrayType;

	private int Item_InsertCount;

	private int Item_InsertGold;

	private int Item_InsertArrayInt;

	private int Item_InsertTargetX;

	private int Item_InsertTargetY;

	private int Item_Insert_i;

	private int Move_tileSet;

	/// <summary>
	/// MoveOkPhase is a static string, while its wait, MoveOkPhase_Wait, is a private float.
	/// </summary>
	[NonSerialized]
	public static string MoveOkPhase;

	private float MoveOkPhase_Wait;

	private string Move_Get_Item;

	/// <summary>
	/// The three Victory flags are independent bools that default to false.
	/// </summary>
	[NonSerialized]
	public static bool Victory_Hero_Dead;

	[NonSerialized]
	public static bool Victory_All_Item_Get;

	[NonSerialized]
	public static bool Victory_All_Kill_Enemy;

	[NonSerialized]
	public static bool GUI__DirectionOkButton_On;

	[NonSerialized]
	public static int MoveReturn_tileSet;

	[NonSerialized]
	public static CharacterState Move_CharacterStateScript;

	/// <summary>
	/// Counter_On, UseCriticalOn and TargetProked are strings, not bools, so testing them means
	/// comparing string values.
	/// </summary>
	[NonSerialized]
	public static string Counter_On;

	[NonSerialized]
	public static string UseCriticalOn;

	[NonSerialized]
	public static string TargetProked;

	private bool Defense_Counter;

	/// <summary>
	/// BloodsuckingDummyCalculation is an int and BloodsuckingDummyCalculationString holds a string
	/// form of a value. Each is written separately.
	/// </summary>
	private int BloodsuckingDummy;

	private int BloodsuckingDummyCalculation;

	private string BloodsuckingDummyCalculationString;

	[NonSerialized]
	public static int GUI_OffenseAttackStyle;

	/// <summary>
	/// The two Exp_Bar_Size values are floats, so a size can fall between whole numbers.
	/// </summary>
	[NonSerialized]
	public static float Left_Exp_Bar_Size;

	[NonSerialized]
	public static float Right_Exp_Bar_Size;

	private CharacterState HP_Obect;

	private int LevelExpDummy;

	/// <summary>
	/// HP_Damage_Cal_ImportString is a string array and HP_Damage_CalInt, despite its name, is a
	/// float.
	/// </summary>
	[NonSerialized]
	public static string[] HP_Damage_Cal_ImportString;

	[NonSerialized]
	public static float HP_Damage_CalInt;

	private float ExpDelay;

	private string HeroExpUpString;

	private int CounterAttackStyle;

	/// <summary>
	/// The skill selection numbers are separate static ints for active and passive skills, which
	/// lets both selections exist at once.
	/// </summary>
	[NonSerialized]
	public static int SkillSelectNum;

	[NonSerialized]
	public static int Passive_SkillSelectNum;

	[NonSerialized]
	public static int SkillSelectCheckInt;

	[NonSerialized]
	public static string[] SkillArrayString;

	[NonSerialized]
	public static int Skill_i;

	private string SkillName;

	private string P_SkillTextString;

	private string P_SkillName;

	private string SkillTextString;

	/// <summary>
	/// The Push fields split their state across bools for the stages, floats for step and damage,
	/// and ints for tile and position.
	/// </summary>
	private bool Push_On;

	private bool Push_Move_On;

	private bool Push_Continue_On;

	private float Push_i;

	private float Push_LastMove;

	private int Push_Tile;

	private int Push_Position_X;

	private int Push_Position_Y;

	private float Push_DamageCal;

	private int Push_MoveInt;

	private bool PushStop;

	private int PushStop_i;

	[NonSerialized]
	public static int[] SkillUse_ReCall;

	[NonSerialized]
	public static bool PassiveSkill_OK;

	[NonSerialized]
	public static int UseSkillButton_UI_Start;

	/// <summary>
	/// SkillArrayString_U is an int array, while SkillArrayString is a string array. Despite the
	/// shared name, they hold different element types.
	/// </summary>
	[NonSerialized]
	public static int[] SkillArrayString_U;

	[NonSerialized]
	public static bool On_Skill;

	[NonSerialized]
	public static string SkillUseHMA_TotalString;

	[NonSerialized]
	public static int Skill_Called_i;

	[NonSerialized]
	public static bool Skill_Called;

	[NonSerialized]
	public static int Skill_CP_Condition_x;

	private int SkillNameMpWidth;

	private string SkillUseOneMPString;

	/// <summary>
	/// Rect is a struct that defaults to zero position and zero size, so an unset rect has no area
	/// to draw into.
	/// </summary>
	private Rect SkillUseOneMPStringRect;

	private bool SkillUseMHP;

	private Rect UI_SkillTextBoxNameRect;

	private string SkillUseOneString;

	private string SkillUseTwoString;

	[NonSerialized]
	public static string Skill_CPCondition_Dummy_Insert;

	private string SkillTypeString;

	private int SkillNameWidth;

	[NonSerialized]
	public static int BackupActiveSkill_x;

	private string TargetIconBack_String;

	[NonSerialized]
	public static bool GUI__SkillUseOkButton_On;

	[NonSerialized]
	public static int BackupActiveSkill_i;

	/// <summary>
	/// UseEffectNumArray is a string array, while UseEffectNum_From and UseEffectNum_Target are
	/// ints.
	/// </summary>
	[NonSerialized]
	public static string[] UseEffectNumArray;

	[NonSerialized]
	public static int UseEffectNum_From;

	[NonSerialized]
	public static int UseEffectNum_Target;

	private int SkillUseWeaponNum;

	[NonSerialized]
	public static int PassiveSkillSelectCheckInt;

	[NonSerialized]
	public static int TargetProkedRange;

	[NonSerialized]
	public static float SkillUseHeadShot;

	[NonSerialized]
	public static int HeroSkill_Use_Gold;

	/// <summary>
	/// SkillUseBlockConditionNum is a string array. SBCK is a static int declared next to it.
	/// </summary>
	[NonSerialized]
	public static string[] SkillUseBlockConditionNum;

	[NonSerialized]
	public static int SBCK;

	[NonSerialized]
	public static int Weapon_UseEffectNum_From;

	[NonSerialized]
	public static int Weapon_UseEffectNum_Target;

	/// <summary>
	/// Target_HP is a float, while Target_ArrayType and Target_Array are ints.
	/// </summary>
	[NonSerialized]
	public static float Target_HP;

	[NonSerialized]
	public static int Target_ArrayType;

	[NonSerialized]
	public static int Target_Array;

	[NonSerialized]
	public static float Skill_Character_HeadShot;

	[NonSerialized]
	public static string Skill_Item_Select;

	[NonSerialized]
	public static bool TargetSearch_End;

	[NonSerialized]
	public static bool SkillButton_MoveAction;

	[NonSerialized]
	public static bool TargetNone;

	[NonSerialized]
	public static int SkillUse_i;

	[NonSerialized]
	public static string CreatTargetTileScopeOriginal;

	[NonSerialized]
	public static EffectAniState EffectStateScript;

	/// <summary>
	/// Skill_HP_Damage_Cal_Min and Skill_HP_Damage_Cal_Range are both floats, so values derived
	/// from them keep fractions until they are cast to int.
	/// </summary>
	[NonSerialized]
	public static float Skill_HP_Damage_Cal_Min;

	[NonSerialized]
	public static float Skill_HP_Damage_Cal_Range;

	[NonSerialized]
	public static int GUI_BloodsuckingInt;

	[NonSerialized]
	public static int Bloodsucking;

	[NonSerialized]
	public static int OffenseAttackStyle;

	[NonSerialized]
	public static int SkillUse_OffenseAttackStyle;

	private CharacterState CharacterAutoScript;

	[NonSerialized]
	public static bool ItemUseButton_On;

	[NonSerialized]
	public static int Item_UI_i;

	[NonSerialized]
	public static string DrawOffenseFace_SkillIcon_TypeIcon;

	/// <summary>
	/// The StageIn stats mix ints and floats: MaxHP and MaxMP are floats, Attack and Defense are
	/// ints, and the _Equip values are floats. Storing a float in an int needs a cast that
	/// truncates toward zero: (int)7.8f is 7 and (int)-1.5f is -1.
	/// </summary>
	[NonSerialized]
	public static float StageInMaxHP;

	[NonSerialized]
	public static float StageInMaxHP_Equip;

	[NonSerialized]
	public static float StageInMaxMP;

	[NonSerialized]
	public static float StageInMaxMP_Equip;

	[NonSerialized]
	public static int StageInAttack;

	[NonSerialized]
	public static int StageInAttack_Min;

	[NonSerialized]
	public static float StageInAttack_Equip;

	[NonSerialized]
	public static float StageInAttack_MinRange;

	[NonSerialized]
	public static int StageInDefense;

	[NonSerialized]
	public static float StageInDefense_Equip;

	[NonSerialized]
	public static int StageInResist;

	[NonSerialized]
	public static float StageInResist_Equip;

	[NonSerialized]
	public static int StageInAcc;

	[NonSerialized]
	public static float StageInAcc_Equip;

	[NonSerialized]
	public static int StageInCounter;

	[NonSerialized]
	public static float StageInCounter_Equip;

	[NonSerialized]
	public static int StageInCritical;

	[NonSerialized]
	public static float StageInCritical_Equip;

	/// <summary>
	/// StageInMovePoint_Equip is an int, unlike the other _Equip values, so move-point bonuses stay
	/// whole numbers.
	/// </summary>
	[NonSerialized]
	public static int StageInMovePoint;

	[NonSerialized]
	public static int StageInMovePoint_Equip;

	[NonSerialized]
	public static int StageInEvasion;

	[NonSerialized]
	public static float StageInEvasion_Equip;

	[NonSerialized]
	public static int StageInMaxExp;

	/// <summary>
	/// The GUI equipment stats keep one static int per slot and stat. The slots are R_Hand, L_Hand,
	/// Armor, Headgear and Accessory.
	/// </summary>
	[NonSerialized]
	public static int GUI_R_HandAttackInt;

	[NonSerialized]
	public static int GUI_L_HandAttackInt;

	[NonSerialized]
	public static int GUI_ArmorAttackInt;

	[NonSerialized]
	public static int GUI_HeadgearAttackInt;

	[NonSerialized]
	public static int GUI_AccessoryAttackInt;

	/// <summary>
	/// The two hand resist fields end in "Resist" without "Int", unlike the other resist fields, so
	/// a search for ResistInt misses them.
	/// </summary>
	[NonSerialized]
	public static int GUI_R_HandResist;

	[NonSerialized]
	public static int GUI_L_HandResist;

	[NonSerialized]
	public static int GUI_R_HandDefenseInt;

	[NonSerialized]
	public static int GUI_L_HandDefenseInt;

	[NonSerialized]
	public static int GUI_ArmorDefenseInt;

	[NonSerialized]
	public static int GUI_HeadgearDefenseInt;

	[NonSerialized]
	public static int GUI_AccessoryDefenseInt;

	[NonSerialized]
	public static int GUI_ArmorResistInt;

	[NonSerialized]
	public static int GUI_HeadgearResistInt;

	[NonSerialized]
	public static int GUI_AccessoryResistInt;

	[NonSerialized]
	public static int GUI_ArmorEvasionInt;

	[NonSerialized]
	public static int GUI_HeadgearEvasionInt;

	[NonSerialized]
	public static int GUI_AccessoryEvasionInt;

	/// <summary>
	/// The move-point stats cover only the Armor, Headgear and Accessory slots; no hand slot has a
	/// move-point field here.
	/// </summary>
	[NonSerialized]
	public static int GUI_ArmorMovePointInt;

	[NonSerialized]
	public static int GUI_HeadgearMovePointInt;

	[NonSerialized]
	public static int GUI_AccessoryMovePointInt;

	[NonSerialized]
	public static int GUI_R_HandCriticalInt;

	[NonSerialized]
	public static int GUI_L_HandCriticalInt;

	[NonSerialized]
	public static int GUI_R_HandCounterInt;

	[NonSerialized]
	public static int GUI_L_HandCounterInt;

	/// <summary>
	/// Acc has six fields: the five slots plus GUI_HandAccInt, which names no side.
	/// </summary>
	[NonSerialized]
	public static int GUI_L_HandAccInt;

	[NonSerialized]
	public static int GUI_R_HandAccInt;

	[NonSerialized]
	public static int GUI_HandAccInt;

	/// <summary>
	/// The level-up working fields are private, so each component keeps its own copy of them.
	/// </summary>
	private int LevelUp_InsertCheckInt;

	private string[] SearchInsertSkill;

	private int LevelUpHeroExpCheck;

	private int LevelUpHeroLevelCheck;

	private string[] SearchNowUseSkill;

	private int LevelUp_i;

	private string First_Dot_Damage;

	private bool CharacterLevelUp;

	private bool CharacterInsertSkill;

	[NonSerialized]
	public static int[] HeroUseWeaponIcon;

	[NonSerialized]
	public static int GUI_HeadgearAccInt;

	[NonSerialized]
	public static int GUI_ArmorAccInt;

	[NonSerialized]
	public static int GUI_AccessoryAccInt;

	[NonSerialized]
	public static int GUI_HeadgearCounterInt;

	[NonSerialized]
	public static int GUI_ArmorCounterInt;

	[NonSerialized]
	public static int GUI_AccessoryCounterInt;

	[NonSerialized]
	public static int ConditionMovePointInt;

	[NonSerialized]
	public static int ConditionIconCount;

	/// <summary>
	/// GUI_CriticalBlockInt and GUI_CriticalBlock are an int and a string. The FE_ variants further
	/// down use the same split.
	/// </summary>
	[NonSerialized]
	public static int GUI_CriticalBlockInt;

	[NonSerialized]
	public static string GUI_CriticalBlock;

	[NonSerialized]
	public static string[] StrongWeakSearch;

	[NonSerialized]
	public static string[] StrongWeakType;

	[NonSerialized]
	public static int GUI_R_Hand_OffenseAttackStyle;

	[NonSerialized]
	public static int GUI_L_Hand_OffenseAttackStyle;

	[NonSerialized]
	public static string GUI_TargetUseCounter;

	/// <summary>
	/// The _Attack fields repeat the offense values under separate names.
	/// OffenseCondition_Array_Attack comes in R and L versions.
	/// </summary>
	[NonSerialized]
	public static string OffenseDamageType_Attack;

	[NonSerialized]
	public static int OffenseAttackType_Attack;

	[NonSerialized]
	public static string OffenseCondition_Array_Attack_R;

	[NonSerialized]
	public static string OffenseCondition_Array_Attack_L;

	/// <summary>
	/// CreatTargetTile_Attack repeats the five shape values of the Left and Right sets, in the
	/// order AttackType, Range, RangeType, RangeHole, Scope.
	/// </summary>
	[NonSerialized]
	public static int CreatTargetTileAttackType_Attack;

	[NonSerialized]
	public static int CreatTargetTileRange_Attack;

	[NonSerialized]
	public static int CreatTargetTileRangeType_Attack;

	[NonSerialized]
	public static int CreatTargetTileRangeHole_Attack;

	[NonSerialized]
	public static int CreatTargetTileScope_Attack;

	[NonSerialized]
	public static string GUI_ManaDefense;

	[NonSerialized]
	public static string TwoHand_OneHand;

	[NonSerialized]
	public static int GUI_HalfMp_Use_Int;

	[NonSerialized]
	public static int GUI_HeadgearCriticalInt;

	[NonSerialized]
	public static int GUI_ArmorCriticalInt;

	[NonSerialized]
	public static int GUI_AccessoryCriticalInt;

	[NonSerialized]
	public static int GUI_HeadgearCriticalBlockInt;

	[NonSerialized]
	public static int GUI_ArmorCriticalBlockInt;

	[NonSerialized]
	public static int GUI_R_HandCriticalBlockInt;

	[NonSerialized]
	public static int GUI_L_HandCriticalBlockInt;

	[NonSerialized]
	public static int GUI_AccessoryCriticalBlockInt;

	/// <summary>
	/// The ConditionMax dummies are strings, while ConditionMaxHp and ConditionMaxMp are floats, so
	/// turning a string into a float means parsing it.
	/// </summary>
	[NonSerialized]
	public static string ConditionMaxHPDummy;

	[NonSerialized]
	public static string ConditionMaxMPDummy;

	[NonSerialized]
	public static float ConditionMaxHp;

	[NonSerialized]
	public static float ConditionMaxMp;

	[NonSerialized]
	public static float ConditionPercentMaxHp;

	[NonSerialized]
	public static float ConditionPercentMaxMp;

	[NonSerialized]
	public static int HP_PlusAttack;

	[NonSerialized]
	public static int ActiveConditionManaSave;

	[NonSerialized]
	public static string Hero_CPCondition_Dummy_Insert;

	/// <summary>
	/// There is one CP_Condition int per equipment slot, and each is written on its own.
	/// </summary>
	[NonSerialized]
	public static int CP_Condition_HeadGear;

	[NonSerialized]
	public static int CP_Condition_Armor;

	[NonSerialized]
	public static int CP_Condition_RHand;

	[NonSerialized]
	public static int CP_Condition_LHand;

	[NonSerialized]
	public static int CP_Condition_Acc;

	/// <summary>
	/// The seven Hero _Off bools default to false. "Rasist" is spelled as declared.
	/// </summary>
	[NonSerialized]
	public static bool Hero_Offense_Off;

	[NonSerialized]
	public static bool Hero_Defense_Off;

	[NonSerialized]
	public static bool Hero_Acc_Off;

	[NonSerialized]
	public static bool Hero_Critical_Off;

	[NonSerialized]
	public static bool Hero_Counter_Off;

	[NonSerialized]
	public static bool Hero_Rasist_Off;

	[NonSerialized]
	public static bool Hero_Evasion_Off;

	[NonSerialized]
	public static string[] StageHeroPassiveNotReset;

	[NonSerialized]
	public static string HeroConditionBlock;

	[NonSerialized]
	public static int Calculation_i;

	[NonSerialized]
	public static int Calculation_j;

	[NonSerialized]
	public static string HeroConditionNum_Dummy;

	[NonSerialized]
	public static string EquipConditionNum;

	/// <summary>
	/// The EquipPlus values are static floats, so a total built from them keeps fractions until it
	/// is cast.
	/// </summary>
	[NonSerialized]
	public static float EquipPlus_Attak;

	[NonSerialized]
	public static float EquipPlus_Critical;

	[NonSerialized]
	public static float EquipPlus_Acc;

	[NonSerialized]
	public static float EquipPlus_Defense;

	[NonSerialized]
	public static float EquipPlus_Counter;

	[NonSerialized]
	public static float EquipPlus_Resist;

	[NonSerialized]
	public static float EquipPlus_Evasion;

	[NonSerialized]
	public static float EquipPlus_Invest;

	[NonSerialized]
	public static float EquipPlus_Blood;

	[NonSerialized]
	public static float EquipPlus_CriticalBlock;

	[NonSerialized]
	public static int GUI_EquipHP;

	[NonSerialized]
	public static int GUI_R_HandEvasionInt;

	[NonSerialized]
	public static int GUI_L_HandEvasionInt;

	[NonSerialized]
	public static bool StageHeroPassiveNotReset_On;

	[NonSerialized]
	public static bool Hero_Debuff_FaceChange;

	[NonSerialized]
	public static bool Hero_Debuff_ImageChange;

	[NonSerialized]
	public static float CharacterHeadShot;

	[NonSerialized]
	public static string PassiveProvoke;

	[NonSerialized]
	public static string HeadshotBlock;

	[NonSerialized]
	public static bool HeroDebuffMove;

	[NonSerialized]
	public static bool HeroDebuffAction;

	[NonSerialized]
	public static string MagicAttackDown;

	[NonSerialized]
	public static string NormalActiveDebuff;

	[NonSerialized]
	public static string ActiveConditionArrayDummy2;

	[NonSerialized]
	public static string ActiveConditionDummy;

	/// <summary>
	/// Hero_Plus_Gold and Hero_Plus_Exp are string arrays, while Hero_Plus_Power is an int array.
	/// </summary>
	[NonSerialized]
	public static string[] Hero_Plus_Gold;

	[NonSerialized]
	public static string[] Hero_Plus_Exp;

	[NonSerialized]
	public static int[] Hero_Plus_Power;

	[NonSerialized]
	public static string[] Hero_NotAction_Part;

	/// <summary>
	/// NotKill is an int array and NotDead is a bool array, each in Hero, Friend and Enemy
	/// versions. That makes six separately allocated arrays.
	/// </summary>
	[NonSerialized]
	public static int[] Hero_NotKill;

	[NonSerialized]
	public static int[] Friend_NotKill;

	[NonSerialized]
	public static int[] Enemy_NotKill;

	[NonSerialized]
	public static bool[] Hero_NotDead;

	[NonSerialized]
	public static bool[] Friend_NotDead;

	[NonSerialized]
	public static bool[] Enemy_NotDead;

	/// <summary>
	/// DirectAttack is a float grid for each side, and Offense_DirectAttack is a one-dimensional
	/// float array.
	/// </summary>
	[NonSerialized]
	public static float[,] Hero_DirectAttack;

	[NonSerialized]
	public static float[,] Enemy_DirectAttack;

	[NonSerialized]
	public static float[,] Friend_DirectAttack;

	[NonSerialized]
	public static string[] DirectAttackDummy;

	[NonSerialized]
	public static string[] FEDirectAttackDummy;

	[NonSerialized]
	public static float[] Offense_DirectAttack;

	[NonSerialized]
	public static int WeaponDummyInt;

	[NonSerialized]
	public static float ConditionAcc;

	[NonSerialized]
	public static float ConditionCritical;

	[NonSerialized]
	public static float ConditionCounter;

	[NonSerialized]
	public static float ConditionResist;

	[NonSerialized]
	public static float ConditionEvasion;

	/// <summary>
	/// These FE_ stats are ints, while the matching hero fields ConditionAcc to ConditionEvasion
	/// are floats.
	/// </summary>
	[NonSerialized]
	public static int FE_StageInAcc;

	[NonSerialized]
	public static int FE_StageInCritical;

	[NonSerialized]
	public static int FE_StageInCounter;

	[NonSerialized]
	public static int FE_StageInResist;

	[NonSerialized]
	public static int FE_StageInEvasion;

	[NonSerialized]
	public static int FE_GUI_BloodsuckingInt;

	[NonSerialized]
	public static string FE_GUI_TargetUseCounter;

	[NonSerialized]
	public static int FE_GUI_CriticalBlockInt;

	[NonSerialized]
	public static string FE_GUI_CriticalBlockString;

	[NonSerialized]
	public static string FE_GUI_ManaDefense;

	[NonSerialized]
	public static string[] FriendEnemy_OffenseAttackStyle;

	/// <summary>
	/// The Friend and Enemy condition dummies are private string arrays, allocated per component.
	/// </summary>
	private string[] PassiveStageFriendConditionDummy;

	private string[] StageFriendConditionDummy;

	private string[] PassiveStageEnemyConditionDummy;

	private string[] StageEnemyConditionDummy;

	[NonSerialized]
	public static string[] FriendEnemy_SKillSearchArray;

	[NonSerialized]
	public static bool FEDebuffMove;

	[NonSerialized]
	public static bool FEDebuffAction;

	[NonSerialized]
	public static string FE_MagicAttackDown;

	[NonSerialized]
	public static float FE_ConditionPercentMaxHp;

	[NonSerialized]
	public static float FE_ConditionPercentMaxMp;

	[NonSerialized]
	public static bool FE_Offense_Off;

	[NonSerialized]
	public static bool FE_Defense_Off;

	[NonSerialized]
	public static bool FE_Acc_Off;

	[NonSerialized]
	public static bool FE_Critical_Off;

	[NonSerialized]
	public static bool FE_Counter_Off;

	[NonSerialized]
	public static bool FE_Rasist_Off;

	[NonSerialized]
	public static bool FE_Evasion_Off;

	[NonSerialized]
	public static int FE_HP_PlusAttack;

	[NonSerialized]
	public static string FE_ConditionBlock;

	[NonSerialized]
	public static int FE_Calculation_i;

	[NonSerialized]
	public static int FE_Calculation_j;

	[NonSerialized]
	public static int FE_Calculation_x;

	/// <summary>
	/// FE_StageInAttack and FE_StageInDefense are floats, whereas the hero StageInAttack and
	/// StageInDefense are ints. Sharing code between the two sides needs casts.
	/// </summary>
	[NonSerialized]
	public static float FE_StageInAttack;

	[NonSerialized]
	public static int FE_StageInAttack_Min;

	[NonSerialized]
	public static float FE_StageInDefense;

	[NonSerialized]
	public static int FE_StageInMovePoint;

	[NonSerialized]
	public static float FE_StageInMaxHP;

	[NonSerialized]
	public static float FE_StageInMaxMP;

	[NonSerialized]
	public static int FE_ConditionMovePointInt;

	/// <summary>
	/// FE_ConditionMaxHp and FE_ConditionMaxMp are ints, whereas the hero ConditionMaxHp and
	/// ConditionMaxMp are floats.
	/// </summary>
	[NonSerialized]
	public static int FE_ConditionMaxHp;

	[NonSerialized]
	public static int FE_ConditionMaxMp;

	[NonSerialized]
	public static float FE_ConditionAttack;

	[NonSerialized]
	public static float FE_ConditionDefense;

	[NonSerialized]
	public static int FE_ConditionIconCount;

	[NonSerialized]
	public static string FE_PassiveProvoke;

	[NonSerialized]
	public static string FE_HeadshotBlock;

	[NonSerialized]
	public static float FE_ConditionAcc;

	[NonSerialized]
	public static float FE_ConditionCritical;

	[NonSerialized]
	public static float FE_ConditionCounter;

	[NonSerialized]
	public static float FE_ConditionResist;

	[NonSerialized]
	public static float FE_ConditionEvasion;

	[NonSerialized]
	public static int FE_WeaponTypeNum;

	[NonSerialized]
	public static bool FriendEnemy_Debuff_FaceChange;

	[NonSerialized]
	public static bool FriendEnemy_Debuff_ImageChange;

	[NonSerialized]
	public static float FE_CharacterHeadShot;

	[NonSerialized]
	public static int TargetCalculation_tileSet;

	[NonSerialized]
	public static bool ItemPart;

	[NonSerialized]
	public static int GSCB_i;

	[NonSerialized]
	public static CharacterState SkillUse_CharacterStateScript;

	[NonSerialized]
	public static int Passive_SkillSelectNum_Backup;

	/// <summary>
	/// OffenseDamageType is a string, while OffenseAcc, OffenseCritical and OffenseAttackType are
	/// ints.
	/// </summary>
	[NonSerialized]
	public static string OffenseDamageType;

	[NonSerialized]
	public static int OffenseAcc;

	private int DefenseEvasion;

	[NonSerialized]
	public static int OffenseCritical;

	[NonSerialized]
	public static int OffenseAttackType;

	/// <summary>
	/// The random results are stored as private ints, so each holds only whole numbers.
	/// </summary>
	private int AccRandomInt;

	private int DamageRandomInt;

	private int CriticalRandomInt;

	private int TargetEvasionRandomInt;

	[NonSerialized]
	public static bool OffenseDirectionDamageOn;

	[NonSerialized]
	public static int OffenseDirectionDamage;

	private float DamageTargetPositionX;

	private float DamageTargetPositionY;

	private int DamageEffectHP_Backup;

	private int DamageEffectMP_Backup;

	private string[] DamageCalculationStrongWeak;

	private bool SkillUseOK_Check;

	private bool HeadShoot_On;

	private int HeadShootRandomInt;

	private float BloodUseHP_Damage;

	[NonSerialized]
	public static string SkillUseDeadMessage;

	/// <summary>
	/// Offense_Momentum_Num and Defense_Momentum_Num are ints, while Defense_Momentum_Data is a
	/// float array.
	/// </summary>
	private int Offense_Momentum_Num;

	private int Defense_Momentum_Num;

	private float[] Defense_Momentum_Data;

	private int UseHP_Damage;

	private int UseMP_Damage;

	private int GoldRandomMin;

	private int DeadGold;

	private int OffenseLevel;

	private int DefenseLevel;

	private int OffenseLevelCal;

	private int Bloodsucking_HP_Backup;

	private int Bloodsucking_MP_Backup;

	private float Exp_Plus;

	private bool NotKill_Buff;

	private int NotKill_Range;

	private string Damage_Give_Item;

	private int Knowledge_Range;

	[NonSerialized]
	public static int Mometum_Friend_Data;

	[NonSerialized]
	public static int Mometum_Enemy_Data;

	[NonSerialized]
	public static string[] Mometum_Dummy_String;

	private float Offense_Momentum_DamagePercent;

	private float Defense_Momentum_DamagePercent;

	/// <summary>
	/// ItemDropRandomMaxCount is a string array and ItemDropRandomCal is an int array, each
	/// allocated on its own.
	/// </summary>
	private int ItemDropRandom_i;

	private int ItemDropRandom;

	private int ItemDropRandomMax;

	private string[] ItemDropRandomMaxCount;

	private int[] ItemDropRandomCal;

	private string EnemyDropItemSelectDummy;

	private string[] Hero_Use_ItemSearch;

	private string[] Hero_Use_ItemSearchDummy;

	private string Hero_Use_ItemType;

	private int Use_EquipArray;

	private int DamageCondition_x;

	private bool EnemyDropGold;

	private string CriticalEffect_OnBackup;

	private float DefenseCounter;

	private int DefenseCounterRandomInt;

	[NonSerialized]
	public static int Skill_OffenseSkillType;

	private int HeroSkillHpBackup;

	private int HeroSkillMpBackup;

	private int HeroSkillUseAllDummy;

	[NonSerialized]
	public static int SkillUsePp;

	[NonSerialized]
	public static int SkillUseHp;

	[NonSerialized]
	public static int SkillUseMp;

	[NonSerialized]
	public static int SkillUseAll;

	/// <summary>
	/// The EnemyDropItem arrays are private string arrays, and EnemyDropItem_Insert_i is their int
	/// index.
	/// </summary>
	private string[] EnemyDropItem;

	private string EnemyDropItemDummy;

	[NonSerialized]
	public static float SkillUse_Bloodsucking;

	private string[] EnemyDropItem_Array;

	private string[] EnemyDropItem_Insert;

	private int EnemyDropItem_Insert_i;

	private int EffectTargetDummy_X;

	private int EffectTargetDummy_Y;

	private float EffectDummyWaitSec;

	private GameObject EffectObject;

	private EffectAniState EffectObjectScript;

	private bool SkillActionTurn_Save;

	private int WACI_i;

	private string SkillActivebuff;

	private int SelfActivebuff_i;

	private bool SelfActivebuff_On;

	private int SelfActivebuffRandomInt;

	private string[] ActiveBuff_Effect_Dummy;

	private string ActiveBuff_Effect_From;

	private string ActiveBuff_Effect_Target;

	private int Skill_TileSet;

	private string AtteckTypeEffectCursor;

	private GameObject AtteckTypeEffectCursor_ArrowObject;

	private int ATEC_X_Pluse;

	private int ATEC_Y_Pluse;

	private string[] CDTE_DefenseStrongWeak_Array;

	private int CDTE_X_position;

	private int CDTE_Y_position;

	private bool Defense_Cursor_On;

	/// <summary>
	/// SkillUsePlay_Phase is static, while its next-phase, dead-next, error number and wait fields
	/// are private.
	/// </summary>
	[NonSerialized]
	public static string SkillUsePlay_Phase;

	private string SkillUsePlay_PhaseNext;

	private string SkillUsePlay_Phase_DeadNext;

	private int SkillUsePlay_PhaseErrorNum;

	private float SkillUsePlay_Wait;

	private bool ConditionInsert_HP_Full;

	/// <summary>
	/// The initializer creates two zeroed elements, at indices 0 and 1, on every new component.
	/// Index 2 or higher throws.
	/// </summary>
	private int[] Skill_Use_OffenseArray = new int[2];

	private string[] AI_Associated_Group;

	private int AI_AGroup_i;

	private bool Character_AI_Associated_ClipSound;

	[NonSerialized]
	public static bool GameOver_On;

	private float DamageEffectDelayTime;

	private float DualNumber_HP_Position_LengthFloat;

	private float DualNumber_MP_Position_LengthFloat;

	private string DualNumber_HP_Position_LengthString;

	private string DualNumber_MP_Position_LengthString;

	private bool Effect_HP_Miss;

	private bool Effect_MP_Miss;

	/// <summary>
	/// TargetEffectArray is a string grid with a separate count, TargetEffectArrayCount, and the
	/// code that writes the count must keep it within the grid's bounds.
	/// </summary>
	private string[,] TargetEffectArray;

	private int TargetEffectArrayCount;

	[NonSerialized]
	public static bool BloodsuckingOn;

	private int DamageScopeCount_i;

	private int CharacterWACal_i;

	private int CharacterProkedCal_x;

	private string[] proke_dummy;

	[NonSerialized]
	public static string[] WeaponActiveCondition;

	[NonSerialized]
	public static float ConditionAttack;

	[NonSerialized]
	public static float ConditionDefense;

	[NonSerialized]
	public static string CharacterP_ConditionSearch_Insert_Plus;

	private int ConditionCount;

	private int ConditionInsertTurn;

	[NonSerialized]
	public static int CP_Condition_x;

	[NonSerialized]
	public static string CP_Condition_Dummy_Insert;

	[NonSerialized]
	public static string[] CharacterP_ConditionSearch_Insert;

	private string P_Condition_Dummy;

	private string[] CD_Insert_Search_ConditionArray_insert;

	private string[] BlockConditionNum;

	private string CD_I_Condition_Dummy_Insert;

	private string Type_CD_I_Condition_Dummy_Insert;

	private int CD_Insert_x;

	private int CD_Insert_y;

	private string ConditionInsertBlock;

	private int ConditionRandomInt;

	private int Enemy_AliveCount_i;

	[NonSerialized]
	public static int NextHero_i;

	[NonSerialized]
	public static float Target_Effect_Wait;

	[NonSerialized]
	public static bool AliveCharacterSearch_Do;

	private int AliveCharacterSearch_i;

	private bool AliveCharacterTurnClipSound_Stop;

	/// <summary>
	/// The Recall fields hold per-side max counts and int arrays for Hero, Enemy and Friend, plus a
	/// string array with its own index and flag.
	/// </summary>
	private int Recall_i;

	private int Recall_Count;

	private int Recall_Hero_Max;

	private int Recall_Enemy_Max;

	private int Recall_Friend_Max;

	private int[] Recall_Hero_Array;

	private int[] Recall_Enemy_Array;

	private int[] Recall_Friend_Array;

	private string[] Recall_RandArray;

	private int Recall_RandArrayInt;

	private bool Recall_RandArray_On;

	private int Recall_Hero_Count;

	private int Recall_Enemy_Count;

	private int Recall_Friend_Count;

	private int Recall_x;

	private int Recall_y;

	/// <summary>
	/// StageTurnString and StageTurnMaxString are static strings kept apart from the int and float
	/// turn values.
	/// </summary>
	[NonSerialized]
	public static string StageTurnString;

	[NonSerialized]
	public static string StageTurnMaxString;

	private int ReturnHero_i;

	[NonSerialized]
	public static float TurnPlayerCloseTime;

	[NonSerialized]
	public static int TurnM_i;

	[NonSerialized]
	public static bool PlayerMessage_Close_On;

	private bool ReturnHero_Search;

	[NonSerialized]
	public static string PlayerMessage_Phase;

	[NonSerialized]
	public static bool Draw_Turn_Help_On;

	private bool BombItemHelp;

	private int RCBD_i;

	/// <summary>
	/// Itembomb_Phase is static, while the bomb lists, counters and wait are private.
	/// </summary>
	[NonSerialized]
	public static string Itembomb_Phase;

	[NonSerialized]
	public static bool Empty_ItemBomb_On;

	[NonSerialized]
	public static int Empty_ItemNum;

	private int ItemP_i;

	private string Bumb_Item_Dummy;

	/// <summary>
	/// Bumb_Item_List is a string array and Bumb_Item_Count an int array. Reading the same index
	/// from both assumes they share a length.
	/// </summary>
	private string[] Bumb_Item_List;

	private int[] Bumb_Item_Count;

	private bool Now_Bumb_Item_On;

	/// <summary>
	/// BombTargetCharacter is a private string grid with the separate ints BombCount_i and
	/// BombCount_Max.
	/// </summary>
	private string[,] BombTargetCharacter;

	private int BombCount_i;

	private int BombCount_Max;

	private float Bomb_Wait;

	[NonSerialized]
	public static bool Item_AutoBomb;

	private bool Itembomb_Skip;

	/// <summary>
	/// The Hero_Dot fields are static strings for phase, next phase and start/end, plus a static
	/// bool.
	/// </summary>
	[NonSerialized]
	public static bool Hero_Dot_Play_On;

	[NonSerialized]
	public static string Hero_Dot_Phase;

	[NonSerialized]
	public static string Hero_Dot_Phase_Next;

	[NonSerialized]
	public static string Hero_Dot_Start_End;

	private bool Hero_Dot_Center;

	private int AllTurnOff_j;

	private int AI_Character_Data_Count;

	private float HeroReturn_Effect_Wait;

	/// <summary>
	/// Destroy_Character_Phase and Destroy_Character_Phase_Next are separate static strings, and
	/// DCE_i and DCE_Wait hold the private counters.
	/// </summary>
	[NonSerialized]
	public static string Destroy_Character_Phase_Next;

	[NonSerialized]
	public static string Destroy_Character_Phase;

	private int DCE_i;

	private float DCE_Wait;

	/// <summary>
	/// The LateUpdate camera centers are static floats, so every reader sees the last coordinates
	/// written.
	/// </summary>
	[NonSerialized]
	public static float LateUpdate_CameraCenterX;

	[NonSerialized]
	public static float LateUpdate_CameraCenterY;

	private int HeroTurnReturnCount_x;

	private int EffectList_i;

	private int CounditionDot_Hp;

	private int CounditionDot_Mp;

	private int EffectCountMax;

	private int Coundition_HpBackup;

	private int Coundition_MpBackup;

	private int TargetEffectArrayCal;

	private string[] Hero_Weapon_Dummy;

	private string Hero_RightWeaponType;

	private string Hero_LeftWeaponType;

	private int Turn_i;

	private int Turn_j;

	private int Turn_K;

	private int Turn_x;

	private int Condition_Dot_HP_Int;

	private int Condition_Dot_MP_Int;

	private bool ConditionDead;

	private int[] HeroTurnReturn_LevelUpCal;

	private int HeroTurnReturn_LevelUpCount;

	private bool DeadGoldEnd;

	private string Effect_ArrayCalculation_Next_Phase;

	private int Turn_H;

	private int X_Position_i;

	private string[] AI_M_Target_Dummy;

	private int AI_TargetSerch;

	/// <summary>
	/// AI_Phase and AI_Character_Data are static, while the AI index, next phase and wait time are
	/// private.
	/// </summary>
	[NonSerialized]
	public static string AI_Phase;

	[NonSerialized]
	public static string[,] AI_Character_Data;

	private int AI_Character_Int;

	private string WaitNext_AI_Phase;

	private float AI_WaitTime;

	private int Knowlege_Random;

	private bool EnemyTurnStart;

	[NonSerialized]
	public static float Momentum_DamagePercent;

	[NonSerialized]
	public static float Momentum_Count;

	[NonSerialized]
	public static float Momentum_AI_Count;

	[NonSerialized]
	public static int Momentum_Bonuse_Buff_Int;

	[NonSerialized]
	public static string[] Momentum_Bonuse_BuffArray;

	/// <summary>
	/// Momentum_Data and MOM_Data_Max are separate float arrays. Comparing them by index assumes
	/// both were allocated with the same length.
	/// </summary>
	[NonSerialized]
	public static float[] Momentum_Data;

	[NonSerialized]
	public static float[] MOM_Data_Max;

	/// <summary>
	/// Momentun_ActionScript is spelled as declared, and it and Momentun_ActionObject are static
	/// references that are null until assigned.
	/// </summary>
	[NonSerialized]
	public static Momentum_ANI Momentun_ActionScript;

	[NonSerialized]
	public static GameObject Momentun_ActionObject;

	[NonSerialized]
	public static float Momentum_Friend_Count;

	[NonSerialized]
	public static float Momentum_Enemy_Count;

	[NonSerialized]
	public static string Mom_Phase;

	private string Mom_NextPhase;

	private float Mom_Buff_Wait;

	private bool Move_Only;

	private int MOTD_Direction;

	private int NonTargetMove_X;

	private int NonTargetMove_Y;

	private int MOTD_DirectionCal_X;

	private int MOTD_DirectionCal_Y;

	private string Momentum_Buff_Next;

	[NonSerialized]
	public static string Momentum_Chracter_SerachType;

	private string Momentum_Bonuse_ChracterType;

	private int Momentum_Bonuse_ChracterInt;

	private int Momentum_Bonuse_EffectX;

	private int Momentum_Bonuse_EffectY;

	private int Momentum_Bonuse_i;

	private bool Target_SearchBoss;

	private bool Target_NowBoss;

	private int AI_Friend_i;

	private int AI_Friend_j;

	private int AI_ArrayCount_E1;

	private int MoveDummy;

	private float AI_HeadShot;

	private int AI_HeroCount_i;

	private int AI_T_tileSet;

	private bool Counter_ConditionInsert;

	[NonSerialized]
	public static int AI_Friend_x;

	[NonSerialized]
	public static int AI_Friend_y;

	private int AI_ArrayCount_x1;

	private int AI_ArrayCount_y1;

	private int AI_Friend_iy;

	private int AI_Friend_ix;

	private int DN_F1;

	private int DN_F2;

	private int MessageCount_x;

	private int MessageCount_y;

	private int CISkill_i;

	private int EnemyDropItem_AIi;

	private int AI_WACI_i;

	private string[] AI_HeroWeaponNum;

	private string AI_Counter_EquipPlus_Attak_Dummy;

	private float AI_EquipPlus_Attak;

	/// <summary>
	/// The EN_ and E_AI_SA_ fields are private ints. Their names carry the axis or index, so the
	/// order they are listed in means nothing.
	/// </summary>
	private int EN_E2;

	private int EN_E1;

	private int E_AI_SA_10i;

	private int E_AI_SA_9y;

	private int E_AI_SA_9x;

	private int E_AI_SA_8y;

	private int E_AI_SA_8x;

	private int E_AI_SA_9i;

	private int E_AI_SA_7y;

	private int E_AI_SA_7x;

	private int E_AI_SA_8i;

	private int E_AI_SA_6i;

	private int E_AI_SA_5y;

	private int E_AI_SA_5x;

	private int E_AI_SA_6y;

	private int E_AI_SA_6x;

	private int E_AI_SA_4y;

	private int E_AI_SA_4x;

	private int E_AI_SA_3x;

	private int E_AI_SA_3y;

	private int E_AI_SA_3i;

	private int E_AI_SA_3j;

	private bool DotDamage_On;

	private bool AI_UI_MessageBox;

	private string AI_UI_MessageBoxButtonState;

	private bool StageInHero;

	private bool StageInEnemy;

	private int AI_UseSkillNum;

	private int AI_AttackTargetArrayType;

	private int AI_PartListNum;

	[NonSerialized]
	public static int AI_TargetCountInt;

	/// <summary>
	/// AI_TargetSearchDirection is a static int grid, separate from AI_Target_Search_DPoint, which
	/// is private.
	/// </summary>
	[NonSerialized]
	public static int[,] AI_TargetSearchDirection;

	private int AI_AttackTargetArray;

	private int AI_ArrayCount;

	private int AI_TargetDirection;

	private string[,] AI_SearchDummyArray;

	private int AI_MoveTargetCountInt;

	private bool AI_TargetAction;

	private bool AI_MoveAction;

	private int DummyTargetRange;

	private int AI_ScopeTargetX;

	private int AI_ScopeTargetY;

	private bool AI_Target_Fix;

	private bool AI_CreatTargetTileConvertRangeScope;

	private bool DeadEffectOn;

	[NonSerialized]
	public static bool RunAwayMessage_On;

	/// <summary>
	/// DeadCharacterArray and DeadCharacterCalArray are private int grids, and
	/// DeadCharacterArrayCount is held apart from both.
	/// </summary>
	private int[,] DeadCharacterArray;

	private int[,] DeadCharacterCalArray;

	private int DeadCharacterArrayCount;

	private int DACount;

	private int DestroyCharacterEffect_i;

	private int DAMessageCount;

	private int DestroyCharacterEffect_H;

	private string Death_Effect_AI_Phase;

	private int DE_AI_i;

	private int DestroyCharacterCalculation_X;

	private int DestroyCharacterCalculation_Y;

	private int DestroyCharacterCalculation_Tile;

	[NonSerialized]
	public static int CharacterShotArray_i;

	private string AI_Attack_Target_Direction;

	private int AI_TargetDirection_X;

	private int AI_TargetDirection_Y;

	/// <summary>
	/// AI_DPoint is a one-dimensional int array, while AI_Target_Search_DPoint is two-dimensional.
	/// </summary>
	private int[] AI_DPoint;

	private int[,] AI_Target_Search_DPoint;

	private int GiveRandom;

	private CharacterState CTD_CharacterStateScript;

	private int AI_LevelExpDummy;

	private string DefenseStrongWeak;

	private int OffenseArrayInt;

	private int OffenseCheckInt;

	private int DefenseArrayInt;

	private int DefenseCheckInt;

	private int TargetViewPoint;

	private int AI_SkillSearchNum;

	private string AI_SkillList;

	private int AI_ArrayTo;

	private string[] AI_SKillSearchArray;

	private int AI_HP_Max;

	private int AI_HP;

	private int AI_MP_Max;

	private int AI_MP;

	private int SkillRandom;

	private int SKillSearch_SkillUse_Hp;

	private int SKillSearch_SkillUse_Mp;

	private int SKillSearch_SkillUse_All;

	private string AI_ManaDefense;

	private string Counter_ManaDefense;

	private int AI_SKillSearch_Knowledge;

	[NonSerialized]
	public static int AI_SKillUseButton_Num;

	/// <summary>
	/// Each Save_ array has a twin with a _D suffix for Hero, Enemy, Friend and Item. The twins are
	/// separate string arrays.
	/// </summary>
	private string GameDataNum;

	private string[] Save_StageHeroArray;

	private string[] Save_StageEnemyArray;

	private string[] Save_StageFriendArray;

	private string[] Save_StageItemArray;

	private string[] Save_StageHeroArray_D;

	private string[] Save_StageEnemyArray_D;

	private string[] Save_StageFriendArray_D;

	private string[] Save_StageItemArray_D;

	private int GameSaveFile_x;

	private int GameSaveFile_y;

	private string Save_fileNameBase;

	private string Save_fileName;

	/// <summary>
	/// A StreamWriter buffers text and keeps its file open until Flush or Dispose. Kept in a field,
	/// it stays open past any single method unless it is disposed.
	/// </summary>
	private StreamWriter SaveFileStream;

	/// <summary>
	/// Save_ConditionArray runs from 0 to 3, each with a _D twin, giving eight private string
	/// arrays.
	/// </summary>
	private string[] Save_ConditionArray_0;

	private string[] Save_ConditionArray_1;

	private string[] Save_ConditionArray_2;

	private string[] Save_ConditionArray_3;

	private string[] Save_ConditionArray_0D;

	private string[] Save_ConditionArray_1D;

	private string[] Save_ConditionArray_2D;

	private string[] Save_ConditionArray_3D;

	/// <summary>
	/// GameSave_orthographicSize is a string, so a camera's float orthographicSize has to be
	/// formatted to store it here and parsed to read it back.
	/// </summary>
	private string GameSave_orthographicSize;

	private bool DualNumberEffect;

	private int ScoreEffect_i;

	private GameObject ConditionObject;

	private string Text_Texture_Color_Path;

	private int ScoreEffect_Count;

	/// <summary>
	/// EffectPositionArrayX is a float array and EffectCountString a string array, with separate
	/// private counters.
	/// </summary>
	private float[] EffectPositionArrayX;

	private string[] EffectCountString;

	private float Effect_Text_Search_X;

	private float Effect_Text_Search_Y;

	private string EffectStringCount;

	private float EffectStringCountFloat;

	private GameObject ScoreEffectObject;

	private bool Texture_Break;

	private bool DotCameraCenter;

	private int AI_LoopCal;

	/// <summary>
	/// This is a public, serialized float, so a value set in the Inspector replaces the 0 default
	/// when the scene loads.
	/// </summary>
	public float X_PositionCount;

	/// <summary>
	/// First_Condition_Target_Array and First_Insert_Condition_Num are static strings, while
	/// FirstBuff_i and FirstBuff_Wait below are private.
	/// </summary>
	[NonSerialized]
	public static string First_Condition_Target_Array;

	[NonSerialized]
	public static string First_Insert_Condition_Num;

	private int FirstBuff_i;

	private float FirstBuff_Wait;

	private string Direct_BuffEffect;
}
