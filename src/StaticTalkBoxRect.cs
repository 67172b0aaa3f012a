/*
 * Computes the pixel rectangles for a talk-box layout and stores them in public static fields, so
 * any code can read them once Start has run. It first picks a reference height: 778 with vertical
 * offsets when StaticData.FullImageSize is "iPad", otherwise 640 with none. It then maps design
 * coordinates to pixels, scaling y by Screen_H/TalkBox_H and x by Screen_W/ScreenX, by
 * Change_iPhone6_ReCal_W, or around the screen centre with the M_BPX/M_BPY shifts. Two if-chains
 * on StaticData.Screen_Cal pick per-ratio variants, and the shared rects are set outside them.
 * Every input comes from StaticData, which must be filled before Start runs.
 */
using UnityEngine;

[System.Serializable]
public class StaticTalkBoxRect : MonoBehaviour {

	/// <summary>
	/// Set to 118 for "iPad" and 160 otherwise; Start itself never reads it back.
	/// </summary>
	[System.NonSerialized] public static int TalkBox_MiddlePositionInt ;
	/// <summary>
	/// Reference height of the design canvas. Every y and height below is Screen_H * designValue /
	/// TalkBox_H, so it must be set before any rect is built. Left at 0, the float division would
	/// give infinity or NaN instead of throwing.
	/// </summary>
	[System.NonSerialized] public static float TalkBox_H;
	/// <summary>
	/// Added to the design y of the bottom-box rects: 128 on "iPad", 0 otherwise. For example, the
	/// bottom box top becomes 489+128 = 617 out of 778.
	/// </summary>
	[System.NonSerialized] public static float TalkBox_Bottom_Position;
	/// <summary>
	/// Same role for the mid-height rects 2 to 8: 64 on "iPad", so the box at design y 246 lands at
	/// 310 out of 778.
	/// </summary>
	[System.NonSerialized] public static float TalkBox_Middle_Position;
	/// <summary>
	/// Indexed by fixed numbers; Start writes slots 0 to 14 and 21 to 34. Several entries are
	/// mirrored or 2-unit-offset copies of one another, as noted at each assignment.
	/// </summary>
	[System.NonSerialized] public static Rect[] TalkBoxRect = new Rect[35];
	
	/// <summary>
	/// Twelve pieces of a frame around the bottom box: four 54-unit corners, two 48-unit side
	/// pieces, top and bottom strips, and four 52-unit squares beyond the corners, three of them
	/// flipped by negative sizes. Every Screen_Cal branch fills all twelve.
	/// </summary>
	[System.NonSerialized] public static Rect[] Bottom_Talk_Guide = new Rect[12];
	
	/// <summary>
	/// Face-sized squares (124 units at the bottom, 128 at mid height) whose x depends on the
	/// Screen_Cal branch. Each branch writes both of them.
	/// </summary>
	[System.NonSerialized] public static Rect Small_TalkFace_Bottom;
	[System.NonSerialized] public static Rect Small_TalkFace_Middle;
	
	/// <summary>
	/// Builds the whole layout in one pass. The iPad check must come first because TalkBox_H and
	/// the two position offsets feed every rect after it. Running it again after StaticData changes
	/// recomputes every rect written here.
	/// </summary>
	public void Start () {
	
		// C# string == is an exact, case-sensitive match; any other value takes the 640 path.
		if(StaticData.FullImageSize == "iPad") {
			TalkBox_MiddlePositionInt = 118;
			TalkBox_Bottom_Position = 128;
			TalkBox_Middle_Position = 64;
			TalkBox_H = 778;	
		} else {
			TalkBox_MiddlePositionInt = 160;
			TalkBox_Bottom_Position = 0;
			TalkBox_Middle_Position = 0;
			TalkBox_H = 640;	
		}
	
		// Mid-screen band: y is half the screen less 18, scaled by Change_iPhone6_ReCal_H, then
		// moved up by M_BPY after rounding. With Screen_H 640, scale 1 and M_BPY 0, it spans y 302
		// to 458 (156 tall) across the full width.
		TalkBoxRect[22] = new Rect(
			(0), Mathf.Ceil((StaticData.Screen_H*0.5f-18)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY,Mathf.Ceil(StaticData.Screen_W),Mathf.Ceil(StaticData.Screen_H*156/TalkBox_H)
		);
	
		// 6-unit strip from design y 488, one unit above the bottom box top of 489, so it
		// straddles that edge. [21] below is a 2-unit line at 490.
		TalkBoxRect[1] = new Rect(
			(0), Mathf.Ceil(StaticData.Screen_H*(488+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W),Mathf.Ceil(StaticData.Screen_H*6/TalkBox_H)
		);	
	
		TalkBoxRect[23] = new Rect(
			(0), Mathf.Ceil((StaticData.Screen_H*0.5f-18)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY,Mathf.Ceil(StaticData.Screen_W),Mathf.Ceil(StaticData.Screen_H*6/TalkBox_H)
		);	
		
		TalkBoxRect[21] = new Rect(
			(0), Mathf.Ceil(StaticData.Screen_H*(490+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W),Mathf.Ceil(StaticData.Screen_H*2/TalkBox_H)
		);
		
		TalkBoxRect[24] = new Rect(
			(0), Mathf.Ceil((StaticData.Screen_H*0.5f-16)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY,Mathf.Ceil(StaticData.Screen_W),Mathf.Ceil(StaticData.Screen_H*2/640)
		);	
		
		// The double minus adds 132. With Screen_H 640 and scale 1 this gives y 452, so the 6-unit
		// strip ends at 458, exactly the bottom of [22]. [32] at +134 is the matching 2-unit line.
		TalkBoxRect[31] = new Rect(
			(0), Mathf.Ceil((StaticData.Screen_H*0.5f- -132)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY,Mathf.Ceil(StaticData.Screen_W),Mathf.Ceil(StaticData.Screen_H*6/TalkBox_H)
		);	
		
		TalkBoxRect[32] = new Rect(
			(0), Mathf.Ceil((StaticData.Screen_H*0.5f- -134)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY,Mathf.Ceil(StaticData.Screen_W),Mathf.Ceil(StaticData.Screen_H*2/TalkBox_H)
		);	
		
		// Mid-height box from design y 246 to 394 (148 tall). [3] and [4] are 2-unit lines at 244
		// and 394, just above it and on its bottom edge.
		TalkBoxRect[2] = new Rect(
			(0), Mathf.Ceil(StaticData.Screen_H*(246+TalkBox_Middle_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W),Mathf.Ceil(StaticData.Screen_H*148/TalkBox_H)
		);	
		
		TalkBoxRect[3] = new Rect(
			(0), Mathf.Ceil(StaticData.Screen_H*(244+TalkBox_Middle_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W),Mathf.Ceil(StaticData.Screen_H*2/TalkBox_H)
		);		
		
		TalkBoxRect[4] = new Rect(
			(0), Mathf.Ceil(StaticData.Screen_H*(394+TalkBox_Middle_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W),Mathf.Ceil(StaticData.Screen_H*2/TalkBox_H)
		);	
	
		// Right-aligned 128-unit square: x = Screen_W*(ScreenX-128-M_Plus/4)/ScreenX. With ScreenX
		// 1136, Screen_W 1136 and M_Plus 0, it sits at x 1008, flush with the right edge. A larger
		// M_Plus pulls it left by a quarter of that amount.
		TalkBoxRect[5] = new Rect(
			Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-(128+(StaticData.M_Plus/4)))/StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H*(256+TalkBox_Middle_Position)/TalkBox_H), Mathf.Ceil(StaticData.Screen_W*128/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*128/TalkBox_H)
		);			
		
		// Same rect as [2]. [7] is this one shifted 2 right and 2 down; because it keeps the full
		// screen width, it ends 2 past the right edge.
		TalkBoxRect[6] = new Rect(
			(0), Mathf.Ceil(StaticData.Screen_H*(246+TalkBox_Middle_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W),Mathf.Ceil(StaticData.Screen_H*148/TalkBox_H)
		);	
		
		TalkBoxRect[7] = new Rect(
			(2), Mathf.Ceil(StaticData.Screen_H*(248+TalkBox_Middle_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W),Mathf.Ceil(StaticData.Screen_H*148/TalkBox_H)
		);	
		
		// Second 128-unit square, 254 units plus the whole M_Plus in from the right. It starts at
		// design y 376, so its bottom reaches 504.
		TalkBoxRect[8] = new Rect(
			Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-(254+StaticData.M_Plus))/StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H*(376+TalkBox_Middle_Position)/TalkBox_H), Mathf.Ceil(StaticData.Screen_W*128/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*128/TalkBox_H)
		);			
		
		// Exact float compare: only a Screen_Cal of exactly 1.5 takes this centred layout. Values
		// at or above 1.775 take the next branch, and every other value, including those between
		// 1.5 and 1.775, falls to the final else.
		if(StaticData.Screen_Cal == 1.5f) {
			
			// Centred box: x starts 474 left of the centre and the width is 948, both scaled by
			// Change_iPhone6_ReCal_W. With Screen_W 960, scale 1 and M_BPX 0, x is 6 and the box
			// ends at 954.
			TalkBoxRect[0] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-474)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(489+TalkBox_Bottom_Position)/TalkBox_H), Mathf.Ceil(948*StaticData.Change_iPhone6_ReCal_W),Mathf.Ceil(StaticData.Screen_H*143/TalkBox_H)
			);
			
			// Corners are 54-unit squares. [0] and [2] sit at y 483 with x at centre-480 and
			// centre+426, so [2] ends at centre+480; [1] and [3] repeat them at y 585.
			Bottom_Talk_Guide[0] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-480)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(483+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*54/TalkBox_H)
			);
			
			Bottom_Talk_Guide[1] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-480)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(585+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*54/TalkBox_H)
			);
			
			Bottom_Talk_Guide[2] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f- -426)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(483+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*54/TalkBox_H)
			);
			
			Bottom_Talk_Guide[3] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f- -426)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(585+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*54/TalkBox_H)
			);
			
			// Side pieces fill the gap between the corners: 483+54 = 537 and 537+48 = 585.
			Bottom_Talk_Guide[4] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-480)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(537+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*48/TalkBox_H)
			);
			
			Bottom_Talk_Guide[5] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-  -426)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(537+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*48/TalkBox_H)
			);
			
			// Top strip between the corners, starting at centre-426 and 852 units wide, which is
			// 426 on each side. [7] is the bottom strip at y 585, 854 units wide.
			Bottom_Talk_Guide[6] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-426)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(483+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*(852)/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*54/TalkBox_H)
			);
			
			Bottom_Talk_Guide[7] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-426)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(585+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*(854)/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*54/TalkBox_H)
			);
			
			
			// 52-unit square 10 units left of corner [0] and 15 above it (468 against 483).
			Bottom_Talk_Guide[8] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-490)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(468+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*(52)/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*52/TalkBox_H)
			);		
			
			
			// Negative width makes this rect extend leftward from centre+490, mirroring [8] across
			// the centre.
			Bottom_Talk_Guide[9] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f- -490)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(468+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*(-52)/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*52/TalkBox_H)
			);

			// Negative height: the rect runs upward from y 654 to 602, mirroring [8] vertically.
			// [11] flips both axes on the right side.
			Bottom_Talk_Guide[10] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-490)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(654+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*(52)/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*(-52)/TalkBox_H)
			);
			
			
			Bottom_Talk_Guide[11] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f- -490)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(654+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*(-52)/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*(-52)/TalkBox_H)
			);			
		
		
			
			
			
			// Bottom-left square 228 units on a side. Its y is Screen_H minus its own rounded
			// height, so its bottom always meets the screen bottom.
			TalkBoxRect[9] = new Rect(
				0,StaticData.Screen_H - Mathf.Ceil(StaticData.Screen_H*228/TalkBox_H),Mathf.Ceil(228*StaticData.Change_iPhone6_ReCal_W),Mathf.Ceil(StaticData.Screen_H*228/TalkBox_H)
			);
			
			
			// x is the right edge of [9] and the width is negative, so it spans back toward x 0
			// over [9]'s area. With a whole-number scale it covers exactly [9]'s pixels.
			TalkBoxRect[33] = new Rect(
				Mathf.Ceil(228*StaticData.Change_iPhone6_ReCal_W),StaticData.Screen_H - Mathf.Ceil(StaticData.Screen_H*228/TalkBox_H),Mathf.Ceil(-228*StaticData.Change_iPhone6_ReCal_W),Mathf.Ceil(StaticData.Screen_H*228/TalkBox_H)
			);
		
	
			// 124-unit square from design y 499 to 623, inside the bottom box (489 to 632). Its x
			// offset differs per branch: 425, 457 or 430 left of centre.
			Small_TalkFace_Bottom = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-425)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(499+TalkBox_Bottom_Position)/TalkBox_H), Mathf.Ceil(124*StaticData.Change_iPhone6_ReCal_W),Mathf.Ceil(StaticData.Screen_H*124/TalkBox_H)
			);
			
			
			// The double minus puts x at centre+376; the square is 100 units wide and tall,
			// starting at y 512.
			TalkBoxRect[10] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f- -376)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(512+TalkBox_Bottom_Position)/TalkBox_H), Mathf.Ceil(100*StaticData.Change_iPhone6_ReCal_W),Mathf.Ceil(StaticData.Screen_H*100/TalkBox_H)
			);		
			
			
			// Starts 238 left of centre. Its width is ScreenX less 312 and 1.25 times M_Plus, for
			// example 824 units for ScreenX 1136 and M_Plus 0. [12] is the same rect shifted 2
			// right and 2 down.
			TalkBoxRect[11] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-238)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(489+TalkBox_Bottom_Position)/TalkBox_H), Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-312-(StaticData.M_Plus+(StaticData.M_Plus/4)))/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*143/TalkBox_H)
			);
			
			TalkBoxRect[12] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-236)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(491+TalkBox_Bottom_Position)/TalkBox_H), Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-312-(StaticData.M_Plus+(StaticData.M_Plus/4)))/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*143/TalkBox_H)
			);				
			
			
			/*********iPhone6 Plus Fit Scale***********/
		}else if(StaticData.Screen_Cal >= 1.775f) {/*1.775f*/
		
		
			// Edge-anchored instead of centred: it sits 16 scaled units in from the left and is
			// Screen_W less 32 scaled units wide, so equal margins remain on both sides at any
			// width.
			TalkBoxRect[0] = new Rect(
				Mathf.Ceil(16*StaticData.Change_iPhone6_ReCal_W), Mathf.Ceil(StaticData.Screen_H*(489+TalkBox_Bottom_Position)/TalkBox_H), (StaticData.Screen_W - Mathf.Ceil(32*StaticData.Change_iPhone6_ReCal_W)),Mathf.Ceil(StaticData.Screen_H*143/TalkBox_H)
			);
			
			// Corners sit 10 units from the left edge. Because x is Screen_W minus 64 and the
			// width is 54, the right-hand corners end about 10 units from the right edge.
			Bottom_Talk_Guide[0] = new Rect(
				Mathf.Ceil(10*StaticData.Change_iPhone6_ReCal_W), Mathf.Ceil(StaticData.Screen_H*(483+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*54/TalkBox_H)
			);
			
			Bottom_Talk_Guide[1] = new Rect(
				Mathf.Ceil(10*StaticData.Change_iPhone6_ReCal_W), Mathf.Ceil(StaticData.Screen_H*(585+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*54/TalkBox_H)
			);
			
			Bottom_Talk_Guide[2] = new Rect(
				StaticData.Screen_W - Mathf.Ceil(StaticData.Screen_W*64/StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H*(483+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*54/TalkBox_H)
			);
			
			Bottom_Talk_Guide[3] = new Rect(
				StaticData.Screen_W - Mathf.Ceil(StaticData.Screen_W*64/StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H*(585+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*54/TalkBox_H)
			);
			
			
			Bottom_Talk_Guide[4] = new Rect(
				Mathf.Ceil(10*StaticData.Change_iPhone6_ReCal_W), Mathf.Ceil(StaticData.Screen_H*(537+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*48/TalkBox_H)
			);
			
			Bottom_Talk_Guide[5] = new Rect(
				StaticData.Screen_W - Mathf.Ceil(StaticData.Screen_W*64/StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H*(537+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*48/TalkBox_H)
			);
			
			// Strips start at 64 scaled units and are Screen_W less 128 wide, leaving 64 at each
			// end, where the 10+54 corner pieces sit.
			Bottom_Talk_Guide[6] = new Rect(
				Mathf.Ceil(64*StaticData.Change_iPhone6_ReCal_W), Mathf.Ceil(StaticData.Screen_H*(483+TalkBox_Bottom_Position)/TalkBox_H), (StaticData.Screen_W - Mathf.Ceil(128*StaticData.Change_iPhone6_ReCal_W)),Mathf.Ceil(StaticData.Screen_H*(54)/TalkBox_H)			
			);
			
			Bottom_Talk_Guide[7] = new Rect(
				Mathf.Ceil(64*StaticData.Change_iPhone6_ReCal_W), Mathf.Ceil(StaticData.Screen_H*(585+TalkBox_Bottom_Position)/TalkBox_H), (StaticData.Screen_W - Mathf.Ceil(128*StaticData.Change_iPhone6_ReCal_W)),Mathf.Ceil(StaticData.Screen_H*(54)/TalkBox_H)			
			);
			
			
			// Outer squares sit on the screen edges: x is 0 here, while [9] and [11] start at x
			// Screen_W with a negative width, so they grow inward from the right edge.
			Bottom_Talk_Guide[8] = new Rect(
				0, Mathf.Ceil(StaticData.Screen_H*(468+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*(52)/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*52/TalkBox_H)
			);		
			
			
			Bottom_Talk_Guide[9] = new Rect(
				StaticData.Screen_W, Mathf.Ceil(StaticData.Screen_H*(468+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*(-52)/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*52/TalkBox_H)
			);
			
			Bottom_Talk_Guide[10] = new Rect(
				0, Mathf.Ceil(StaticData.Screen_H*(654+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*(52)/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*(-52)/TalkBox_H)
			);
			
			
			Bottom_Talk_Guide[11] = new Rect(
				StaticData.Screen_W, Mathf.Ceil(StaticData.Screen_H*(654+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*(-52)/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*(-52)/TalkBox_H)
			);
			
		
		
		
	
			Small_TalkFace_Bottom = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-457)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(499+TalkBox_Bottom_Position)/TalkBox_H), Mathf.Ceil(124*StaticData.Change_iPhone6_ReCal_W),Mathf.Ceil(StaticData.Screen_H*124/TalkBox_H)
			);
			
			/*iPhone6*/
			
			TalkBoxRect[9] = new Rect(
				0, StaticData.Screen_H - Mathf.Ceil(StaticData.Screen_H*300/TalkBox_H),Mathf.Ceil(300*StaticData.Change_iPhone6_ReCal_W),Mathf.Ceil(StaticData.Screen_H*300/TalkBox_H)
			);
			
			// In this branch [9] above and this rect are 300-unit squares, against 228 and 294 in
			// the other branches. This one starts at [9]'s right edge with a negative width, so it
			// spans the same area.
			TalkBoxRect[33] = new Rect(
				Mathf.Ceil(300*StaticData.Change_iPhone6_ReCal_W), StaticData.Screen_H - Mathf.Ceil(StaticData.Screen_H*300/TalkBox_H),Mathf.Ceil(-300*StaticData.Change_iPhone6_ReCal_W),Mathf.Ceil(StaticData.Screen_H*300/TalkBox_H)
			);
			
			// Larger than the 100-unit square of the other branches: 116 units, starting at
			// centre+450 and running from y 504 to 620.
			TalkBoxRect[10] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f- -450)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(504+TalkBox_Bottom_Position)/TalkBox_H), Mathf.Ceil(116*StaticData.Change_iPhone6_ReCal_W),Mathf.Ceil(StaticData.Screen_H*(116)/TalkBox_H)
			);		
			
			
			// Starts 260 left of centre; [12] is the same rect shifted 2 in x and y.
			TalkBoxRect[11] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-260)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(489+TalkBox_Bottom_Position)/TalkBox_H), Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-312-(StaticData.M_Plus+(StaticData.M_Plus/4)))/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*143/TalkBox_H)
			);
			
			TalkBoxRect[12] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-258)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(491+TalkBox_Bottom_Position)/TalkBox_H), Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-312-(StaticData.M_Plus+(StaticData.M_Plus/4)))/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*143/TalkBox_H)
			);						
		
		
		
		/*********iOS 1136x640 Default Scale***********/		
		}else{
		
			// Same edge-anchored rects as the 1.775 branch. This path also serves any Screen_Cal
			// below 1.775 other than exactly 1.5.
			TalkBoxRect[0] = new Rect(
				Mathf.Ceil(16*StaticData.Change_iPhone6_ReCal_W), Mathf.Ceil(StaticData.Screen_H*(489+TalkBox_Bottom_Position)/TalkBox_H), (StaticData.Screen_W - Mathf.Ceil(32*StaticData.Change_iPhone6_ReCal_W)),Mathf.Ceil(StaticData.Screen_H*143/TalkBox_H)
			);
			
			Bottom_Talk_Guide[0] = new Rect(
				Mathf.Ceil(10*StaticData.Change_iPhone6_ReCal_W), Mathf.Ceil(StaticData.Screen_H*(483+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*54/TalkBox_H)
			);
			
			Bottom_Talk_Guide[1] = new Rect(
				Mathf.Ceil(10*StaticData.Change_iPhone6_ReCal_W), Mathf.Ceil(StaticData.Screen_H*(585+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*54/TalkBox_H)
			);
			
			Bottom_Talk_Guide[2] = new Rect(
				StaticData.Screen_W - Mathf.Ceil(StaticData.Screen_W*64/StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H*(483+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*54/TalkBox_H)
			);
			
			Bottom_Talk_Guide[3] = new Rect(
				StaticData.Screen_W - Mathf.Ceil(StaticData.Screen_W*64/StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H*(585+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*54/TalkBox_H)
			);
			
			
			Bottom_Talk_Guide[4] = new Rect(
				Mathf.Ceil(10*StaticData.Change_iPhone6_ReCal_W), Mathf.Ceil(StaticData.Screen_H*(537+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*48/TalkBox_H)
			);
			
			Bottom_Talk_Guide[5] = new Rect(
				StaticData.Screen_W - Mathf.Ceil(StaticData.Screen_W*64/StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H*(537+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*54/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*48/TalkBox_H)
			);
			
			Bottom_Talk_Guide[6] = new Rect(
				Mathf.Ceil(64*StaticData.Change_iPhone6_ReCal_W), Mathf.Ceil(StaticData.Screen_H*(483+TalkBox_Bottom_Position)/TalkBox_H), (StaticData.Screen_W - Mathf.Ceil(128*StaticData.Change_iPhone6_ReCal_W)),Mathf.Ceil(StaticData.Screen_H*(54)/TalkBox_H)			
			);
			
			Bottom_Talk_Guide[7] = new Rect(
				Mathf.Ceil(64*StaticData.Change_iPhone6_ReCal_W), Mathf.Ceil(StaticData.Screen_H*(585+TalkBox_Bottom_Position)/TalkBox_H), (StaticData.Screen_W - Mathf.Ceil(128*StaticData.Change_iPhone6_ReCal_W)),Mathf.Ceil(StaticData.Screen_H*(54)/TalkBox_H)			
			);
			
			
			Bottom_Talk_Guide[8] = new Rect(
				(0), Mathf.Ceil(StaticData.Screen_H*(468+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*(52)/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*52/TalkBox_H)
			);		
			
			
			Bottom_Talk_Guide[9] = new Rect(
				StaticData.Screen_W, Mathf.Ceil(StaticData.Screen_H*(468+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*(-52)/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*52/TalkBox_H)
			);
			
			Bottom_Talk_Guide[10] = new Rect(
				(0), Mathf.Ceil(StaticData.Screen_H*(654+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*(52)/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*(-52)/TalkBox_H)
			);
			
			
			Bottom_Talk_Guide[11] = new Rect(
				StaticData.Screen_W, Mathf.Ceil(StaticData.Screen_H*(654+TalkBox_Bottom_Position)/TalkBox_H),Mathf.Ceil(StaticData.Screen_W*(-52)/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*(-52)/TalkBox_H)
			);
			
		
		
		
	
			Small_TalkFace_Bottom = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-430)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(499+TalkBox_Bottom_Position)/TalkBox_H), Mathf.Ceil(124*StaticData.Change_iPhone6_ReCal_W),Mathf.Ceil(StaticData.Screen_H*124/TalkBox_H)
			);
			
			/*iPhone5*/
			

			
			TalkBoxRect[9] = new Rect(
				(0), StaticData.Screen_H - Mathf.Ceil(StaticData.Screen_H*294/TalkBox_H),Mathf.Ceil(294*StaticData.Change_iPhone6_ReCal_W),Mathf.Ceil(StaticData.Screen_H*294/TalkBox_H)
			);
			
			// Here the bottom-left square and its mirrored copy are 294 units. The copy starts at
			// x 294 (scaled) with a negative width.
			TalkBoxRect[33] = new Rect(
				Mathf.Ceil(294*StaticData.Change_iPhone6_ReCal_W), StaticData.Screen_H - Mathf.Ceil(StaticData.Screen_H*294/TalkBox_H),Mathf.Ceil(-294*StaticData.Change_iPhone6_ReCal_W),Mathf.Ceil(StaticData.Screen_H*294/TalkBox_H)
			);

			


			
			TalkBoxRect[10] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f- -376)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(512+TalkBox_Bottom_Position)/TalkBox_H), Mathf.Ceil(100*StaticData.Change_iPhone6_ReCal_W),Mathf.Ceil(StaticData.Screen_H*100/TalkBox_H)
			);		
			
			
			// Offsets are 213 and 211 from centre, so [12] sits 2 right and 2 down from [11].
			TalkBoxRect[11] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-213)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(489+TalkBox_Bottom_Position)/TalkBox_H), Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-312-(StaticData.M_Plus+(StaticData.M_Plus/4)))/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*143/TalkBox_H)
			);
			
			TalkBoxRect[12] = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-211)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(491+TalkBox_Bottom_Position)/TalkBox_H), Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-312-(StaticData.M_Plus+(StaticData.M_Plus/4)))/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*143/TalkBox_H)
			);	
			
		}
		
		// Written for every Screen_Cal: a box starting at centre-456 and design y 502, 126 tall.
		// Its width is ScreenX less 174 and 1.25×M_Plus, scaled by Screen_W/ScreenX. [14] repeats
		// it 2 units right and down.
		TalkBoxRect[13] = new Rect(
			Mathf.Ceil((StaticData.Screen_W*0.5f-456)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(502+TalkBox_Bottom_Position)/TalkBox_H), Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-174-(StaticData.M_Plus+(StaticData.M_Plus/4)))/StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H*126/TalkBox_H)
		);
		
		TalkBoxRect[14] = new Rect(
			Mathf.Ceil((StaticData.Screen_W*0.5f-454)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil(StaticData.Screen_H*(504+TalkBox_Bottom_Position)/TalkBox_H), Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-174-(StaticData.M_Plus+(StaticData.M_Plus/4)))/StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H*126/TalkBox_H)
		);
		
		// Second chain with the same three cases, for the rects whose y follows the screen centre
		// rather than the design height.
		if(StaticData.Screen_Cal == 1.5f) {
		
			// A pair 2 apart vertically (centre-18 and centre-16) and 2 apart horizontally. Their
			// 156 height matches band [22].
			TalkBoxRect[26] = new Rect(
			Mathf.Ceil((StaticData.Screen_W*0.5f-238)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil((StaticData.Screen_H*0.5f-18)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-316-(StaticData.M_Plus+(StaticData.M_Plus/4)))/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*156/TalkBox_H)
			);
		
			TalkBoxRect[27] = new Rect(
			Mathf.Ceil((StaticData.Screen_W*0.5f-236)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil((StaticData.Screen_H*0.5f-16)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-316-(StaticData.M_Plus+(StaticData.M_Plus/4)))/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*156/TalkBox_H)
			);
			
			// Left square tied to the screen centre. For Screen_H 640 and scale 1, its y of
			// centre-94 plus its 228 height ends at centre+134, the line [32]. [34] covers the
			// same area with a negative width from x 228.
			TalkBoxRect[30] = new Rect(
			(0), Mathf.Ceil((StaticData.Screen_H*0.5f-94)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*228/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*228/TalkBox_H)
			);
			
			TalkBoxRect[34] = new Rect(
			Mathf.Ceil(StaticData.Screen_W*228/StaticData.ScreenX), Mathf.Ceil((StaticData.Screen_H*0.5f-94)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*-228/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*228/TalkBox_H)
			);	
			
			// 128-unit square at centre-3, the same y as [25], which is the matching right-aligned
			// square.
			Small_TalkFace_Middle = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-425)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil((StaticData.Screen_H*0.5f-3)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*128/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*128/TalkBox_H)
			);
		
		}else if(StaticData.Screen_Cal >= 1.775f) {/*1.775f - iPhone 6 Plus*/
		
			TalkBoxRect[26] = new Rect(
			Mathf.Ceil((StaticData.Screen_W*0.5f-260)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil((StaticData.Screen_H*0.5f-18)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-316-(StaticData.M_Plus+(StaticData.M_Plus/4)))/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*156/TalkBox_H)
			);
		
			TalkBoxRect[27] = new Rect(
			Mathf.Ceil((StaticData.Screen_W*0.5f-258)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil((StaticData.Screen_H*0.5f-16)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-316-(StaticData.M_Plus+(StaticData.M_Plus/4)))/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*156/TalkBox_H)
			);
			
			// 300-unit version; centre-166 plus 300 again ends at centre+134 when the heights
			// scale 1 to 1.
			TalkBoxRect[30] = new Rect(
			(0), Mathf.Ceil((StaticData.Screen_H*0.5f-166)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*300/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*300/TalkBox_H)
			);
			
			TalkBoxRect[34] = new Rect(
			Mathf.Ceil(StaticData.Screen_W*300/StaticData.ScreenX), Mathf.Ceil((StaticData.Screen_H*0.5f-166)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*-300/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*300/TalkBox_H)
			);		
			
			Small_TalkFace_Middle = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-457)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil((StaticData.Screen_H*0.5f-3)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*128/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*128/TalkBox_H)
			);			
		
		
		}else{
		
			// Both x offsets are 211 here, so only y differs between [26] and [27].
			TalkBoxRect[26] = new Rect(
			Mathf.Ceil((StaticData.Screen_W*0.5f-211)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil((StaticData.Screen_H*0.5f-18)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-316-(StaticData.M_Plus+(StaticData.M_Plus/4)))/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*156/TalkBox_H)
			);
		
			TalkBoxRect[27] = new Rect(
			Mathf.Ceil((StaticData.Screen_W*0.5f-211)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil((StaticData.Screen_H*0.5f-16)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-316-(StaticData.M_Plus+(StaticData.M_Plus/4)))/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*156/TalkBox_H)
			);
			
			// 294-unit square starting at centre-157; [34] mirrors it with a negative width.
			TalkBoxRect[30] = new Rect(
			(0), Mathf.Ceil((StaticData.Screen_H*0.5f-157)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*294/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*294/TalkBox_H)
			);
			
			TalkBoxRect[34] = new Rect(
			Mathf.Ceil(StaticData.Screen_W*294/StaticData.ScreenX), Mathf.Ceil((StaticData.Screen_H*0.5f-157)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*-294/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*294/TalkBox_H)
			);
			
			Small_TalkFace_Middle = new Rect(
				Mathf.Ceil((StaticData.Screen_W*0.5f-430)*StaticData.Change_iPhone6_ReCal_W)-StaticData.M_BPX, Mathf.Ceil((StaticData.Screen_H*0.5f-3)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*128/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*128/TalkBox_H)
			);
			
		}
		
		
		// Same x and size as [5], but with y tied to the screen centre (centre-3), like
		// Small_TalkFace_Middle.
		TalkBoxRect[25] = new Rect(
			Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-(128+(StaticData.M_Plus/4)))/StaticData.ScreenX), Mathf.Ceil((StaticData.Screen_H*0.5f-3)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*128/StaticData.ScreenX),Mathf.Ceil(StaticData.Screen_H*128/TalkBox_H)
		);			
		
		
		// Left-anchored at 24 units plus half of M_Plus, using the band's y and 156 height. [29]
		// is this rect shifted 2 right and 2 down. Its width matches [13]: ScreenX less 174 and
		// 1.25×M_Plus.
		TalkBoxRect[28] = new Rect(
			Mathf.Ceil(StaticData.Screen_W*(24+StaticData.M_Plus/2)/StaticData.ScreenX), Mathf.Ceil((StaticData.Screen_H*0.5f-18)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-174-(StaticData.M_Plus+(StaticData.M_Plus/4)))/StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H*156/TalkBox_H)
		);
		
		TalkBoxRect[29] = new Rect(
			Mathf.Ceil(StaticData.Screen_W*(26+StaticData.M_Plus/2)/StaticData.ScreenX), Mathf.Ceil((StaticData.Screen_H*0.5f-16)*StaticData.Change_iPhone6_ReCal_H)-StaticData.M_BPY, Mathf.Ceil(StaticData.Screen_W*(StaticData.ScreenX-174-(StaticData.M_Plus+(StaticData.M_Plus/4)))/StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H*156/TalkBox_H)
		);	
		
	}

	/// <summary>
	/// Empty; all the work happens in Start.
	/// </summary>
	public void Main () {
	}

}
