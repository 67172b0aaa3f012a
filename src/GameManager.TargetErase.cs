/*
 * Marks which grid cells can be targeted, grows a "hole" area outward from a start cell and
 * destroys its target objects, and tears down the target, scope and move guide objects.
 * creatTargetTile reads stage tile codes through a flattened, row-flipped index and sets
 * TargetObjectArrayBoolean according to CreatTargetTileAttackType. EraseTargetTileHole expands
 * holes in TargetObjectArrayString pass by pass, calling TargetEraseB on each hole cell to mark
 * neighbours in TargetEraseObjectArrayInt by CreatTargetTileRangeType, then destroys every hole
 * cell's object. All methods share static grids sized tileMaxX by tileMaxY and static loop
 * counters, so those grids must exist before any call.
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour {
	
	/// <summary>
	/// ターゲットオブジェクトを作る
	/// </summary>
	public static void creatTargetTile(int mX,int mY){
					// Stage tiles are stored flat with the y axis flipped, so with tileMaxX 8 and
					// tileMaxY 6 the cell (2,1) reads index (6-1-1)*8+2 = 34.
					creat_tileSet = (tileMaxY - mY - 1)*tileMaxX + mX; 
		print("CreatTargetTileAttackType");
		print(CreatTargetTileAttackType);
		// Each case only ever sets the flag to true; a cell whose tile code is not accepted keeps
		// its previous value, and unlisted attack types mark nothing.
		switch (CreatTargetTileAttackType) {
			case 88://攻撃
				//攻撃タイルのみ可能
				if (StageTileSetArray[creat_tileSet] == 1 
				    || StageTileSetArray[creat_tileSet] == 2 
				    || StageTileSetArray[creat_tileSet] == 3 
				    || StageTileSetArray[creat_tileSet] == 4)
				{
					TargetObjectArrayBoolean[mX,mY]  = true;
				}
				break;
			case 0://アクティブのみ可能
				// && binds tighter than ||, so the last term accepts codes 10 to 13 as one range.
				if (StageTileSetArray[creat_tileSet] == 0 
				    || StageTileSetArray[creat_tileSet] == 1 
				    || StageTileSetArray[creat_tileSet] == 2 
				    || StageTileSetArray[creat_tileSet] == 3 
				    || StageTileSetArray[creat_tileSet] == 4 
				    || StageTileSetArray[creat_tileSet] == 5 
				    || StageTileSetArray[creat_tileSet] >= 10 && StageTileSetArray[creat_tileSet] <= 13) 
				{
					TargetObjectArrayBoolean[mX,mY]  = true;
				} 
				break;
			case 1:
			case 2:
				//遠近攻撃　遠　近
				//０と８を含めて攻撃可能
				if (StageTileSetArray[creat_tileSet] == 0 
				    || StageTileSetArray[creat_tileSet] == 1 
				    || StageTileSetArray[creat_tileSet] == 2 
				    || StageTileSetArray[creat_tileSet] == 3 
				    || StageTileSetArray[creat_tileSet] == 4 
				    || StageTileSetArray[creat_tileSet] == 5 
				    || StageTileSetArray[creat_tileSet] == 8 
				    || StageTileSetArray[creat_tileSet] >= 10 && StageTileSetArray[creat_tileSet] <= 13)
				{
					TargetObjectArrayBoolean[mX,mY]  = true;
				} 
				break;
			case 99:
				//特殊攻撃
				//攻撃と８のアイテム攻撃可能
				if (StageTileSetArray[creat_tileSet] == 1 
				    || StageTileSetArray[creat_tileSet] == 2 
				    || StageTileSetArray[creat_tileSet] == 3 
				    || StageTileSetArray[creat_tileSet] == 4 
				    || StageTileSetArray[creat_tileSet] == 5 
				    || StageTileSetArray[creat_tileSet] == 8 
				    || StageTileSetArray[creat_tileSet] >= 10 && StageTileSetArray[creat_tileSet] <= 13) 
				{
					TargetObjectArrayBoolean[mX,mY]  = true;
				} 
				break;
			default:
				break;
		}
	}
		
		/// <summary>
		/// ターゲットタイルの穴埋め処理
		/// </summary>
	public static void EraseTargetTileHole(int TileHoleCount,int Erase_StartX, int Erase_StartY){
		
		EraseTargetSearchFirst = true;
		// A new pending grid per call keeps marks from an earlier erase out of this one.
		TargetEraseObjectArrayInt = new int[tileMaxX,tileMaxY]; 
		
		// The loop runs TileHoleCount+1 times: the first pass marks only the start cell and each
		// later pass grows the region one step, so range type 0 with a count of 2 yields a diamond
		// of radius 2 around the start; a negative count skips the loop entirely.
		while(TileHoleCount >= 0){
			if(EraseTargetSearchFirst == true){
				TargetObjectArrayString[Erase_StartX,Erase_StartY] = "hole";
				EraseTargetSearchFirst = false;
				
			}else{
				// Phase one only records neighbours in TargetEraseObjectArrayInt and phase two
				// turns them into holes, so cells found in this pass do not spread again within
				// the same pass.
				ETTH_y = 0;
				while(ETTH_y<= tileMaxY-1){
					ETTH_x = 0;
					while(ETTH_x<= tileMaxX-1){
						if(TargetObjectArrayString[ETTH_x,ETTH_y] == "hole"){	
							TargetEraseB(ETTH_x,ETTH_y,Erase_StartX,Erase_StartY);
						}
						ETTH_x++;
					}
					ETTH_y++;
				}
				ETTH_y = 0;
				while(ETTH_y<= tileMaxY-1){
					ETTH_x = 0;
					while(ETTH_x<= tileMaxX-1){
						if(TargetEraseObjectArrayInt[ETTH_x,ETTH_y]== 1){
							TargetObjectArrayString[ETTH_x,ETTH_y] = "hole";
						}
						ETTH_x++;
					}
					ETTH_y++;
				}
			} 
			TileHoleCount --;
		}
		
		// The final sweep destroys the object under each hole cell and resets it to "false", so no
		// hole state remains after the call.
		ETTH_y = 0;
		while(ETTH_y<= tileMaxY-1){
			ETTH_x = 0;
			while(ETTH_x<= tileMaxX-1){
				if(TargetObjectArrayString[ETTH_x,ETTH_y] == "hole"){
					//データを削除してから	
					if(TargetObjectArray[ETTH_x,ETTH_y]){
						DestroyImmediate(TargetObjectArray[ETTH_x,ETTH_y]);
					}
					TargetObjectArrayString[ETTH_x,ETTH_y] = "false";	
				}
				ETTH_x++;
			}
			ETTH_y++;
		}
		
		// Restored so the next call starts again with the single-cell first pass.
		EraseTargetSearchFirst = true;
		
	}
	
	
	/// <summary>
	///  ターゲットタイル穴あけ判定
	///  0 = 範囲100%,1 = 範囲200%,2 = 固有の範囲に依存する
	/// </summary>
	/// <param name="TargetEraseB_StartX">開始位置</param>
	/// <param name="TargetEraseB_StartY">開始位置</param>
	public static void TargetEraseB(int Erasexx,int Eraseyy,int TargetEraseB_StartX,int TargetEraseB_StartY){
		
			
			//範囲200％
			if(CreatTargetTileRangeType == 1){
				//上範囲
				if(Eraseyy < tileMaxY -1 && Erasexx < tileMaxX -1){		
					// Range type 1 first marks the four diagonal neighbours (x+1,y+1), (x-1,y-1),
					// (x-1,y+1) and (x+1,y-1), then also enters the type 0 block below, covering
					// all eight surrounding cells; each bounds test keeps its offset inside the
					// grid.
					mUpX_1 = Erasexx + 1;
					mUpY_1 = Eraseyy + 1;
					// A neighbour that is already a hole or already pending is left as it is.
					if(TargetObjectArrayString[mUpX_1,mUpY_1] != "hole" && TargetEraseObjectArrayInt[mUpX_1,mUpY_1] != 1){
						TargetEraseObjectArrayInt[mUpX_1,mUpY_1] = 1;						
 					}
				}
				//下範囲
				if(Eraseyy > 0 && Erasexx > 0){	
					mDownX_1 = Erasexx - 1;
					mDownY_1 = Eraseyy - 1;
					if(TargetObjectArrayString[mDownX_1,mDownY_1] != "hole" && TargetEraseObjectArrayInt[mDownX_1,mDownY_1] != 1){
						TargetEraseObjectArrayInt[mDownX_1,mDownY_1] = 1;						
 					}
				}
				//左範囲
				if(Erasexx > 0 && Eraseyy < tileMaxY -1){		
					mLeftX_1 = Erasexx - 1;
					mLeftY_1 = Eraseyy + 1;
					if(TargetObjectArrayString[mLeftX_1,mLeftY_1] != "hole" && TargetEraseObjectArrayInt[mLeftX_1,mLeftY_1] != 1){
						TargetEraseObjectArrayInt[mLeftX_1,mLeftY_1] = 1;						
 					}
				}
				//右範囲
				if(Erasexx < tileMaxX -1 && Eraseyy > 0 ){		
					mRightX_1 = Erasexx + 1;
					mRightY_1 = Eraseyy - 1;
					if(TargetObjectArrayString[mRightX_1,mRightY_1] != "hole" && TargetEraseObjectArrayInt[mRightX_1,mRightY_1] != 1){
						TargetEraseObjectArrayInt[mRightX_1,mRightY_1] = 1;						
 					}
				}
			}
			
			//範囲100％
			if(CreatTargetTileRangeType ==0 || CreatTargetTileRangeType ==1){
				//上範囲
				if(Eraseyy < tileMaxY -1 ){		
					// Types 0 and 1 add the four orthogonal neighbours that lie inside the grid.
					mUpX = Erasexx;
					mUpY = Eraseyy + 1;
					
					if(TargetObjectArrayString[mUpX,mUpY] != "hole" && TargetEraseObjectArrayInt[mUpX,mUpY] != 1){
						TargetEraseObjectArrayInt[mUpX,mUpY] = 1;
					}
				}
				//下範囲
				if(Eraseyy > 0 ){	
					mDownX = Erasexx;
					mDownY = Eraseyy - 1;
					if(TargetObjectArrayString[mDownX,mDownY] != "hole" && TargetEraseObjectArrayInt[mDownX,mDownY] != 1){
						TargetEraseObjectArrayInt[mDownX,mDownY] = 1;
					}
				}
				//左範囲
				if(Erasexx > 0 ){		
					mLeftX = Erasexx - 1;
					mLeftY = Eraseyy;
					
					if(TargetObjectArrayString[mLeftX,mLeftY] != "hole" && TargetEraseObjectArrayInt[mLeftX,mLeftY] != 1){
						TargetEraseObjectArrayInt[mLeftX,mLeftY] = 1;
					}
				}
				//右範囲
				if(Erasexx < tileMaxX -1 ){		
					mRightX = Erasexx + 1;
					mRightY = Eraseyy;
					if(TargetObjectArrayString[mRightX,mRightY] != "hole" && TargetEraseObjectArrayInt[mRightX,mRightY] != 1){
						TargetEraseObjectArrayInt[mRightX,mRightY] = 1;
					}
				}
			}
			
			//範囲0～100％　固有の値にす側
			if(CreatTargetTileRangeType == 2){
				
					
					//遠範囲
					//上範囲
					if(Eraseyy < tileMaxY -1 && Erasexx == TargetEraseB_StartX){		
						// Type 2 grows vertically only on the start column and horizontally only
						// on the start row, giving a cross centred on the start cell; from (3,3)
						// one pass marks (3,4), (3,2), (2,3) and (4,3), and the next extends only
						// along those arms. Any other range type marks nothing, so the hole stays
						// a single cell.
						mUpX = Erasexx;
						mUpY = Eraseyy + 1;
						if(TargetObjectArrayString[mUpX,mUpY] != "hole" && TargetEraseObjectArrayInt[mUpX,mUpY] != 1){
							TargetEraseObjectArrayInt[mUpX,mUpY] = 1;						
						}
					}
					//下範囲
					if(Eraseyy > 0 && Erasexx == TargetEraseB_StartX){	
						mDownX = Erasexx;
						mDownY = Eraseyy - 1;
						if(TargetObjectArrayString[mDownX,mDownY] != "hole" && TargetEraseObjectArrayInt[mDownX,mDownY] != 1){
							TargetEraseObjectArrayInt[mDownX,mDownY] = 1;						
						}
					}
					//左範囲
					if(Erasexx > 0 && Eraseyy == TargetEraseB_StartY){		
						mLeftX = Erasexx - 1;
						mLeftY = Eraseyy;
						
						if(TargetObjectArrayString[mLeftX,mLeftY] != "hole" && TargetEraseObjectArrayInt[mLeftX,mLeftY] != 1){
							TargetEraseObjectArrayInt[mLeftX,mLeftY] = 1;						
						}
					}
					//右範囲
					if(Erasexx < tileMaxX -1 && Eraseyy == TargetEraseB_StartY){		
						mRightX = Erasexx + 1;
						mRightY = Eraseyy;
						if(TargetObjectArrayString[mRightX,mRightY] != "hole" && TargetEraseObjectArrayInt[mRightX,mRightY] != 1){
							TargetEraseObjectArrayInt[mRightX,mRightY] = 1;						
						}
					}
									
			}
	}
	
	/// <summary>
	///  画像、ガイドオブジェクトを全て削除。
	/// </summary>
	public static void GameButtonClear(){
		// Destroyed only while the reference still points to a live object.
		if(CharacterDirectionView){
			DestroyImmediate(CharacterDirectionView);
		}
	}
	
	/// <summary>
	/// ターゲットオブジェクトを消去
	/// </summary>
	public static void ClearTargetObjectArray(){	
		// Resets both per-cell flags and destroys each target object so creatTargetTile can refill
		// the grid from a blank state.
		RangeTileGuide = false;
		
		CTOA_y = 0;
		while(CTOA_y<=tileMaxY-1)
		{		
			CTOA_x = 0;
			while(CTOA_x <= tileMaxX-1)
			{
				TargetObjectArrayString[CTOA_x,CTOA_y] = "false";
				TargetObjectArrayBoolean[CTOA_x,CTOA_y] = false; 
				DestroyImmediate (TargetObjectArray[CTOA_x, CTOA_y]);
				CTOA_x ++;
				
			}
			CTOA_y ++;
		}
		
	}
		
	 
	
	/// <summary>
	/// 特殊地図専用　ターゲットオブジェクトを消去
	/// </summary>
	public static void ClearScopeObjectArray(){
		ScopeTileGuide = false;
		// The bool grid is replaced by a new all-false array sized tileMaxX by tileMaxY instead of
		// being cleared cell by cell.
		ScopeObjectArrayBoolean = (bool[,])System.Array.CreateInstance(typeof(bool),new int[]{tileMaxX,tileMaxY});
		CSOA_y = 0;
		while(CSOA_y<=tileMaxY-1)
		{		
			CSOA_x = 0;
			while(CSOA_x <= tileMaxX-1)
			{
				ScopeObjectArrayString[CSOA_x,CSOA_y] = "false";
				// Both the scope object and its guide object are destroyed for every cell.
				DestroyImmediate (ScopeObjectArray[CSOA_x,CSOA_y]);
				DestroyImmediate (ScopeGuideObjectArray[CSOA_x,CSOA_y]);
				CSOA_x ++;
				
			}
			CSOA_y ++;
		}
		
	}
	
	
	
	/// <summary>
	/// 移動地形を消去
	/// </summary>
	public static void ClearMoveObjectArray(){
		RangeTileGuide = false;
		
		// As with the scope grid, the move flags are replaced by a new all-false array.
		MoveObjectArrayBoolean = (bool[,])System.Array.CreateInstance(typeof(bool),new int[]{tileMaxX,tileMaxY});
		CMOA_y = 0;
		while(CMOA_y<=tileMaxY-1)
		{		
			CMOA_x = 0;
			while(CMOA_x <= tileMaxX-1)
			{
	   			
				MoveObjectArrayString[CMOA_x, CMOA_y] = "false";
				// The per-cell guide count is reset to zero along with the string state.
				MoveGuidArrayCount[CMOA_x, CMOA_y] = 0 ;
				//ユニットの移動ガイドを削除
				DestroyImmediate (MoveObjectArray[CMOA_x,CMOA_y]);
				CMOA_x ++;
				
			}
			CMOA_y ++;
		}
		
	}
	
	
}
