/*
 * Moves a sprite character along a list of waypoints and animates it from a texture sheet. While
 * CharacterAnimation_On is true, Update walks one segment at a time and picks the sheet row from
 * the direction array. At the last waypoint it either finishes the move, hands control back to a
 * scene manager, or switches to Jump_Animation, which bounces the object and then turns animation
 * off. Separately, Update steps the frame column on a timer, and LateUpdate keeps the main camera,
 * and for scene objects the game cursor, on the object. State is shared through static fields of
 * StaticData, StaticDataSheet, GameManager and the scene managers.
 */
using UnityEngine;

[System.Serializable]
public class CharacterState : MonoBehaviour {
	
	/// <summary>
	/// For enemies, Update overwrites this every frame from the enemy table row, so a value set
	/// elsewhere for an enemy does not stick.
	/// </summary>
	public string	Character_Item;
	public string	Character_Type;		// hero,enemy,friend	히어로,에너미,프랜드
	/// <summary>
	/// Row index into whichever GameManager stage table matches Character_Type, so it must be
	/// within that table's rows.
	/// </summary>
	public int		Character_Num=0;
	public bool SceneContinue=false;
	public bool ObjectCameraCenter = true;

	// Scene Object
	public bool SceneObjectLoopStop=false;
	/// <summary>
	/// Per-segment speed for scene objects, indexed like the waypoint arrays, so it needs an entry
	/// for every segment walked.
	/// </summary>
	public float[] SceneCharacterSpeed;
	public bool SceneObject = false;
	public bool Reverse = false;
	public bool HP_Cal_Start = false;
	
	// Animation Value Setting
	public int Character_Walk;
	public bool CharacterJump = false;
	/// <summary>
	/// Jump phase used by Jump_Animation: 0 start, 1 rising, 2 falling, 3 landed. It is left at 3
	/// after landing, so a later jump begins at the landing step unless it is set back to 0.
	/// </summary>
	public int JumpStep=0;
	
	/// <summary>
	/// UV width of one sheet column. With 0.25 the sheet has four columns, and frame 2 maps to x
	/// offset 0.5.
	/// </summary>
	public float FrameOffset;
	/// <summary>
	/// UV height of one sheet row. The row is in_direction times this, so direction 3 gives y
	/// offset 0.75.
	/// </summary>
	public float DirectionOffset;

	public float f_nextTime = 0;
	/// <summary>
	/// Time.time at which the next frame change is due. Start sets it to f_timePercent, so the
	/// first change comes 0.18 s after the game clock starts.
	/// </summary>
	public float f_nextTime2;
	/// <summary>
	/// Current sheet column, kept in 0..2 by the ping-pong stepping in Update.
	/// </summary>
	public int frame = 0;
	
	public float f_timePercent=0.18f;		// 모션의 갱신 속도, 숫자가 작을 수록 빨라짐.
	
	//이동방향
	// 0:정면, 1:우측측면, 2:뒷면, 3:좌측측면
	public int in_direction = 0;				// 방향
	
	// ANI는 직접이동 할때.
	public int ANI_Move_LastPosition_X;
	/// <summary>
	/// Compared for exact equality with the position after the final snap to a waypoint, so the
	/// move-finished flags fire only when the last waypoint equals these coordinates.
	/// </summary>
	public int ANI_Move_LastPosition_Y;		// 배경을 벗어나면 안될 마지막 좌표.
	/// <summary>
	/// Waypoint coordinates: entry i is the target of segment i and entry i-1 is its start. Normal
	/// moves walk the first ANI_Count_MAX entries.
	/// </summary>
	public float[] ANI_Move_Position_X;
	public float[] ANI_Move_Position_Y;	// 주인공 일시 X Y 좌표 배열 
	
	/// <summary>
	/// Facing for each segment, with the same index as the waypoints. Entry ANI_Count_MAX-1 gives
	/// the final facing.
	/// </summary>
	public int[] ANI_Move_Direction;		// 배열 방향 순서
	public bool CharacterAnimation_On = false;		// 히어로 애니메이션 가동
	/// <summary>
	/// Start of the current segment, used only to tell which side of the target the object
	/// approaches from. Before a move it tracks the current position truncated to whole units.
	/// </summary>
	private float Part_Start_X=0;
	private float Part_Start_Y=0;
	private bool X_MoveEnd=false;					// move값에 도달해 true, 좌표값 옮김. 초기화
	private bool Y_MoveEnd=false;					// move값에 도달해 true, 좌표값 옮김. 초기화
	/// <summary>
	/// Number of segments to walk. The path code does nothing while Animation_Count_i is not below
	/// it.
	/// </summary>
	public int ANI_Count_MAX =0;
	
	public string TargetIconBack;
	
	/// <summary>
	/// Index of the segment being walked. Update only ever increments it, so it is left at the end
	/// count after a move.
	/// </summary>
	public int Animation_Count_i=0;

	/// <summary>
	/// One-shot request to face the last segment's direction when the path ends; it is cleared once
	/// applied.
	/// </summary>
	public bool Last_Direction=false;
	
	public bool[] SceneObjectDirectionOnly;
	
	/// <summary>
	/// Step added to frame: +1 while counting up, -1 while coming back.
	/// </summary>
	private int framePluse=1;
	public bool GameJump_Sound=false;
	
	/// <summary>
	/// Names which scene manager's static state is advanced when a continuing scene object
	/// finishes. "SceneManager" and "SceneManager_Loop" are handled, and any other value advances
	/// neither.
	/// </summary>
	public string SceneManagerType;
	
	/// <summary>
	/// Set when the walk before a jump has finished; only then does Update call Jump_Animation.
	/// </summary>
	public bool Jump_WalkEnd=false;
	
	/// <summary>
	/// Vertical jump speed in units per second. At 8, the 0.5-unit rise takes about 0.0625 s.
	/// </summary>
	private float Jump_Speed=8f;
	public string GameEmotionSelect;
	/// <summary>
	/// Current vertical target of the jump: the peak while rising, the backed-up y while falling.
	/// </summary>
	private float Jump_Float;
	/// <summary>
	/// Position restored exactly at the end of a jump. It is also the base for the peak and for
	/// placing the emotion object.
	/// </summary>
	public int Jump_X_BackUp;
	public int Jump_Y_BackUp;
	/// <summary>
	/// Facing forced at the end of a scene object's path when Last_Direction is set. A negative
	/// value keeps the last segment's direction.
	/// </summary>
	public int SceneOnlyZeroDirection;
	public float ItemInsertJumpWait=0;
	private GameObject ItemEmotionInsertOkObject;
	private CharacterEmotion EmotionScript;
	public bool ScenethisCharacter_Move=false;
	private float Character_Move_PositionX;
	private float Character_Move_PositionY;
	public bool ObjectCursorCenter=false;
	/// <summary>
	/// Offset subtracted from a scene object's position to get the camera position. Normal
	/// characters use no margin but are clamped instead.
	/// </summary>
	public float SceneCameraCenterMarginX;
	public float SceneCameraCenterMarginY;
	
	// Condition Change Material
	public bool NowCharacterConditionEffectArray_Cal_1=false;
	public bool NowCharacterConditionEffectArray_Cal=false;

	/// <summary>
	/// One-shot flag: when set, the next Update recomputes Character_Walk from the stage table and
	/// then clears it.
	/// </summary>
	public bool NowCharacterWACal=false;
	
	//HP
	public int MaxHP=0;	
	public int HP=0;			// 해당 라운드시 hp
	public bool TargetEnemyIcon=false;
	
	/// <summary>
	/// The value "Shot" pins the sprite to the fixed cell (0.75, 0.75) instead of running the timed
	/// frame cycle.
	/// </summary>
	public string ExtraMotion;		// Item에서 넘어옴. Shot등 움직임.
	public virtual void Start () {

		// Offsets and timing are reset here, replacing any Inspector values for these fields.
		FrameOffset = 0.25f;	
		DirectionOffset = 0.25f;	
		f_timePercent = 0.18f;
		
		f_nextTime = 0;
		f_nextTime2 = f_timePercent;
		
		frame = 0;
		framePluse = 1;
	}

	public virtual void Update () {

		
		// Main Script GameManager Get Data
		if(Character_Type =="enemy")
			Character_Item = GameManager.StageEnemyArray [Character_Num , 63];
		
		if(CharacterAnimation_On==false)
		{
			// While idle, the segment start follows the object's position cast to int, which
			// truncates toward zero (3.7 becomes 3, -3.7 becomes -3). The first segment therefore
			// starts from here.
			int abs_X = (int)this.gameObject.transform.position.x;					// Normal Part move Move_X
			int	abs_Y = (int)this.gameObject.transform.position.y;
			Part_Start_X	= abs_X;				// 1 : real X
			Part_Start_Y = abs_Y;
		}

		if(CharacterAnimation_On == true)
		{
			StaticDataSheet.Insert_Touch_Ok = false;	// 무빙 가동 전 아이템 인서트 이벤트 불가능.
			// A jump runs only after the preceding walk has finished and set Jump_WalkEnd; until
			// then, a character with the jump flag just walks the path.
			if(CharacterJump == true && Jump_WalkEnd == true)
				Jump_Animation();		// 주인공 점프 에니매이션.
			else
			{
				// From the second segment on, the start is the previous waypoint, which the object
				// was snapped to.
				if (Animation_Count_i >= 1 ) { Part_Start_X = ANI_Move_Position_X[ Animation_Count_i - 1 ]; Part_Start_Y = ANI_Move_Position_Y[ Animation_Count_i - 1 ]; } 

				
				StaticDataSheet.Insert_Touch_Ok = false;	// 무빙 가동 전 아이템 인서트 이벤트 불가능.
				if(Animation_Count_i < ANI_Count_MAX)
				{
					in_direction = ANI_Move_Direction[ Animation_Count_i ];
				
					// Facing picks the sheet row: direction 2 with offset 0.25 gives y 0.5.
					float DirectionPlus_Y = (float)(in_direction * DirectionOffset); 	
					Vector2 tempVec2 = GetComponent<Renderer>().material.mainTextureOffset;
	
					//normal
					tempVec2.y = DirectionPlus_Y;
					GetComponent<Renderer>().material.mainTextureOffset = tempVec2;
					
					// MoveTowards moves each axis separately by at most speed times deltaTime and
					// never overshoots. On a diagonal segment both axes therefore advance at full
					// speed and may arrive on different frames.
					if(SceneObject == false)
				 		gameObject.transform.position =  new Vector3(	Mathf.MoveTowards(gameObject.transform.position.x, ANI_Move_Position_X[Animation_Count_i], (StaticDataSheet.Character_Animation_Move_Block_Speed * Time.deltaTime)),		
				                                         	Mathf.MoveTowards(gameObject.transform.position.y, ANI_Move_Position_Y[Animation_Count_i], (StaticDataSheet.Character_Animation_Move_Block_Speed * Time.deltaTime)),		
				                                         	gameObject.transform.position.z);	
					// Scenemanager Speed
					else if(SceneObject == true)
				 		gameObject.transform.position =  new Vector3(	Mathf.MoveTowards(gameObject.transform.position.x, ANI_Move_Position_X[Animation_Count_i], (SceneCharacterSpeed[Animation_Count_i] * Time.deltaTime)),		
				                                         	Mathf.MoveTowards(gameObject.transform.position.y, ANI_Move_Position_Y[Animation_Count_i], (SceneCharacterSpeed[Animation_Count_i] * Time.deltaTime)),		
				                                         	gameObject.transform.position.z);	
					//x,y가 정확하게 이동X할시 예외처리...
					if(Part_Start_X == ANI_Move_Position_X[Animation_Count_i])
						X_MoveEnd = true;
					// 설정 좌표에 도달 
					else if( (Part_Start_X <= ANI_Move_Position_X[Animation_Count_i] && gameObject.transform.position.x >= ANI_Move_Position_X[Animation_Count_i])  ||
					    (Part_Start_X >= ANI_Move_Position_X[Animation_Count_i] && gameObject.transform.position.x <= ANI_Move_Position_X[Animation_Count_i]) ) {
						// An axis counts as arrived when it starts on the target, or when the
						// position has reached or passed the target from the start's side. For
						// example, with start 1 and target 3 it is done once x >= 3.
						X_MoveEnd = true;	}
					
					if(Part_Start_Y == ANI_Move_Position_Y[Animation_Count_i])
						Y_MoveEnd = true;
					//설정 좌표에 도달
					else if( (Part_Start_Y <= ANI_Move_Position_Y[Animation_Count_i] && gameObject.transform.position.y >= ANI_Move_Position_Y[Animation_Count_i])  ||
					    (Part_Start_Y >= ANI_Move_Position_Y[Animation_Count_i] && gameObject.transform.position.y <= ANI_Move_Position_Y[Animation_Count_i]) ) {
						Y_MoveEnd = true;	}
					// With both axes done, the object is snapped exactly to the waypoint, so the
					// next segment and the end-of-path equality checks see exact values.
					if( (X_MoveEnd == true && Y_MoveEnd == true) ) {
								gameObject.transform.position = new Vector3(ANI_Move_Position_X[Animation_Count_i], gameObject.transform.position.y, gameObject.transform.position.z);
								gameObject.transform.position = new Vector3(gameObject.transform.position.x, ANI_Move_Position_Y[Animation_Count_i], gameObject.transform.position.z);

						// Flags are cleared before advancing so the next segment's test starts
						// fresh.
						X_MoveEnd = false;
						Y_MoveEnd = false;
													
						++Animation_Count_i;
						// Scene objects end when the index reaches the waypoint array length,
						// normal moves when it reaches ANI_Count_MAX.
						if( (SceneObject==true && ANI_Move_Position_X.Length==Animation_Count_i) || (SceneObject==false && ANI_Count_MAX==Animation_Count_i) ) {
							// Scene Object Loop stop
							if(SceneObject==true && SceneObjectLoopStop==true)	{
									// Stopping a loop leaves the sprite on the single fixed
									// column-1 cell of Character_Walk mode 1.
									Character_Walk = 1;
									SceneObjectLoopStop=false;
							}
							// Scene Object Setting
							if(SceneObject==true && SceneContinue==true) {		// Sceneobject end to SceneManager event start
								// End Scene Direction and continue direction match
								in_direction = ANI_Move_Direction[ ANI_Count_MAX - 1 ];
								Reverse=false;
								// Hands control back to the chosen scene manager: it stops
								// waiting, advances to the next scene entry and sets it to play.
								if(SceneManagerType=="SceneManager")    {
									Game_SceneManager.MoveWait=false;
									Game_SceneManager.NowSceneData++;
									Game_SceneManager.PlayEvent=true;
								}
								else if(SceneManagerType=="SceneManager_Loop")    {
									SceneManager_Loop.MoveWait=false;
									SceneManager_Loop.NowSceneData++;
									SceneManager_Loop.PlayEvent=true;
								}
									// Move Camera
									Vector3 cameraObjectPosition = Game_SceneManager.S_CameraObject.transform.position;
									// Copies the main camera's x and y to Game_SceneManager's
									// camera object, keeping its z, whichever manager type was
									// advanced.
									cameraObjectPosition.x	= Camera.main.transform.position.x;
									cameraObjectPosition.y	= Camera.main.transform.position.y;
									Game_SceneManager.S_CameraObject.transform.position = cameraObjectPosition;
									SceneContinue=false;
									ScenethisCharacter_Move=false;
							}
		
							// Clears the screen effect flag for normal moves unless an item insert
							// is in progress.
							if(SceneObject==false && StaticData.ItemInsert_On==false)	{
								StaticDataSheet.Animation_Effect_ing = false;	// Scene Object Move end, Screen set normal value
							}
							// Without a jump the move ends here. With one, animation stays on and
							// the next Update enters Jump_Animation.
							if(CharacterJump==false)		// 독립 무빙 움직일시
								CharacterAnimation_On = false;
							else		{	// 캐릭터 Jump (After setting change value)
								Jump_WalkEnd=true;
								ObjectCameraCenter=true;
							}
							// Normal Move
							// return to original position
							if(SceneObject == false)	{
								float ReturnDepth = StaticData.characterDepth;		gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, ReturnDepth);		// Depth 원래 위치로 복귀
							}
							
							// Stop Direction
							if(Last_Direction==true)	{
								in_direction = ANI_Move_Direction[ ANI_Count_MAX - 1 ];
								Last_Direction=false;
								// Scene Object불가능
								if(SceneObject==true && SceneOnlyZeroDirection>=0)		{	// Move_DirectionOnly로 정면방향이 정해진 경우 그쪽 방향 보게하기 (Normal에는 끝까지 가도록 설정해야함)
									in_direction=SceneOnlyZeroDirection;
								}
							}
							// Character Move finish	// 배경 끝 달성시 이동 불가 (진입 조건)
							if(SceneObject==false)
							if(gameObject.transform.position.x == ANI_Move_LastPosition_X)
							if(gameObject.transform.position.y == ANI_Move_LastPosition_Y)
							{
								// Reached only for a normal move whose snapped final position
								// equals the last-position coordinates. Item inserts are allowed
								// again and the move-end flags are raised.
								StaticDataSheet.Insert_Touch_Ok = true;
								StaticData.CharacterMoveAnimation	= true;
								StaticDataSheet.Animation_Effect_ing = false;
								StaticData.CharacterMoveAnimation_End = true;						// 캐릭터 Move->이벤트숫자 ++ 실행
								Reverse = false;
							}						
						}
					}
				}
			}
		}
		// 값을 갱신할 경우에만 한다.
		if(NowCharacterWACal == true)	{
			// Character_Walk becomes 1 when the first pair of columns both read "false", else 2
			// when columns 39 and 40 both do, else 0. Hero rows use columns 63 and 64 for the
			// first pair, enemy and friend rows use 45 and 46, and an unknown type leaves the
			// value unchanged.
			switch(Character_Type)
			{
				case "hero":
					if(GameManager.StageHeroArray[Character_Num, 63]=="false" && GameManager.StageHeroArray[Character_Num, 64]=="false")		Character_Walk = 1;
					else if(GameManager.StageHeroArray[Character_Num, 39]=="false" && GameManager.StageHeroArray[Character_Num, 40]=="false")		Character_Walk = 2;
					else Character_Walk = 0;
				break;

				case "enemy":
					if(GameManager.StageEnemyArray[Character_Num, 45]=="false" && GameManager.StageEnemyArray[Character_Num, 46]=="false")		Character_Walk = 1;
					else if(GameManager.StageEnemyArray[Character_Num, 39]=="false" && GameManager.StageEnemyArray[Character_Num, 40]=="false")		Character_Walk = 2;
					else Character_Walk = 0;
				break;

				case "friend":
					if(GameManager.StageFriendArray[Character_Num, 45]=="false" && GameManager.StageFriendArray[Character_Num, 46]=="false")		Character_Walk = 1;
					else if(GameManager.StageFriendArray[Character_Num, 39]=="false" && GameManager.StageFriendArray[Character_Num, 40]=="false")		Character_Walk = 2;
					else Character_Walk = 0;
				break;
			}
			// Cleared even for an unrecognised type, so each request triggers the recompute once.
			NowCharacterWACal=false;
		}
	
		// 무빙일 경우에는 배회 하지 않음.. 배회할 경우는 배경 터치시 상점, 캐릭터 보기 안내 표시 처리 OR Exit Setting..
		// Anicontrol 텍스쳐에서 U,V를 계산해 그림을 보여준다.
		// 외부에서 State의 속성값을 조정이 가능해지도록 했다...
		if(ExtraMotion == "Shot")		GetComponent<Renderer>().material.mainTextureOffset = new Vector2((3 * FrameOffset), (3 * DirectionOffset) );
		// Misc Motion
		else		{
			f_nextTime = Time.time;
			// Frames change only after the scheduled time has passed. Modes 0 and 2 reschedule one
			// interval ahead of the current time, so a slow frame delays the cycle rather than
			// skipping cells.
			if(f_nextTime >= f_nextTime2)
			{
					// 그림 좌표 지정
						if(Character_Walk == 0)
						 {
							// Modes 0 and 2 run the same ping-pong over columns 0, 1, 2, 1, 0 and
							// onward: the step turns -1 at frame 2 and +1 at frame 0.
							GetComponent<Renderer>().material.mainTextureOffset = new Vector2((frame * FrameOffset), (in_direction * DirectionOffset) );
							f_nextTime2 = Time.time + f_timePercent;
							if(frame == 2) framePluse = -1;
							else if(frame==0)	framePluse =1;
							frame += framePluse;
						}
						
						// Mode 1 shows one column and does not reschedule, so the offset is
						// rewritten every frame.
						if(Character_Walk == 1)
							GetComponent<Renderer>().material.mainTextureOffset = new Vector2((1 * FrameOffset), (in_direction * DirectionOffset) );
	
						if(Character_Walk == 2)
						{
							GetComponent<Renderer>().material.mainTextureOffset = new Vector2((frame * FrameOffset), (in_direction * DirectionOffset) );
							f_nextTime2 = Time.time + f_timePercent;
							if(frame == 2) framePluse = -1;
							else if(frame==0)	framePluse =1;
							frame += framePluse;
						}
			}
		}

	}
		
	// Character Jump Animation
	public virtual void Jump_Animation()
	{
		
		// Called once per Update while the jump is active. The step checks are sequential ifs, so
		// a step finished in this call lets the next one begin in the same call.
		if(JumpStep == 0)
		{
			// Scene Object = sound X
			if (SceneObject==false && GameJump_Sound==true)
				StaticFunction.BGSClipSound(StaticSoundData.Jump_ClipSound);
			
			JumpStep = 1;
			
		}
		// Insert Emotion
		if(JumpStep == 1)
		{
			// The peak is half a unit above the backed-up y; for example, Jump_Y_BackUp 2 gives
			// 2.5.
			Jump_Float = Jump_Y_BackUp+0.5f;	
			// X moves toward itself and so stays put, and z is held at -4.1 throughout the jump.
			gameObject.transform.position=new Vector3( Mathf.MoveTowards(gameObject.transform.position.x, gameObject.transform.position.x, (Jump_Speed * Time.deltaTime)),		
			                                   Mathf.MoveTowards(gameObject.transform.position.y, Jump_Float, (Jump_Speed * Time.deltaTime)),		
			                                   -4.1f);	
			// While GameEmotionSelect holds this value during the rise, an emotion object is
			// created up and to the left of the backed-up position. It gets a fixed texture, full
			// tiling and DestroyWait 1.
			if(GameEmotionSelect == "GameItemInsert!")		{
				ItemEmotionInsertOkObject = Instantiate(Resources.Load("Prefab/Effect/CharacterEmotion",typeof(GameObject)), new Vector3((Jump_X_BackUp-0.2f), (Jump_Y_BackUp+0.7f), StaticData.GameEmotionObjectDepth), Quaternion.Euler(0,-180,0)) as GameObject;
				EmotionScript = ItemEmotionInsertOkObject.transform.gameObject.GetComponent("CharacterEmotion") as CharacterEmotion;
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 1;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1;
				EmotionScript.ClipSoundOn = false;
				EmotionScript.EmotionTextureAnimationOn = false;
				StaticData.Emotion_Path="Texture/A0_Emotion_Icon/Emotion_4";
				ItemEmotionInsertOkObject.transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.Emotion_Path, typeof(Texture2D));
			}
			// Because MoveTowards stops exactly at the peak, the >= test ends the rise on arrival.
			if(gameObject.transform.position.y >= Jump_Float)
				JumpStep = 2;
		}	
		if(JumpStep == 2)
		{
			Jump_Float = Jump_Y_BackUp;
			gameObject.transform.position=new Vector3( Mathf.MoveTowards(gameObject.transform.position.x, gameObject.transform.position.x, (Jump_Speed * Time.deltaTime)),		
			                                   Mathf.MoveTowards(gameObject.transform.position.y, Jump_Float, (Jump_Speed * Time.deltaTime)),		
			                                   -4.1f);	
			if(gameObject.transform.position.y <= Jump_Float)
				JumpStep = 3;
		}
		if(JumpStep == 3)
		{
			// Landing snaps to the exact backed-up coordinates and the stored character depth,
			// then ends both the jump and the animation.
			gameObject.transform.position=new Vector3( Jump_X_BackUp, Jump_Y_BackUp, StaticData.characterDepth);	// Depth 원래 위치로 복귀
			CharacterJump = false;
			CharacterAnimation_On = false;
			GameEmotionSelect = null;
		}

	}
	
	/// <summary>
	/// Runs after every Update, so the camera follows the position already moved this frame.
	/// Nothing happens unless a move or jump is active.
	/// </summary>
	public virtual void LateUpdate() {
		if(CharacterAnimation_On == true)
		{
			if(ObjectCameraCenter == true)
			{
				if(SceneObject == false)	{			// camera renew setting
					Character_Move_PositionX = gameObject.transform.position.x;
					Character_Move_PositionY = gameObject.transform.position.y;
				}
				else	{
					// Scene objects are offset by the margins and are not clamped.
					Character_Move_PositionX = gameObject.transform.position.x - SceneCameraCenterMarginX;
					Character_Move_PositionY = gameObject.transform.position.y - SceneCameraCenterMarginY;
				}
				// Camera Crash background
				if(SceneObject == false)	{
						// Normal characters are clamped to stay 0.001 inside the background
						// margins. With margin 4 and Camera_X_Max 20, x 2 gives 4.001 and x 18
						// gives 15.999.
						if(Character_Move_PositionX <= StaticData.BackgroundMarginX)		Character_Move_PositionX = StaticData.BackgroundMarginX + 0.001f;
						if(Character_Move_PositionY <= StaticData.BackgroundMarginY)		Character_Move_PositionY = StaticData.BackgroundMarginY + 0.001f;
						if(Character_Move_PositionX >= (StaticDataSheet.Camera_X_Max - StaticData.BackgroundMarginX))	Character_Move_PositionX = StaticDataSheet.Camera_X_Max - StaticData.BackgroundMarginX - 0.001f;
						if(Character_Move_PositionY >= (StaticDataSheet.Camera_Y_Max - StaticData.BackgroundMarginY))	Character_Move_PositionY = StaticDataSheet.Camera_Y_Max - StaticData.BackgroundMarginY - 0.001f;
					}
	
				// Only x and y follow the object; the camera keeps its own z.
				Camera.main.transform.position = new Vector3(Character_Move_PositionX, Character_Move_PositionY, Camera.main.transform.position.z);
			}

			// Scene Object cursor move
			if(SceneObject == true && ObjectCursorCenter==true)	{
				// A null or destroyed cursor reference tests false, so the cursor is moved only if
				// it exists.
				if(StaticData.GameMouseCursor)
					StaticData.GameMouseCursor.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, StaticData.GameMouseCursorDepth);	
			}
		}

	}
	
	/// <summary>
	/// Empty virtual hooks that subclasses may override.
	/// </summary>
	public virtual void resetFrame() { }

	public virtual void Awake()
	{
		
	}

	public virtual void Main()
	{
		
	}

}
