/*
 * Handles scripted event steps that remove a character from the board or slide one a number of
 * tiles, keeping the sprite, the per-character string records and two tile grids in step. A
 * character is addressed by a group string ("Hero", "Enemy" or "Friend") and an index into that
 * group's record and image arrays, and record columns 36 and 37 hold its tile X and Y.
 * EventMoveCharacterArrayInsert copies consecutive move rows from
 * StageSettingData.StageTurnEventArray into EventMoveCharacterArray until a row ending in "End"
 * sets EventMove. EventMoveCharacter advances a sprite by one frame's step per call and commits
 * the new tile only on arrival. Finishing the "End" move, like EraseCharacter, advances
 * EventContInt and returns TurnPhase to "event".
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour 
{
	//キャラクターの消去
	public virtual void EraseCharacter(string EraseCharacterArray,int EraseCharacterInt)
	{
		// An unknown group string, or a character whose image is already gone, changes nothing on
		// the board, but the event still advances below.
		if(EraseCharacterArray == "Hero")
		{
			//味方の場合
			if(StageHeroImgArray[EraseCharacterInt])
			{
				//勝敗を有効にする
				StageHeroArray[EraseCharacterInt,35] = "1";
				//攻撃対象のマスを空にする
				GameObject.DestroyImmediate(StageHeroImgArray[EraseCharacterInt]);
				// The tile to clear comes from the X and Y stored in record columns 36 and 37, not
				// from the sprite's position.
				StageTileCharArray[int.Parse(StageHeroArray[EraseCharacterInt,36]),int.Parse(StageHeroArray[EraseCharacterInt,37])] = null;
				// Flattens X,Y into one index with Y counted from the top. Example: tileMaxX 10,
				// tileMaxY 8, X 3, Y 0 gives (8-0-1)*10+3 = 73, so row 0 is the last row of the
				// flat array.
				tileSet = (tileMaxY - int.Parse(StageHeroArray[EraseCharacterInt,37]) - 1) * tileMaxX + int.Parse(StageHeroArray[EraseCharacterInt,36]);
				// 1 is the value written when a character leaves a tile; arrival writes 2, 3 or 4
				// depending on the group.
				StageTileSetArray[tileSet] = 1;
				//スキルの再発動判定を初期化する
				SkillUse_ReCall[int.Parse(StageHeroArray[EraseCharacterInt,0])] = 0;
			}
		}
		else if(EraseCharacterArray == "Enemy")
		{
			//敵の場合
			if(StageEnemyImgArray[EraseCharacterInt])
			{
				//勝敗を有効にする
				StageEnemyArray[EraseCharacterInt,35] = "1";
				//攻撃対象のマスを空にする
				GameObject.DestroyImmediate(StageEnemyImgArray[EraseCharacterInt]);
				StageTileCharArray[int.Parse(StageEnemyArray[EraseCharacterInt,36]),int.Parse(StageEnemyArray[EraseCharacterInt,37])] = null;
				tileSet = (tileMaxY - int.Parse(StageEnemyArray[EraseCharacterInt,37]) - 1) * tileMaxX + int.Parse(StageEnemyArray[EraseCharacterInt,36]);
				StageTileSetArray[tileSet] = 1;
			}
		}
		else if(EraseCharacterArray == "Friend")
		{
			//仲間の場合
			if(StageFriendImgArray[EraseCharacterInt])
			{
				//勝敗を有効にする
				StageFriendArray[EraseCharacterInt,35] = "1";
				//攻撃対象のマスを空にする
				GameObject.DestroyImmediate(StageFriendImgArray[EraseCharacterInt]);
				StageTileCharArray[int.Parse(StageFriendArray[EraseCharacterInt,36]),int.Parse(StageFriendArray[EraseCharacterInt,37])] = null;
				tileSet = (tileMaxY - int.Parse(StageFriendArray[EraseCharacterInt,37]) - 1) * tileMaxX + int.Parse(StageFriendArray[EraseCharacterInt,36]);
				StageTileSetArray[tileSet] = 1;
			}
		}

		//戦闘の文章表示へ演出を戻す
		EventContInt ++;
		// Runs whatever branch was taken, so the event script moves on even when nothing was
		// erased.
		TurnPhase = "event";
	}


	//キャラクターの移動
	public virtual void EventMoveCharacter(string EventMoveCharacterArray,int EventMoveCharacterCheckInt,string EventMoveCharacterDirection,int EventMoveCharacter_MoveCount,string CameraFollow,string EventMoveCharacterArrayEnd)
	{
		// The start tile is read from the record, which is only updated on arrival, so every call
		// during one move computes the same start and target.
		switch(EventMoveCharacterArray)
		{
		case "Hero":
			MoveStartX = int.Parse(StageHeroArray[EventMoveCharacterCheckInt,36]);
			MoveStartY = int.Parse(StageHeroArray[EventMoveCharacterCheckInt,37]);
			CharacterStateEvent_Script = (CharacterState)StageHeroImgArray[EventMoveCharacterCheckInt].transform.gameObject.GetComponent("CharacterState");
			break;
		case "Enemy":
			MoveStartX = int.Parse(StageEnemyArray[EventMoveCharacterCheckInt,36]);
			MoveStartY = int.Parse(StageEnemyArray[EventMoveCharacterCheckInt,37]);
			CharacterStateEvent_Script = (CharacterState)StageEnemyImgArray[EventMoveCharacterCheckInt].transform.gameObject.GetComponent("CharacterState");
			break;
		case "Friend":
			MoveStartX = int.Parse(StageFriendArray[EventMoveCharacterCheckInt,36]);
			MoveStartY = int.Parse(StageFriendArray[EventMoveCharacterCheckInt,37]);
			CharacterStateEvent_Script = (CharacterState)StageFriendImgArray[EventMoveCharacterCheckInt].transform.gameObject.GetComponent("CharacterState");
			break;
		}

		// Marks the start tile as left on every call, so it reads as free from the first frame of
		// the move.
		tileSet = (tileMaxY - MoveStartY - 1) * tileMaxX + MoveStartX;
		StageTileSetArray[tileSet] = 1;

		// Up adds to Y and Down subtracts. Example: start (4,2), "Left", count 3 gives target
		// (1,2) and direction 2. The "Stop_" cases compute the same targets but leave in_direction
		// alone, so the character keeps its facing.
		switch(EventMoveCharacterDirection)
		{
		case "Up":
			MoveTargetX = MoveStartX;
			MoveTargetY = MoveStartY + EventMoveCharacter_MoveCount;
			CharacterStateEvent_Script.in_direction = 0;
			break;
		case "Right":
			MoveTargetX = MoveStartX + EventMoveCharacter_MoveCount;
			MoveTargetY = MoveStartY;
			CharacterStateEvent_Script.in_direction = 1;
			break;
		case "Left":
			MoveTargetX = MoveStartX - EventMoveCharacter_MoveCount;;
			MoveTargetY = MoveStartY;
			CharacterStateEvent_Script.in_direction = 2;
			break;
		case "Down":
			MoveTargetX = MoveStartX;
			MoveTargetY = MoveStartY - EventMoveCharacter_MoveCount;
			CharacterStateEvent_Script.in_direction = 3;
			break;
		case "Stop_Up":
			MoveTargetX = MoveStartX;
			MoveTargetY = MoveStartY + EventMoveCharacter_MoveCount;
			break;
		case "Stop_Right":
			MoveTargetX = MoveStartX + EventMoveCharacter_MoveCount;
			MoveTargetY = MoveStartY;
			break;
		case "Stop_Left":
			MoveTargetX = MoveStartX - EventMoveCharacter_MoveCount;;
			MoveTargetY = MoveStartY;
			break;
		case "Stop_Down":
			MoveTargetX = MoveStartX;
			MoveTargetY = MoveStartY - EventMoveCharacter_MoveCount;
			break;
		}

		switch(EventMoveCharacterArray)
		{
		// Tile coordinates are used directly as world coordinates. MoveTowards never overshoots,
		// so on the final step the position equals the target exactly, which the equality test
		// below relies on.
		case "Hero":
			//描写上の移動
			CameraMove_Towards_X = Mathf.MoveTowards(StageHeroImgArray[EventMoveCharacterCheckInt].transform.position.x, MoveTargetX, StaticDataSheet.Character_Animation_Move_Block_Speed * Time.deltaTime);
			CameraMove_Towards_Y = Mathf.MoveTowards(StageHeroImgArray[EventMoveCharacterCheckInt].transform.position.y, MoveTargetY, StaticDataSheet.Character_Animation_Move_Block_Speed * Time.deltaTime);

			//描写上の移動
			StageHeroImgArray[EventMoveCharacterCheckInt].transform.position = new Vector3(CameraMove_Towards_X, StageHeroImgArray[EventMoveCharacterCheckInt].transform.position.y, StageHeroImgArray[EventMoveCharacterCheckInt].transform.position.z);
			// X and Y are written in two separate assignments, the second reading back the X just
			// set; for a straight move only one axis actually changes.
			StageHeroImgArray[EventMoveCharacterCheckInt].transform.position = new Vector3(StageHeroImgArray[EventMoveCharacterCheckInt].transform.position.x, CameraMove_Towards_Y, StageHeroImgArray[EventMoveCharacterCheckInt].transform.position.z);
			break;
		case "Enemy":
			//描写上の移動
			CameraMove_Towards_X = Mathf.MoveTowards(StageEnemyImgArray[EventMoveCharacterCheckInt].transform.position.x, MoveTargetX, StaticDataSheet.Character_Animation_Move_Block_Speed * Time.deltaTime);
			CameraMove_Towards_Y = Mathf.MoveTowards(StageEnemyImgArray[EventMoveCharacterCheckInt].transform.position.y, MoveTargetY, StaticDataSheet.Character_Animation_Move_Block_Speed * Time.deltaTime);

			//描写上の移動
			StageEnemyImgArray[EventMoveCharacterCheckInt].transform.position = new Vector3(CameraMove_Towards_X, StageEnemyImgArray[EventMoveCharacterCheckInt].transform.position.y, StageEnemyImgArray[EventMoveCharacterCheckInt].transform.position.z);
			StageEnemyImgArray[EventMoveCharacterCheckInt].transform.position = new Vector3(StageEnemyImgArray[EventMoveCharacterCheckInt].transform.position.x, CameraMove_Towards_Y, StageEnemyImgArray[EventMoveCharacterCheckInt].transform.position.z);
			break;
		case "Friend":
			//描写上の移動
			CameraMove_Towards_X = Mathf.MoveTowards(StageFriendImgArray[EventMoveCharacterCheckInt].transform.position.x, MoveTargetX, StaticDataSheet.Character_Animation_Move_Block_Speed * Time.deltaTime);
			CameraMove_Towards_Y = Mathf.MoveTowards(StageFriendImgArray[EventMoveCharacterCheckInt].transform.position.y, MoveTargetY, StaticDataSheet.Character_Animation_Move_Block_Speed * Time.deltaTime);
			//描写上の移動
			StageFriendImgArray[EventMoveCharacterCheckInt].transform.position = new Vector3(CameraMove_Towards_X, StageFriendImgArray[EventMoveCharacterCheckInt].transform.position.y, StageFriendImgArray[EventMoveCharacterCheckInt].transform.position.z);
			StageFriendImgArray[EventMoveCharacterCheckInt].transform.position = new Vector3(StageFriendImgArray[EventMoveCharacterCheckInt].transform.position.x, CameraMove_Towards_Y, StageFriendImgArray[EventMoveCharacterCheckInt].transform.position.z);
			break;
		}

		//描写上の移動
		if(CameraFollow == "true") CameraCenter(CameraMove_Towards_X,CameraMove_Towards_Y);

		//移動後のタイル上の対象物をいれて完了させる。
		if(MoveTargetX == CameraMove_Towards_X && MoveTargetY == CameraMove_Towards_Y)
		{
			//移動前のタイルを空にする
			StageTileCharArray[MoveStartX,MoveStartY] = null;
			// Only the index is stored here; which group it belongs to is kept by the code written
			// to StageTileSetArray below.
			StageTileCharArray[MoveTargetX,MoveTargetY] = EventMoveCharacterCheckInt.ToString();
			tileSet = (tileMaxY - MoveTargetY - 1) * tileMaxX + MoveTargetX;

			//移動完了後
			switch(EventMoveCharacterArray)
			{
			// Heroes also copy position and facing into columns 42 to 44; enemies and friends
			// update only 36 to 38.
			case "Hero":
				StageTileSetArray[tileSet] = 2;
				StageHeroArray[EventMoveCharacterCheckInt,42] = MoveTargetX.ToString();
				StageHeroArray[EventMoveCharacterCheckInt,43] = MoveTargetY.ToString();
				StageHeroArray[EventMoveCharacterCheckInt,44] = CharacterStateEvent_Script.in_direction.ToString();
				StageHeroArray[EventMoveCharacterCheckInt,36] = MoveTargetX.ToString();
				StageHeroArray[EventMoveCharacterCheckInt,37] = MoveTargetY.ToString();
				StageHeroArray[EventMoveCharacterCheckInt,38] = CharacterStateEvent_Script.in_direction.ToString();
				break;
			case "Enemy":
				StageTileSetArray[tileSet] = 3;
				StageEnemyArray[EventMoveCharacterCheckInt,36] = MoveTargetX.ToString();
				StageEnemyArray[EventMoveCharacterCheckInt,37] = MoveTargetY.ToString();
				StageEnemyArray[EventMoveCharacterCheckInt,38] = CharacterStateEvent_Script.in_direction.ToString();
				break;
			case "Friend":
				StageTileSetArray[tileSet] = 4;
				StageFriendArray[EventMoveCharacterCheckInt,36] = MoveTargetX.ToString();
				StageFriendArray[EventMoveCharacterCheckInt,37] = MoveTargetY.ToString();
				StageFriendArray[EventMoveCharacterCheckInt,38] = CharacterStateEvent_Script.in_direction.ToString();
				break;
			}

			// Moves without "End" complete silently so the remaining queued moves can keep
			// stepping; only the "End" move hands control back to the event script.
			if(EventMoveCharacterArrayEnd == "End") 
			{
				EventContInt ++;
				// Resetting the count makes the next insert allocate a fresh queue.
				EventMoveCharacterArrayCount = 0;
				EventMove = false;
				TurnPhase = "event";
			}
		}
		// The component is looked up again on every call, so nothing carries over between calls.
		CharacterStateEvent_Script = null;
	}

	//キャラクターの移動のアレイ登録
	public virtual void EventMoveCharacterArrayInsert()
	{
		// Once an "End" row has set EventMove, further calls do nothing until the "End" move
		// completes and clears it. The queue holds at most BaseMaxCharacterCount rows and is
		// reallocated when the count is 0.
		if(EventMove == false)
		{
			//初回起動時
			if(EventMoveCharacterArrayCount == 0) EventMoveCharacterArray = new string[BaseMaxCharacterCount,6];
			//アレイ飲み込み
			EventMoveCharacterArray[EventMoveCharacterArrayCount,0] = StageSettingData.StageTurnEventArray[EventContInt,2];
			// Event-row columns 2 to 7 fill queue slots 0 to 5, in the same order as
			// EventMoveCharacter's parameters: group, index, direction, count, camera flag and end
			// marker.
			EventMoveCharacterArray[EventMoveCharacterArrayCount,1] = StageSettingData.StageTurnEventArray[EventContInt,3];
			EventMoveCharacterArray[EventMoveCharacterArrayCount,2] = StageSettingData.StageTurnEventArray[EventContInt,4];
			EventMoveCharacterArray[EventMoveCharacterArrayCount,3] = StageSettingData.StageTurnEventArray[EventContInt,5];
			EventMoveCharacterArray[EventMoveCharacterArrayCount,4] = StageSettingData.StageTurnEventArray[EventContInt,6];
			EventMoveCharacterArray[EventMoveCharacterArrayCount,5] = StageSettingData.StageTurnEventArray[EventContInt,7];

			//アレイカウント
			EventMoveCharacterArrayCount ++;
			//アレイ最大数
			EventMoveCharacterArrayMax = EventMoveCharacterArrayCount;


			// EventContInt is advanced only for non-"End" rows, so after the last row it still
			// points at the "End" row until EventMoveCharacter finishes that move and increments
			// it.
			if(StageSettingData.StageTurnEventArray[EventContInt,7] == "End") EventMove = true;

			//次の発動演出に進める
			if(EventMove == false) EventContInt ++;
		}
	}
}
