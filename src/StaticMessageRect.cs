/*
 * Builds screen rectangles for message boxes, frames, buttons and help panels from positions laid
 * out on a 960 by 640 design frame, and publishes them in public static Rect fields and arrays for
 * other code to read. Start calls Center_RectCal once per rectangle. That method writes its result
 * into four instance int fields, and the next line copies them into a new Rect, so each copy must
 * follow its own call before the next call overwrites them. Center_RectCal keeps each point's
 * offset from the design centre (480, 320) around the real screen centre, scales position and size
 * by factors from StaticData, then subtracts a per-call offset. Worked numbers below assume unit
 * scale: a 960 by 640 screen, factors of 1 and zero offsets, where design values pass through
 * unchanged. The statics hold zero Rects until Start runs, and every instance of this component
 * shares and rewrites the same values.
 */
using UnityEngine;

[System.Serializable]
public class StaticMessageRect : MonoBehaviour {
		/// <summary>
		/// Three 150 by 136 rects on one row at design y 457, spaced 250 apart. Start fills them
		/// from right to left, so index 0 has the largest x (825 at unit scale) and index 2 the
		/// smallest (325).
		/// </summary>
		[System.NonSerialized]
		public static Rect[] MessageBox3Button=new Rect[3];
		/// <summary>
		/// Yes and No form a pair at design y 457, both 150 by 136, with Yes placed 360 units to
		/// the right of No (614 against 254 at unit scale).
		/// </summary>
		[System.NonSerialized]
		public static Rect MessageBox2Button_Yes;
		[System.NonSerialized]
		public static Rect MessageBox2Button_No;

		/// <summary>
		/// Thirty-eight rects, filled out of index order in Start. Indices 0 to 8 are the corners,
		/// edges and centre of one frame that spans x 110 to 850 and y 102 to 530 at unit scale.
		/// The other indices are separate boxes, squares and rows placed over that area.
		/// </summary>
		[System.NonSerialized]
		public static Rect[] MessageBoxRect=new Rect[38];
		/// <summary>
		/// Nineteen rects, mixing wide areas (682 by 216 at index 0) with squares of 116 to 150
		/// units. Several of the squares are placed so that they nest around the same spot.
		/// </summary>
		[System.NonSerialized]
		public static Rect[] MessageBoxStringRect=new Rect[19];

		/// <summary>
		/// Five columns whose layout is shared with BuildUpButtonButtonCover,
		/// BuildUpButtonButtonIcon and BuildUpButtonGoldBox 0 to 4. Indices 0 to 3 step 172 units
		/// to the right, and index 4 sits near the design centre x 480, between columns 1 and 2.
		/// </summary>
		[System.NonSerialized]
		public static Rect[] BuildUpButtonButton=new Rect[5];
		/// <summary>
		/// Each cover is 140 by 254 at y 218. It starts 10 units left of the matching button (8 for
		/// index 4) and is 18 units wider than the button, so it encloses the button horizontally.
		/// </summary>
		[System.NonSerialized]
		public static Rect[] BuildUpButtonButtonCover=new Rect[5];
		/// <summary>
		/// Eleven rects. Indices 0 to 4 sit under the icon columns. Indices 5, 6 and 10 are single
		/// boxes. Indices 7, 8 and 9 tile one strip that is 120 high.
		/// </summary>
		[System.NonSerialized]
		public static Rect[] BuildUpButtonGoldBox=new Rect[11];
		/// <summary>
		/// Squares of 116 at y 218. Index 4 is centred exactly on design x 480 (422 + 116 / 2).
		/// </summary>
		[System.NonSerialized]
		public static Rect[] BuildUpButtonButtonIcon=new Rect[5];

	/// <summary>
	/// The same set of pieces as ConditonBoxRect, placed higher on the screen. Indices 3 to 7 sit
	/// 30 design units above the entry of the same index. The 0 to 2 strip moves from y 157 to 128,
	/// and its index 1 starts at x 170 instead of 178.
	/// </summary>
	[System.NonSerialized]
		public static Rect[] ConditonBoxRect_Insert=new Rect[10];
	/// <summary>
	/// Indices 0 to 2 tile a 48-high strip at y 157: a 12-wide piece, a 620-wide piece and another
	/// 12-wide piece. Indices 3 to 8 are larger boxes below the strip.
	/// </summary>
	[System.NonSerialized]
		public static Rect[] ConditonBoxRect=new Rect[10];

		/// <summary>
		/// Six rects. Indices 1, 2 and 4 share x 146 and width 698, so their left edges line up.
		/// Indices 0, 3 and 5 are squares of 128, 150 and 132 that share one centre.
		/// </summary>
		[System.NonSerialized]
		public static Rect[] User_Skill_Message=new Rect[6];
	/// <summary>
	/// A 594-wide pair at x 160. The name row is 32 high at y 272, and the string row starts at
	/// 312, 8 units below the name row's bottom edge (272 + 32 = 304), and is 136 high.
	/// </summary>
	[System.NonSerialized]
	public static Rect Skill_UI_MessageBoxName;
	[System.NonSerialized]
	public static Rect Skill_UI_MessageBoxString;

	/// <summary>
	/// A 620 by 48 title at (170, 132) at unit scale, 10 units below Stage_Title_Text.
	/// </summary>
	[System.NonSerialized]
	public static Rect BuildUp_Title_Text;
	[System.NonSerialized]
	public static Rect Stage_Title_Text;
	[System.NonSerialized]
		public static Rect Stage_Title_Text_new;
	/// <summary>
	/// The win-page set: a 620 by 40 title at (170, 74), a 128 square at (736, 448) and a 590 by
	/// 340 body at (160, 160).
	/// </summary>
	[System.NonSerialized]
		public static Rect Stage_Title_Text_WinPage;
	[System.NonSerialized]
		public static Rect Stage_Title_Text_WinPageIco;
	[System.NonSerialized]
	public static Rect Stage_WinPageString;

	
	/// <summary>
	/// Fifteen rects. Indices 0 to 5 reuse the rows of the MessageBoxRect frame (y 102, 230 and
	/// 530) but have a 572-wide middle column and a right column anchored at x 822. Indices 6 to 9
	/// form a row at y 54, indices 10 to 13 repeat that row at y 22, and index 14 is the middle
	/// piece at y 24.
	/// </summary>
	[System.NonSerialized]
		public static Rect[] Big_MessageBoxRect=new Rect[15];

		/// <summary>
		/// Corner pieces 110 units square. The left pieces are at x 88 and the right ones are
		/// anchored at x 872 with width -110. The top pieces are at y 70 and the bottom ones are
		/// anchored at y 562 with height -110.
		/// </summary>
		[System.NonSerialized]
		public static Rect[] MessageBoxRect_Mark=new Rect[8];

	/// <summary>
	/// Squares in two rows placed 128 to 130 units apart, plus, in indices 6 to 13, two columns of
	/// 28-unit squares.
	/// </summary>
	[System.NonSerialized]
	public static Rect[] StringWeakMessage=new Rect[14];

	/// <summary>
	/// Sixty-eight rects. Indices 0 to 8 are frame pieces laid out like MessageBoxRect 0 to 8 but
	/// taller, reaching design y 600. Index 17 is the only rect in this class whose offset comes
	/// from StaticData.MAP_BigSizeX/Y instead of M_BPX/M_BPY.
	/// </summary>
	[System.NonSerialized]
	public static Rect[] HelpMessageRect=new Rect[68];

		
		
		/// <summary>
		/// Scratch output of Center_RectCal: the last computed pixel x, y, width and height. Start
		/// reads them right after each call, so they hold only the most recent result.
		/// </summary>
		int MessageBox_Rect_X;
		int MessageBox_Rect_Y;
		int MessageBox_Rect_W;
		int MessageBox_Rect_H;

		
	/// <summary>
	/// Unity calls this once when the component starts, so the rects reflect StaticData's screen
	/// size, factors and offsets at that moment. Later changes to those values are not picked up
	/// unless Start runs again. The call-and-copy pairs are independent of each other; the only
	/// ordering rule is that each copy follows its own call.
	/// </summary>
	public virtual void Start (){
		// Design point (420, 193) with a 128 square. On a 1136-wide screen with factor 1 and
		// offset 0, x = 568 - (480 - 420) = 508, which keeps the point 60 units left of the
		// centre.
		Center_RectCal (420f, 193f, 128f, 128f, StaticData.M_BPX, StaticData.M_BPY);
		User_Skill_Message [0] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		//User_Skill_Message
		Center_RectCal (480f -334f ,352, 690f+8f, 40f+8f, StaticData.M_BPX, StaticData.M_BPY);
		// 480 - 334 = 146 and 690 + 8 = 698. Indices 1, 2 and 4 all use this x and width.
		User_Skill_Message [1] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		//User_Skill_Message
		Center_RectCal (480f -334f ,402f+2, 690f+8f, 120f+8f, StaticData.M_BPX, StaticData.M_BPY);
		// Starts at y 404. Index 1 covers 352 to 400, so there is a 4-unit gap between the two.
		User_Skill_Message [2] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		//User_Skill_Message
		Center_RectCal (480f -71f ,182f, 150f, 150f, StaticData.M_BPX, StaticData.M_BPY);
		User_Skill_Message [3] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		//User_Skill_Message
		Center_RectCal (480f -334f ,347f+1f, 690f+8f, 164f+8f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 4 is 172 high starting at 348, so it spans 348 to 520 and covers the same band as
		// indices 1 and 2 together.
		User_Skill_Message [4] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -62f ,191f, 132f, 132f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 0, 3 and 5 share one centre at unit scale: 420 + 64, 409 + 75 and 418 + 66 all
		// give x 484, and 193 + 64, 182 + 75 and 191 + 66 all give y 257.
		User_Skill_Message [5] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		//User_Skill_MessageBoxRect
		Center_RectCal (480f -320f ,272f, 570f+24f, 32f, StaticData.M_BPX, StaticData.M_BPY);
		Skill_UI_MessageBoxName=new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		//User_Skill_MessageBoxString
		Center_RectCal (480f -320f ,312f, 570f+24f, 128f+8f, StaticData.M_BPX, StaticData.M_BPY);
		Skill_UI_MessageBoxString=new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -112f,228f+4f, 100f, 112f, StaticData.M_BPX, StaticData.M_BPY);
		// A 100 by 112 box at (368, 232).
		MessageBoxRect [27] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -308f,236f, 120f, 120f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect [35] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -310f ,234f, 124f, 124f, StaticData.M_BPX, StaticData.M_BPY);
		// Concentric with MessageBoxRect[35]: 172 + 60 and 170 + 62 both give x 232, and 236 + 60
		// and 234 + 62 both give y 296. This square is 4 units larger.
		MessageBoxStringRect [18] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -300f ,236f, 104f+8f, 104f+8, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 0 and 2 are the same 112-unit square at x 180, 130 units apart vertically (y 236
		// and 366).
		StringWeakMessage [0] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -300f ,236f+130, 104f+8f, 104f+8, StaticData.M_BPX, StaticData.M_BPY);
		StringWeakMessage [2] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		Center_RectCal (480f -308f ,236f, 120f, 120f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 1 uses exactly the inputs of MessageBoxRect[35], so the two rects are equal.
		StringWeakMessage [1] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -308f ,236f+130, 120f, 120f, StaticData.M_BPX, StaticData.M_BPY);
		StringWeakMessage [3] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -310f ,234f, 124f-8f, 124f-8f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 4 and 5 are 116 squares (124 - 8) at x 170, placed 128 units apart (y 234 and
		// 362) rather than the 130 used for indices 0 to 3.
		StringWeakMessage [4] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -310f ,234f+128, 124f-8f, 124f-8f, StaticData.M_BPX, StaticData.M_BPY);
		StringWeakMessage [5] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		Center_RectCal (480f -138f,304f, 28f, 28f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 6 to 9 form a column at x 342, with y at 304, 344, 384 and 424. Each step is 40,
		// which leaves 12 units between the 28-unit squares.
		StringWeakMessage [6] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -138f,344f, 28f, 28f, StaticData.M_BPX, StaticData.M_BPY);
		StringWeakMessage [7] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -138f,384f, 28f, 28f, StaticData.M_BPX, StaticData.M_BPY);
		StringWeakMessage [8] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -138f,424f, 28f, 28f, StaticData.M_BPX, StaticData.M_BPY);
		StringWeakMessage [9] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -103f,304f, 28f, 28f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 10 to 13 repeat the same four rows at x 377, 35 units to the right, so the
		// columns are 7 units apart (342 + 28 = 370).
		StringWeakMessage [10] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -103f,344f, 28f, 28f, StaticData.M_BPX, StaticData.M_BPY);
		StringWeakMessage [11] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -103f,384f, 28f, 28f, StaticData.M_BPX, StaticData.M_BPY);
		StringWeakMessage [12] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -103f,424f, 28f, 28f, StaticData.M_BPX, StaticData.M_BPY);
		StringWeakMessage [13] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		//ConditonBoxRect W=12 H=48
		Center_RectCal (480f -314f ,157f, 12f, 48f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 0 covers x 166 to 178. Index 1 starts at 480 - 302 = 178 and runs 620 units to
		// 798, continuing the strip with no gap.
		ConditonBoxRect [0] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -302f ,157f, 620f, 48f, StaticData.M_BPX, StaticData.M_BPY);
		ConditonBoxRect [1] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		
		
		
		//ConditonBoxRect W=12 H=48
		Center_RectCal (480f+318f ,157f, 12f, 48f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 2 starts at 480 + 318 = 798, where index 1 ends, so the strip closes at 810.
		ConditonBoxRect [2] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		
		Center_RectCal (480f -160,224f, 486f-6f, 250f+4f, StaticData.M_BPX, StaticData.M_BPY);
		// 486 - 6 = 480 wide and 250 + 4 = 254 high, placed at (320, 224) below the strip.
		ConditonBoxRect [3] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -306f,234f, 116f, 116f, StaticData.M_BPX, StaticData.M_BPY);
		ConditonBoxRect [4] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -318f ,224, 140f, 250, StaticData.M_BPX, StaticData.M_BPY);
		// Index 4 lies inside index 5: x 174 to 290 falls within 162 to 302, and y 234 to 350
		// falls within 224 to 474.
		ConditonBoxRect [5] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		Center_RectCal (480f -144,228, 200f, 48f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 6 is 200 by 48 at (336, 228). It ends at 276, 14 units above index 7, which starts
		// at 290 in the same column.
		ConditonBoxRect [6] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -144f ,290, 458f, 180f, StaticData.M_BPX, StaticData.M_BPY);
		ConditonBoxRect [7] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -144f ,290, 458f, 180f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 8 repeats index 7's inputs, so both hold the same rect.
		ConditonBoxRect [8] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		//ConditonBoxRect W=12 H=48
		Center_RectCal (480f -314f ,128, 12f, 48f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 0 stays at x 166 but moves to y 128, 29 units above the ConditonBoxRect strip.
		ConditonBoxRect_Insert [0] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -310f ,128, 620f, 48f, StaticData.M_BPX, StaticData.M_BPY);
		// 480 - 310 = 170, so index 1 spans 170 to 790. It overlaps index 0 (166 to 178) and ends
		// 8 units before index 2 begins at 798.
		ConditonBoxRect_Insert [1] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		//ConditonBoxRect W=12 H=48
		Center_RectCal (480f+318f ,128, 12f, 48f, StaticData.M_BPX, StaticData.M_BPY);
		ConditonBoxRect_Insert [2] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		Center_RectCal (480f -160,194f, 486f-6f, 250f+4f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 3 to 7 take the ConditonBoxRect inputs of the same index with y lowered by 30:
		// 224 to 194, 234 to 204, 228 to 198 and 290 to 260.
		ConditonBoxRect_Insert [3] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -306f,204, 116f, 116f, StaticData.M_BPX, StaticData.M_BPY);
		ConditonBoxRect_Insert [4] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -318f ,194f, 140f, 250f, StaticData.M_BPX, StaticData.M_BPY);
		ConditonBoxRect_Insert [5] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		Center_RectCal (480f -144,198, 200f, 48f, StaticData.M_BPX, StaticData.M_BPY);
		ConditonBoxRect_Insert [6] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -144f ,260, 458f, 180f, StaticData.M_BPX, StaticData.M_BPY);
		ConditonBoxRect_Insert [7] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -310f, 132, 620f, 48f, StaticData.M_BPX, StaticData.M_BPY);
		// BuildUp_Title_Text is a 620 by 48 title at (170, 132).
		BuildUp_Title_Text=new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -316 ,218, 116f, 116f, StaticData.M_BPX, StaticData.M_BPY);
		BuildUpButtonButtonIcon [0] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -144 ,218, 116f, 116f, StaticData.M_BPX, StaticData.M_BPY);
		// The icon columns step by 172: x 164, 336, 508 and 680.
		BuildUpButtonButtonIcon [1] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +28,218, 116f, 116f, StaticData.M_BPX, StaticData.M_BPY);
		BuildUpButtonButtonIcon [2] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +200,218, 116f, 116f, StaticData.M_BPX, StaticData.M_BPY);
		BuildUpButtonButtonIcon [3] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -58,218, 116f, 116f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 4 is added after the four columns. At x 422 it sits between columns 1 and 2.
		BuildUpButtonButtonIcon [4] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -318 ,218, 122f, 116f, StaticData.M_BPX, StaticData.M_BPY);
		// Buttons are 122 wide, 6 more than the icons, and start 2 units left of the matching icon
		// (162 against 164). Their centres, 223 and 222, land within a unit of each other.
		BuildUpButtonButton [0] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -146 ,218, 122f, 116f, StaticData.M_BPX, StaticData.M_BPY);
		BuildUpButtonButton [1] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +26,218, 122f, 116f, StaticData.M_BPX, StaticData.M_BPY);
		BuildUpButtonButton [2] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +198,218, 122f, 116f, StaticData.M_BPX, StaticData.M_BPY);
		BuildUpButtonButton [3] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -62,218, 122f, 116f, StaticData.M_BPX, StaticData.M_BPY);
		BuildUpButtonButton [4] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -328,218, 140f, 250f+4, StaticData.M_BPX, StaticData.M_BPY);
		// Covers start at x 152, 324, 496 and 668, and 410 for index 4. Covers 0 to 3 keep the
		// same 172-unit step as the buttons.
		BuildUpButtonButtonCover [0] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -156,218, 140f, 250f+4, StaticData.M_BPX, StaticData.M_BPY);
		BuildUpButtonButtonCover [1] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +16,218, 140f, 250f+4, StaticData.M_BPX, StaticData.M_BPY);
		BuildUpButtonButtonCover [2] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +188,218, 140f, 250f+4, StaticData.M_BPX, StaticData.M_BPY);
		BuildUpButtonButtonCover [3] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -70,218, 140f, 250f+4, StaticData.M_BPX, StaticData.M_BPY);
		BuildUpButtonButtonCover [4] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -316 ,382f-8f, 116f, 40f+8f, StaticData.M_BPX, StaticData.M_BPY);
		// Gold boxes 0 to 4 reuse the icon x values at y 382 - 8 = 374 and are 116 by 48. The
		// icons end at 218 + 116 = 334, so these boxes sit 40 units below them.
		BuildUpButtonGoldBox [0] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -144 ,382f-8f, 116f, 40f+8f, StaticData.M_BPX, StaticData.M_BPY);
		BuildUpButtonGoldBox [1] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +28,382f-8f, 116f, 40f+8f, StaticData.M_BPX, StaticData.M_BPY);
		BuildUpButtonGoldBox [2] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +200,382f-8f, 116f, 40f+8f, StaticData.M_BPX, StaticData.M_BPY);
		BuildUpButtonGoldBox [3] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -58,382f-8f, 116f, 40f+8f, StaticData.M_BPX, StaticData.M_BPY);
		BuildUpButtonGoldBox [4] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -306 ,380f, 116f, 40f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 5 is a single 116 by 40 box at (174, 380).
		BuildUpButtonGoldBox [5] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		Center_RectCal (480f -280 ,258f, 136f, 92f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 6 is 136 by 92 at (200, 258).
		BuildUpButtonGoldBox [6] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		Center_RectCal (480f -318,376f, 60f, 120f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 7, 8 and 9 tile one strip at y 376: 162 to 222, then 222 to 738 (480 - 258 plus
		// 516), then 738 to 798.
		BuildUpButtonGoldBox [7] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		Center_RectCal (480f -258,376f, 516f, 120f, StaticData.M_BPX, StaticData.M_BPY);
		BuildUpButtonGoldBox [8] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f +258,376f, 60f, 120f, StaticData.M_BPX, StaticData.M_BPY);
		BuildUpButtonGoldBox [9] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -108,258, 340f, 120f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 10 is 340 by 120 at (372, 258), on the same y as index 6.
		BuildUpButtonGoldBox [10] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -370 ,102, 128, 128, StaticData.M_BPX, StaticData.M_BPY);
		// Index 0 is the top-left corner of the frame, a 128 square at (110, 102).
		MessageBoxRect [0] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -370 ,530, 128, -128, StaticData.M_BPX, StaticData.M_BPY);
		// The negative height anchors index 1 at y 530, so the Rect's yMax is 402 and it covers
		// 402 to 530. Scaling keeps the sign, but Mathf.Ceil rounds a negative value toward zero:
		// at factor 1.1 this gives -140, while +128 gives 141.
		MessageBoxRect [1] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f +370,102, -128, 128, StaticData.M_BPX, StaticData.M_BPY);
		// The right corners anchor at x 850 with width -128, so they span 722 to 850.
		MessageBoxRect [2] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +370,530, -128, -128, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect [3] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -242 ,102, 484f, 128, StaticData.M_BPX, StaticData.M_BPY);
		// The top and bottom edges run from 238 to 238 + 484 = 722, between the corner columns 110
		// to 238 and 722 to 850.
		MessageBoxRect [4] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -242 ,530, 484f, -128, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect [5] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -370 ,230, 128, 172, StaticData.M_BPX, StaticData.M_BPY);
		// The middle row is 172 high, from y 230 to 402. It meets the top row's bottom (102 + 128)
		// and the bottom row's top (530 - 128).
		MessageBoxRect [6] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +370,230, -128, 172, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect [7] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -242 ,230, 484f, 172, StaticData.M_BPX, StaticData.M_BPY);
		// Index 8 fills the middle, x 238 to 722 and y 230 to 402, completing a 740 by 428 frame
		// at unit scale.
		MessageBoxRect [8] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -392f ,70, 110f, 110f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 0 is a 110 square at (88, 70), 22 units left of and 32 units above
		// MessageBoxRect[0].
		MessageBoxRect_Mark [0] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -392f ,530+32, 110f, -110f, StaticData.M_BPX, StaticData.M_BPY);
		// Anchored at y 530 + 32 = 562 with height -110, so it covers 452 to 562.
		MessageBoxRect_Mark [1] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f +392 ,70, -110f, 110f, StaticData.M_BPX, StaticData.M_BPY);
		// x = 480 + 392 = 872 with width -110 gives a span of 762 to 872.
		MessageBoxRect_Mark [2] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f +392 ,530+32, -110f, -110f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect_Mark [3] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f +478 ,70, -110f, 110f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 4 and 5 use x 958 with width -110, spanning 848 to 958. Index 5 anchors at y
		// 530, where indices 1 and 3 anchor at 562.
		MessageBoxRect_Mark [4] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +478 ,530,  -110f, -110f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect_Mark [5] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		//MessageBoxRect [ 0 ]
		Center_RectCal (480 -242.0f ,102, 572f, 128, StaticData.M_BPX, StaticData.M_BPY);
		// x = 480 - 242 = 238, the same as MessageBoxRect[4], but 572 wide instead of 484, so it
		// reaches x 810.
		Big_MessageBoxRect [0] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		//MessageBoxRect [ 1 ]
		Center_RectCal (480 -242.0f ,230, 572f, 172, StaticData.M_BPX, StaticData.M_BPY);
		Big_MessageBoxRect [1] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		//MessageBoxRect [ 2 ]
		Center_RectCal (480 -242.0f ,530, 572f, -128, StaticData.M_BPX, StaticData.M_BPY);
		Big_MessageBoxRect [2] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		//MessageBoxRect [ 3 ]
		Center_RectCal (480f +342 ,102, -128, 128, StaticData.M_BPX, StaticData.M_BPY);
		// The right column anchors at x 822 with width -128, spanning 694 to 822, which is 28
		// units left of MessageBoxRect's 850.
		Big_MessageBoxRect [3] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f +342 ,230-2, -128, 172, StaticData.M_BPX, StaticData.M_BPY);
		// Index 4 anchors at y 228, 2 units above the other middle pieces at 230.
		Big_MessageBoxRect [4] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f +342 ,530, -128, -128, StaticData.M_BPX, StaticData.M_BPY);
		Big_MessageBoxRect [5] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		//MessageBoxRect_Mark_B
		Center_RectCal (480f -350f ,54f, 96f, 96f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 6 is a 96 square at (130, 54).
		Big_MessageBoxRect [6] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -242.0f-12 ,54f, 508f+24f, 96f, StaticData.M_BPX, StaticData.M_BPY);
		// 480 - 242 - 12 = 226 and 508 + 24 = 532 wide, so this piece starts where index 6 ends
		// (130 + 96) and reaches x 758.
		Big_MessageBoxRect [7] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f +350f ,54f, 96f, 96f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 8 is a 96 square at x 830, reaching 926.
		Big_MessageBoxRect [8] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		Center_RectCal (480 -64.0f ,54f, 128f, 96f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 9 is 128 wide at x 416, which centres it on design x 480.
		Big_MessageBoxRect [9] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -350f ,22f, 96f, 96f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 10 to 13 repeat indices 6 to 9 with y 22 instead of 54, 32 units higher.
		Big_MessageBoxRect [10] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -242.0f-12 ,22f, 508f+24f, 96f, StaticData.M_BPX, StaticData.M_BPY);
		Big_MessageBoxRect [11] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f +350f ,22f, 96f, 96f, StaticData.M_BPX, StaticData.M_BPY);
		Big_MessageBoxRect [12] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		Center_RectCal (480 -64.0f ,22f, 128f, 96f, StaticData.M_BPX, StaticData.M_BPY);
		Big_MessageBoxRect [13] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -242.0f-12 ,24f, 508f+24f, 96f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 14 is the 532-wide middle piece again, at y 24.
		Big_MessageBoxRect [14] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		Center_RectCal (480f -242.0f-12 ,56f, 508f+24f, 96f, StaticData.M_BPX, StaticData.M_BPY);
		
		// Uses the same 532 by 96 middle piece at y 56, 2 units below index 7.
		Stage_Title_Text_new=new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		
		Center_RectCal (480f -238f ,454f, 208, 18, StaticData.M_BPX, StaticData.M_BPY);
		// Three 208 by 18 rects on y 454, at x 242, 374 and 582. Index 10 overlaps index 11 by 76
		// units (242 + 208 = 450), while index 11 ends at 582, exactly where index 12 begins.
		MessageBoxRect [10] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -106.0f ,454f, 208, 18, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect [11] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +102.0f ,454f, 208, 18, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect [12] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
	
		Center_RectCal (480f -240f,202f+2, 132f, 132f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 14 is a 132 square at (240, 204). Index 15 starts at the same x with y 186 and is
		// 64 high, so it overlaps the top 46 units of index 14.
		MessageBoxRect [14] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		 
		Center_RectCal (480f -240f ,182f+4f, 440f, 64f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect [15] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -218f ,174f, 440f, 64f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 33 is index 15 moved 22 units right and 12 units up, to (262, 174).
		MessageBoxRect [33] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +240 ,308, 128, 128, StaticData.M_BPX, StaticData.M_BPY);
		// Index 16 is a 128 square at (720, 308).
		MessageBoxRect [16] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		Center_RectCal (480f -271f,146f, 728f, 416f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 17 is the largest rect in this array: 728 by 416 at (209, 146), reaching 937 and
		// 562.
		MessageBoxRect [17] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -140f ,282f, 122f, 122f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect [30] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		Center_RectCal (480f -150f,277f, 142f, 132f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 30 lies inside index 31: x 340 to 462 falls within 330 to 472, and y 282 to 404
		// falls within 277 to 409. Index 32 repeats index 31 124 units to the right.
		MessageBoxRect [31] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -26f,277f, 142f, 132f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect [32] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -271f,130f, 728f, 76f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 18 and 19 share index 17's x 209 and width 728. Index 18 covers y 130 to 206,
		// and index 19 begins at 206, so they stack with no gap.
		MessageBoxRect [18] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -271f,206f, 728f, 62f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect [19] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -180f,280, 96f, 84f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 20, 21 and 22 share y 280 and height 84, at x 300, 318 and 284. Index 22 is 176
		// wide, so it covers both 96-wide boxes.
		MessageBoxRect [20] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -162f,280f, 96f, 84f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect [21] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -196f,280f, 176f, 84f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect [22] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -180f,395f+1f, 360f, 50f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 23 is 360 by 50 at (300, 396). It starts 32 units below the 84-high boxes above it
		// (280 + 84 = 364).
		MessageBoxRect [23] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f +170,260f, 128f, 128f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect [24] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480 +186.0f ,386, 128f, 128f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 9 is set late in the sequence: a 128 square at (666, 386), 16 right of and 126
		// below index 24 at (650, 260).
		MessageBoxRect [9] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		
		
		Center_RectCal (480f -142f,298f, 98f, 236f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 25 is a tall 98 by 236 box at (338, 298). Index 28 is a 128 square at (592, 436).
		MessageBoxRect [25] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f +112,436f, 128, 128, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect [28] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -350f ,204f, 692f-10f, 216f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 0 is 692 - 10 = 682 by 216 at (130, 204).
		MessageBoxStringRect [0] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -272f ,270f, 628f-10f, 104f+4f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxStringRect [1] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -272f ,374f, 628f-10f, 104f+4f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 1 and 2 are 618 by 108 at x 208, at y 270 and 374. Index 1 ends at 378, so the
		// two overlap by 4 units.
		MessageBoxStringRect [2] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -316,270f, 36f, 36f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxStringRect [3] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -316,374f, 37, 37, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 3 and 4 are small squares at x 164 on the same rows as indices 1 and 2. They end
		// at 200 and 201, before those rows start at 208.
		MessageBoxStringRect [4] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +64,194f-8f, 128f-8f, 128f-4f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxStringRect [5] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +62,192f-8f, 132f, 132f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxStringRect [6] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +58,188f-4f, 140f, 140f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 5, 6 and 17 are squares of 120 by 124, 132 and 140, whose top-left corners lie
		// within 6 units of each other around (540, 184).
		MessageBoxStringRect [17] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -350f ,262f-54, 692f-10f, 164f+8f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 7 keeps index 0's x 130 and width 682, at y 262 - 54 = 208 and 172 high.
		MessageBoxStringRect [7] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -331f ,268f+4f, 128f-4f, 128f-4f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxStringRect [8] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -342f ,256f, 150f, 150f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxStringRect [9] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -343f,265f-4f, 132f, 132f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxStringRect [10] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -333f,256f, 150f, 150f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 8 to 11 are squares of 124 to 150 with top-left corners near (140, 260). Index
		// 14, set below, repeats index 9's inputs exactly.
		MessageBoxStringRect [11] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -180f ,180f, 508f+4f, 290f-10f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 12 is 512 by 280 at (300, 180).
		MessageBoxStringRect [12] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -68,188f-2f, 136f-8f, 136f-8f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxStringRect [13] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -342f,256f, 150f, 150f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxStringRect [14] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -254f ,266, 500f+4f, 40, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 15 and 16 share x 226 and width 504. Index 15 covers y 266 to 306, and index 16
		// starts 24 units lower at 330 and is 64 high.
		MessageBoxStringRect [15] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -254f ,330, 500f+4f, 64, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxStringRect [16] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -226,457f, 150f, 136, StaticData.M_BPX, StaticData.M_BPY);
		// No is at 480 - 226 = 254 and Yes at 480 - 226 + 360 = 614. At unit scale both bottoms
		// reach 457 + 136 = 593.
		MessageBox2Button_No =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -226+360,457f, 150f, 136, StaticData.M_BPX, StaticData.M_BPY);
		MessageBox2Button_Yes =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		Center_RectCal (480f -155 ,457f, 150f, 136, StaticData.M_BPX, StaticData.M_BPY);
		// Each button ends 100 units before the next one starts: 325 + 150 = 475 against 575.
		MessageBox3Button [2] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -155+250 ,457f, 150f, 136, StaticData.M_BPX, StaticData.M_BPY);
		MessageBox3Button [1] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -155+250+250 ,457f, 150f, 136, StaticData.M_BPX, StaticData.M_BPY);
		MessageBox3Button [0] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		
		
		Center_RectCal (480f -310 ,122f, 620f, 48f, StaticData.M_BPX, StaticData.M_BPY);
		// Stage_Title_Text is 620 by 48 at (170, 122).
		Stage_Title_Text=new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		
		Center_RectCal (480f -310 ,74f, 620f, 48f-8f, StaticData.M_BPX, StaticData.M_BPY);
		// The win-page title sits at y 74, 48 units above Stage_Title_Text, and is 8 units
		// shorter.
		Stage_Title_Text_WinPage=new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +256,448f, 128f, 128f, StaticData.M_BPX, StaticData.M_BPY);
		Stage_Title_Text_WinPageIco=new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -320 ,160, 590f, 340f, StaticData.M_BPX, StaticData.M_BPY);
		Stage_WinPageString=new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -272f ,164, 388f, 42f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 13, 29 and 34 share x 208 and a 388 by 42 size, at y 164, 212 and 260. The
		// 48-unit step leaves 6 units between rows.
		MessageBoxRect [13] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -272f ,212, 388f, 42f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect [29] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -272f ,260, 388f, 42f, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect [34] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -296,160f, 68f, 58f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 36 and 37 share y 160 and height 58: 68 wide at x 184, and 124 wide at x 592.
		MessageBoxRect [36] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		Center_RectCal (480f +112,160f, 124f, 58, StaticData.M_BPX, StaticData.M_BPY);
		MessageBoxRect [37] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -370,62f, 128f, 128f, StaticData.M_BPX, StaticData.M_BPY);
		// The top-left corner of the help frame is a 128 square at (110, 62), 40 units above
		// MessageBoxRect[0].
		HelpMessageRect [0] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -370,600f, 128f, -128, StaticData.M_BPX, StaticData.M_BPY);
		// The bottom pieces anchor at y 600 with height -128, so they cover 472 to 600.
		HelpMessageRect [1] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +370 ,62, -128, 128, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [2] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +370,600, -128, -128, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [3] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -242 ,62, 572, 128, StaticData.M_BPX, StaticData.M_BPY);
		// The top and bottom edges are 572 wide from x 238, so at unit scale they reach 810.
		HelpMessageRect [4] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -242 ,600, 572, -128, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [5] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -370,190, 128, 282, StaticData.M_BPX, StaticData.M_BPY);
		// The middle row starts at y 190 and is 282 high, ending at 472, so the rows stack as 62
		// to 190, 190 to 472 and 472 to 600.
		HelpMessageRect [6] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +370,190, -128, 282, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [7] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -242 ,190, 572, 282, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [8] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +342 ,364 + 0, 98, 236, StaticData.M_BPX, StaticData.M_BPY);
		// Index 9 is a 98 by 236 box at (822, 364). Index 10 is a 128 square at (790, 456).
		HelpMessageRect [9] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +310,452+4f, 128f, 128f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [10] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -310 ,64f, 620f, 48f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 11 is a 620 by 48 title at (170, 64). Several pairs that follow put a 64 square at
		// x 158 and a 620 by 64 row at x 226 on the same y, leaving 4 units between them.
		HelpMessageRect [11] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -322 ,362f, 64f, 64f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [12] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -254 ,362, 620f, 64, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [13] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -322 ,288f, 64f, 64f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [24] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -254 ,168, 612f, 300, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 23 and 50 are the same 612 by 300 box at x 226, at y 168 and 270. Indices 24 and
		// 49 are lone 64 squares at y 288 and 420.
		HelpMessageRect [23] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -322 ,138, 64f, 64f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [25] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -254 ,138, 620f, 64f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [26] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f +352,266f-8f, -192f, 168f+4f, StaticData.M_BPX, StaticData.M_BPY);
		// The negative width anchors index 27 at x 832, so it spans 640 to 832. Index 43 uses the
		// same form anchored at 848 and y 138.
		HelpMessageRect [27] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +76f ,288, 138, 138, StaticData.M_BPX, StaticData.M_BPY);
		// Index 28 is a 138 square at (556, 288).
		HelpMessageRect [28] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -322 ,482f, 64f, 64f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [29] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -254 ,482, 620f, 64f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [30] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -336,256f, 678f, 324f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 31 is 678 by 324 at (144, 256). Indices 32 and 33 share the top-left corner (148,
		// 124) and the width 320, and index 33 is only 50 high.
		HelpMessageRect [31] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -332,124, 328-8f, 270+4f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [32] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -332,124, 328-8f, 46f+4, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [33] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -260,348, 184f-8f, 46f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [34] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -333,123f, 678f, 272f+4, StaticData.M_BPX, StaticData.M_BPY);
		// Index 35 is 678 by 276 at (147, 123), the same width as index 31. Index 48 is a 64
		// square at (615, 132).
		HelpMessageRect [35] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +135,132f, 64f, 64f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [48] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		Center_RectCal (480f -10 ,144f, 322f+4f, 284f+4f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 36 is 326 by 288 at (470, 144).
		HelpMessageRect [36] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -304,418, 60f, 158f+4f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [37] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -244,418, 536, 158, StaticData.M_BPX, StaticData.M_BPY);
		// Index 37 spans x 176 to 236, and index 38 begins at 236, both at y 418. Index 46 is
		// index 38 moved 40 units right.
		HelpMessageRect [38] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -272,465, 64, 64, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [47] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -204f ,418, 536, 158, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [46] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		
		
		Center_RectCal (480f +332,418, 20, 158+4, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [39] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -339,374+8f, 674, 164+8, StaticData.M_BPX, StaticData.M_BPY);
		// Index 39 is a 20-wide bar at x 812. Index 40 is 674 by 172 at (141, 382).
		HelpMessageRect [40] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -220,160, 138, 138, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [41] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -76,160f, 138, 138, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 41 and 42 are 138 squares at y 160, at x 260 and 404. Index 20, set below,
		// repeats index 42's inputs exactly.
		HelpMessageRect [42] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +368,138f+ 0, -192f, 168f - 0, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [43] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -322 ,468f, 64f, 64f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [44] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -254 ,468, 620f, 64f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [45] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		
		
		Center_RectCal (480f -330,138f, 192f, 168, StaticData.M_BPX, StaticData.M_BPY);
		// Index 14 is 192 by 168 at (150, 138), and index 15 is 394 by 180 at (314, 138).
		HelpMessageRect [14] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -166,138f, 394, 180, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [15] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +136f,138f, -192, 168, StaticData.M_BPX, StaticData.M_BPY);
		// Index 19 is anchored at x 616 with width -192, so it spans 424 to 616.
		HelpMessageRect [19] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -76,160f, 138, 138, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [20] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +206 ,138, 192f, 168f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 18 is 192 by 168 at (686, 138). Index 16 is 138 by 160 at (440, 149).
		HelpMessageRect [18] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -40,149f, 138f, 160f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [16] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -304,138, 608f, 174f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [21] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -278,200f, 126f, 102f-2f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 21 is 608 by 174 at (176, 138). Index 22 is 126 by 100 at (202, 200).
		HelpMessageRect [22] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -8,150f, 232f, 38f, StaticData.MAP_BigSizeX, StaticData.MAP_BigSizeY);
		// Index 17 is the only call in this class that subtracts StaticData.MAP_BigSizeX/Y, so its
		// pixel position differs from the others whenever those values differ from M_BPX/M_BPY.
		HelpMessageRect [17] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -322 ,418f+2f, 64f, 64f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [49] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -254 ,270, 612f, 300f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [50] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -353 ,192, 230f, 104f-2f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 51, 52 and 53 are 230 by 102 boxes at x 127, 366 and 608 on y 192. This leaves
		// gaps of 9 and 12 units between them.
		HelpMessageRect [51] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -114 ,192, 230f, 104f-2f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [52] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +128 ,192, 230f, 104f-2f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [53] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -353 ,310, 230f, 32f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 54, 55 and 56 reuse those three x values at y 310, 16 units below the boxes (192
		// + 102 = 294), and are 32 high.
		HelpMessageRect [54] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -114 ,310, 230f, 32f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [55] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f +128 ,310f, 230f, 32f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [56] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -275 ,132, 510f, 326f-2f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 57 is 510 by 324 at (205, 132).
		HelpMessageRect [57] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -275 ,470f-14f, 416f+4f, 140f-6f, StaticData.M_BPX, StaticData.M_BPY);
		// Index 58 is 420 by 134 at (205, 456). Index 59 is 388 by 184 at (405, 401).
		HelpMessageRect [58] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -75,411f-10f, 380f+8f, 176f+8f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [59] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -270 ,454f, 28f, 28f, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 60 to 63 form a column of 28 squares at x 210, on y 454, 488, 522 and 556. Each
		// step is 34, leaving 6 units between squares.
		HelpMessageRect [60] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -270 ,488, 28f, 28f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [61] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -270 ,522, 28f, 28f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [62] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -270 ,556f, 28f, 28f, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [63] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -35,454, 28, 28, StaticData.M_BPX, StaticData.M_BPY);
		// Indices 64 to 67 form a second column at x 445. The last one is at 558, 2 units lower
		// than index 63.
		HelpMessageRect [64] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -35,488, 28, 28, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [65] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -35,522, 28, 28, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [66] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);
		Center_RectCal (480f -35 ,556f+2f, 28, 28, StaticData.M_BPX, StaticData.M_BPY);
		HelpMessageRect [67] =new Rect(MessageBox_Rect_X,MessageBox_Rect_Y,MessageBox_Rect_W,MessageBox_Rect_H);

	}
		
	/// <summary>
	/// Converts a design-frame rect to screen pixels and writes the result to the four
	/// MessageBox_Rect fields instead of returning it. Sizes are only scaled. Positions are first
	/// re-centred on the real screen, truncated to int, scaled with Mathf.Ceil, and finally shifted
	/// by the two int offsets.
	/// </summary>
	public virtual void Center_RectCal (float Center_RectCal_X, float Center_RectCal_Y, float Center_RectCal_W, float Center_RectCal_H, int BigSize_Position_X, int BigSize_Position_Y)
	{
		// Sizes are scaled independently of position. For example, 128 at factor 1.5 becomes 192,
		// and 116 at factor 1.1 becomes ceil(127.6) = 128. Negative sizes keep their sign and
		// round toward zero.
		MessageBox_Rect_W = (int)Mathf.Ceil (Center_RectCal_W * StaticData.Change_iPhone6_ReCal_W);
		MessageBox_Rect_H = (int)Mathf.Ceil (Center_RectCal_H * StaticData.Change_iPhone6_ReCal_H);
		
		
		// The (int) cast truncates toward zero, so any fraction from halving the screen size is
		// dropped before scaling. For example, 1135 * 0.5 = 567.5, and 567.5 - 370 = 197.5 becomes
		// 197.
		MessageBox_Rect_X = (int)(StaticData.Screen_W * 0.5f - (480f - Center_RectCal_X));
		MessageBox_Rect_Y = (int)(StaticData.Screen_H * 0.5f - (320f - Center_RectCal_Y));
		
		// Scaling is applied after centring, so the screen-centre term is multiplied too. On a
		// 960-wide screen at factor 1.5, design x 110 becomes ceil(165) = 165.
		MessageBox_Rect_X = (int)Mathf.Ceil (MessageBox_Rect_X * StaticData.Change_iPhone6_ReCal_W);
		
		MessageBox_Rect_Y = (int)Mathf.Ceil (MessageBox_Rect_Y * StaticData.Change_iPhone6_ReCal_H);
		
		
		// The offsets are subtracted last, in unscaled screen units. An x of 165 with an offset of
		// 20 leaves 145.
		MessageBox_Rect_X -= BigSize_Position_X;
		MessageBox_Rect_Y -= BigSize_Position_Y;
	}
	
	
		public virtual void Main(){}
}
