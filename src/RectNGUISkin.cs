/*
 * Turns layout coordinates given in a reference space into screen-pixel IMGUI rectangles and
 * publishes them through static fields. Start picks a profile from StaticData.FullImageSize, then
 * RectCreat scales each X by Screen_W/ScreenX and each Y by Screen_H/Rect_NG_H, rounding up. The
 * static helpers FaceNameBackGround and Center_RectCal read the same StaticData factors and the
 * statics GameButton_Line_0 and Rect_NG_H, so they need Start to have run first.
 */
using System;
using UnityEngine;

[Serializable]
public class RectNGUISkin : MonoBehaviour
{
	/// <summary>
	/// Indices 0 to 4 hold the upper row of skill slots and 5 to 9 the lower row; both rows share
	/// one column layout.
	/// </summary>
	[NonSerialized]
	public static Rect[] Skill_UI_Guide = new Rect[10];

	[NonSerialized]
	public static Rect[] Skill_UI_GuideLight = new Rect[10];

	[NonSerialized]
	public static Rect[] Skill_UI_MPGuide = new Rect[10];

	[NonSerialized]
	public static Rect[] Skill_UI_WeaponGuide = new Rect[10];

	[NonSerialized]
	public static Rect[] Skill_UI_MPGuide_Lock = new Rect[10];

	[NonSerialized]
	public static Rect[] Skill_UI_ShadowRect = new Rect[10];

	[NonSerialized]
	public static Rect[] Skill_UI_TextBack = new Rect[10];

	/// <summary>
	/// Seven rects tiling the screen around a side band: 0 to 2 leave a band open on the right, 3
	/// to 5 mirror that on the left, and 6 is the strip between the two bands.
	/// </summary>
	[NonSerialized]
	public static Rect[] LangChangeFullRect = new Rect[7];

	/// <summary>
	/// Loop counter kept as a field and reused by all three loops in RectCreat, each of which
	/// resets it to 0.
	/// </summary>
	private int Rect_i;

	[NonSerialized]
	public static Rect FullScreenRect;

	[NonSerialized]
	public static Rect ImageFullScreenRect;

	[NonSerialized]
	public static int GameButton_Line_0;

	private int GameButton_Line_1;

	private int GameButton_Line_2;

	private int GameButton_Line_3;

	private int SystemBack_Line;

	/// <summary>
	/// Reference height: 768 for the iPad profile, 640 otherwise. Every Y value is divided by it,
	/// so it must be set before any rect is built.
	/// </summary>
	[NonSerialized]
	public static float Rect_NG_H;

	private int Skill_Line_0;

	private int Skill_Line_1;

	private int Skill_Line_2;

	[NonSerialized]
	public static int Skill_Line_3;

	private int Skill_Line_4;

	/// <summary>
	/// Extra downward shift, in reference units, of the attack-type guide and icon: 0 for iPad, 10
	/// otherwise.
	/// </summary>
	private int i_phone_AG;

	[NonSerialized]
	public static Rect[] Skill_UI_Guide_AttackType_Guide = new Rect[10];

	[NonSerialized]
	public static Rect[] Skill_UI_Guide_AttackType_Icon = new Rect[10];

	[NonSerialized]
	public static int FaceNameBackGround_H2;

	[NonSerialized]
	public static int FaceNameBackGround_H;

	[NonSerialized]
	public static int FaceNameBackGround_W;

	[NonSerialized]
	public static Rect FaceNameBackGround_Rect;

	private int Rect_P;

	/// <summary>
	/// Results of Center_RectCal; each call overwrites all four, so read them right after the call.
	/// </summary>
	[NonSerialized]
	public static int RectNGRUIect_X;

	[NonSerialized]
	public static int RectNGRUIect_Y;

	[NonSerialized]
	public static int RectNGRUIect_W;

	[NonSerialized]
	public static int RectNGRUIect_H;

	public virtual void Start()
	{
		// The iPad profile uses a 768 reference height plus per-row offsets; any other value
		// zeroes every offset and uses 640.
		if (StaticData.FullImageSize == "iPad")
		{
			i_phone_AG = 0;
			GameButton_Line_0 = 19;
			GameButton_Line_1 = 50;
			GameButton_Line_2 = 77;
			GameButton_Line_3 = 106;
			SystemBack_Line = 64;
			Rect_NG_H = 768f;
			Skill_Line_0 = 30;
			Skill_Line_1 = 52;
			Skill_Line_2 = 68;
			Skill_Line_3 = 96;
			Skill_Line_4 = 36;
		}
		else
		{
			i_phone_AG = 10;
			GameButton_Line_0 = 0;
			GameButton_Line_1 = 0;
			GameButton_Line_2 = 0;
			GameButton_Line_3 = 0;
			SystemBack_Line = 0;
			Rect_NG_H = 640f;
			Skill_Line_0 = 0;
			Skill_Line_1 = 0;
			Skill_Line_2 = 0;
			Skill_Line_3 = 0;
			Skill_Line_4 = 0;
		}
		// RectCreat reads the offsets, i_phone_AG and Rect_NG_H set above, so it must come after
		// them.
		RectCreat();
		FullScreenRect = new Rect(0f, 0f, StaticData.Screen_W, StaticData.Screen_H);
	}

	public virtual void Awake()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Draws a translucent name plate beside a face. Its width is the measured name width plus 20
	/// scaled units, with a floor of 236 scaled units. A name taller than one line of "A" makes the
	/// plate 15 units taller and moves it 15 units up. "Left" anchors it at reference X 154. Any
	/// other value anchors it at ScreenX - 154 with a negative width, so the plate extends
	/// leftward.
	/// </summary>
	public static void FaceNameBackGround(string FaceLeftRight, string NameLengthInsert)
	{
		FaceNameBackGround_W = (int)GUI.skin.label.CalcSize(new GUIContent(NameLengthInsert)).x;
		FaceNameBackGround_W = (int)(FaceNameBackGround_W + Mathf.Ceil(20f * StaticData.Change_iPhone6_ReCal_W));
		if (FaceNameBackGround_W < Mathf.Ceil(236f * StaticData.Change_iPhone6_ReCal_W))
		{
			FaceNameBackGround_W = (int)Mathf.Ceil(236f * StaticData.Change_iPhone6_ReCal_W);
		}
		FaceNameBackGround_H2 = (int)GUI.skin.label.CalcSize(new GUIContent("A")).y;
		FaceNameBackGround_H = (int)GUI.skin.label.CalcSize(new GUIContent(NameLengthInsert)).y;
		if (FaceNameBackGround_H > FaceNameBackGround_H2)
		{
			FaceNameBackGround_H = 15;
		}
		else
		{
			FaceNameBackGround_H = 0;
		}
		if (FaceLeftRight == "Left")
		{
			FaceNameBackGround_Rect = new Rect(Mathf.Floor(StaticData.Screen_W * 154f / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (16 + GameButton_Line_0 - FaceNameBackGround_H) / Rect_NG_H), FaceNameBackGround_W, Mathf.Ceil((38 + FaceNameBackGround_H) * StaticData.Change_iPhone6_ReCal_H));
		}
		else
		{
			FaceNameBackGround_Rect = new Rect(Mathf.Ceil(StaticData.Screen_W * (StaticData.ScreenX - 154f) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (16 + GameButton_Line_0 - FaceNameBackGround_H) / Rect_NG_H), FaceNameBackGround_W * -1, Mathf.Ceil((38 + FaceNameBackGround_H) * StaticData.Change_iPhone6_ReCal_H));
		}
		// Only the texture load and draw are limited to Repaint events; the rect and size fields
		// above are recomputed on every OnGUI event.
		if (EventType.Repaint == Event.current.type)
		{
			Color color = GUI.color;
			// Alpha is set to 0.7 for the plate and then forced to 1, not restored, so any lower
			// alpha the caller had is lost.
			color.a = 0.7f;
			GUI.color = color;
			GUI.DrawTexture(FaceNameBackGround_Rect, (Texture)Resources.Load("Illust/Illust_11", typeof(Texture2D)));
			color = GUI.color;
			color.a = 1f;
			GUI.color = color;
		}
	}

	/// <summary>
	/// Fills every static rect array. Column i of a row starts at reference X 35 + i * skillStep +
	/// skillOffset. The rows differ only in base Y: 110 + Skill_Line_1 for the upper row and 302 +
	/// Skill_Line_2 for the lower. Example with the iPad profile, M_Plus 0 and a 768-high screen:
	/// slot 7 is column 2 of the lower row, so its guide Y is Ceil(768 * 370 / 768) = 370 and its
	/// reference X is 35 + 370 = 405.
	/// </summary>
	public virtual void RectCreat()
	{
		// splitX is the left edge of a 144-unit band at the right; the menu part of that band
		// spans reference Y 66 to 194, plus GameButton_Line_0.
		float splitX = Mathf.Ceil(StaticData.Screen_W * (StaticData.ScreenX - 144f) / StaticData.ScreenX);
		float menuTopY = Mathf.Ceil(StaticData.Screen_H * (66 + GameButton_Line_0) / Rect_NG_H);
		float menuBottomY = Mathf.Ceil(StaticData.Screen_H * (66 + GameButton_Line_0 + 128) / Rect_NG_H);
		LangChangeFullRect[0] = new Rect(0f, 0f, splitX, StaticData.Screen_H);
		LangChangeFullRect[1] = new Rect(splitX, menuBottomY, StaticData.Screen_W - splitX, StaticData.Screen_H - menuBottomY);
		LangChangeFullRect[2] = new Rect(splitX, 0f, StaticData.Screen_W - splitX, menuTopY);
		LangChangeFullRect[3] = new Rect(StaticData.Screen_W - splitX, 0f, splitX, StaticData.Screen_H);
		LangChangeFullRect[4] = new Rect(0f, menuBottomY, StaticData.Screen_W - splitX, StaticData.Screen_H - menuBottomY);
		LangChangeFullRect[5] = new Rect(0f, 0f, StaticData.Screen_W - splitX, menuTopY);
		LangChangeFullRect[6] = new Rect(StaticData.Screen_W - splitX, 0f, StaticData.Screen_W - (StaticData.Screen_W - splitX) * 2, StaticData.Screen_H);

		// A larger M_Plus both widens the step between columns and shifts the first column right.
		var skillStep = 185 + StaticData.M_Plus / 3;
		var skillOffset = StaticData.M_Plus / 3;
		float guideW = Mathf.Ceil(StaticData.Screen_W * 150f / StaticData.ScreenX);
		float guideH = Mathf.Ceil(StaticData.Screen_H * 150f / Rect_NG_H);
		float typeGuideW = Mathf.Ceil(StaticData.Screen_W * 50f / StaticData.ScreenX);
		float typeGuideH = Mathf.Ceil(StaticData.Screen_H * 50f / Rect_NG_H);
		float typeIconW = Mathf.Ceil(StaticData.Screen_W * 46f / StaticData.ScreenX);
		float typeIconH = Mathf.Ceil(StaticData.Screen_H * 46f / Rect_NG_H);
		float lightW = Mathf.Ceil(StaticData.Screen_W * 170f / StaticData.ScreenX);
		float lightH = Mathf.Ceil(StaticData.Screen_H * 170f / Rect_NG_H);
		float mpW = Mathf.Ceil(StaticData.Screen_W * 52f / StaticData.ScreenX);
		float mpH = Mathf.Ceil(StaticData.Screen_H * 42f / Rect_NG_H);
		float weaponW = Mathf.Ceil(StaticData.Screen_W * 42f / StaticData.ScreenX);
		float weaponH = Mathf.Ceil(StaticData.Screen_H * 42f / Rect_NG_H);
		float lockW = Mathf.Ceil(StaticData.Screen_W * 54f / StaticData.ScreenX);
		float lockH = Mathf.Ceil(StaticData.Screen_H * 44f / Rect_NG_H);
		float backW = Mathf.Ceil(StaticData.Screen_W * 128f / StaticData.ScreenX);
		float backH = Mathf.Ceil(StaticData.Screen_H * 64f / Rect_NG_H);

		for (Rect_i = 0; Rect_i < 10; Rect_i++)
		{
			if (Rect_i < 5)
			{
				var column = Rect_i * skillStep;
				Skill_UI_Guide[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (35 + column + skillOffset) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (110 + Skill_Line_1) / Rect_NG_H), guideW, guideH);
				// The guide frame sits 17 units up and left of the slot corner and the icon 15, so
				// the 46-unit icon is inset 2 units inside the 50-unit frame; i_phone_AG then
				// lowers both.
				Skill_UI_Guide_AttackType_Guide[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (35 + column + skillOffset - 17) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (110 + Skill_Line_1 - 17 + i_phone_AG) / Rect_NG_H), typeGuideW, typeGuideH);
				Skill_UI_Guide_AttackType_Icon[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (35 + column + skillOffset - 15) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (110 + Skill_Line_1 - 15 + i_phone_AG) / Rect_NG_H), typeIconW, typeIconH);
				// Starts 10 units up and left of the guide and is 20 units larger, leaving a
				// 10-unit border around the 150-unit guide.
				Skill_UI_GuideLight[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (25 + column + skillOffset) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (100 + Skill_Line_1) / Rect_NG_H), lightW, lightH);
				Skill_UI_MPGuide[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (153 + column + skillOffset) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (228 + Skill_Line_1) / Rect_NG_H), mpW, mpH);
				Skill_UI_WeaponGuide[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (108 + column + skillOffset) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (228 + Skill_Line_1) / Rect_NG_H), weaponW, weaponH);
				Skill_UI_MPGuide_Lock[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (127 + column + skillOffset) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (212 + Skill_Line_1) / Rect_NG_H), lockW, lockH);
			}
			else
			{
				var column = (Rect_i - 5) * skillStep;
				Skill_UI_Guide[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (35 + column + skillOffset) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (302 + Skill_Line_2) / Rect_NG_H), guideW, guideH);
				Skill_UI_Guide_AttackType_Guide[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (35 + column + skillOffset - 17) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (302 + Skill_Line_2 - 17 + i_phone_AG) / Rect_NG_H), typeGuideW, typeGuideH);
				Skill_UI_Guide_AttackType_Icon[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (35 + column + skillOffset - 15) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (302 + Skill_Line_2 - 15 + i_phone_AG) / Rect_NG_H), typeIconW, typeIconH);
				Skill_UI_GuideLight[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (25 + column + skillOffset) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (292 + Skill_Line_2) / Rect_NG_H), lightW, lightH);
				Skill_UI_MPGuide[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (153 + column + skillOffset) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (420 + Skill_Line_2) / Rect_NG_H), mpW, mpH);
				Skill_UI_WeaponGuide[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (108 + column + skillOffset) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (420 + Skill_Line_2) / Rect_NG_H), weaponW, weaponH);
				Skill_UI_MPGuide_Lock[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (127 + column + skillOffset) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (404 + Skill_Line_2) / Rect_NG_H), lockW, lockH);
			}
		}
		// Shadows use the text-back size but sit 2 units right and 2 units down from the text
		// backs (48 vs 46, 187 vs 185).
		for (Rect_i = 0; Rect_i < 10; Rect_i++)
		{
			if (Rect_i < 5)
			{
				Skill_UI_ShadowRect[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (48 + Rect_i * skillStep + skillOffset) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (187 + Skill_Line_1) / Rect_NG_H), backW, backH);
			}
			else
			{
				Skill_UI_ShadowRect[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (48 + (Rect_i - 5) * skillStep + skillOffset) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (379 + Skill_Line_2) / Rect_NG_H), backW, backH);
			}
		}
		for (Rect_i = 0; Rect_i < 10; Rect_i++)
		{
			if (Rect_i < 5)
			{
				Skill_UI_TextBack[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (46 + Rect_i * skillStep + skillOffset) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (185 + Skill_Line_1) / Rect_NG_H), backW, backH);
			}
			else
			{
				Skill_UI_TextBack[Rect_i] = new Rect(Mathf.Ceil(StaticData.Screen_W * (46 + (Rect_i - 5) * skillStep + skillOffset) / StaticData.ScreenX), Mathf.Ceil(StaticData.Screen_H * (377 + Skill_Line_2) / Rect_NG_H), backW, backH);
			}
		}
		// The height reduces to Screen_H since 640/640 is 1; X starts at M_Plus reference units
		// and the width spans 960 of them.
		ImageFullScreenRect = new Rect(StaticData.Screen_W * (0 + StaticData.M_Plus) / StaticData.ScreenX, 0f, StaticData.Screen_W * 960f / StaticData.ScreenX, StaticData.Screen_H * 640f / 640f);
	}

	/// <summary>
	/// Places a rect given in a 960 by 640 centre-relative frame. X is Screen_W/2 minus (480 - X),
	/// scaled by Change_iPhone6_ReCal_W and rounded up, then reduced by BigSize_Position_X; Y works
	/// the same way around 320. Example with a 960-wide screen and a factor of 1: X 100 gives 480 -
	/// 380 = 100, and a BigSize_Position_X of 20 leaves 80.
	/// </summary>
	public static void Center_RectCal(float Center_RectCal_X, float Center_RectCal_Y, float Center_RectCal_W, float Center_RectCal_H, int BigSize_Position_X, int BigSize_Position_Y)
	{
		RectNGRUIect_W = (int)Mathf.Ceil(Center_RectCal_W * StaticData.Change_iPhone6_ReCal_W);
		RectNGRUIect_H = (int)Mathf.Ceil(Center_RectCal_H * StaticData.Change_iPhone6_ReCal_H);
		// The int cast truncates before the later Ceil, so a half pixel from an odd screen width
		// is dropped.
		RectNGRUIect_X = (int)(StaticData.Screen_W * 0.5f - (480 - Center_RectCal_X));
		RectNGRUIect_Y = (int)(StaticData.Screen_H * 0.5f - (320 - Center_RectCal_Y));
		RectNGRUIect_X = (int)Mathf.Ceil(RectNGRUIect_X * StaticData.Change_iPhone6_ReCal_W);
		RectNGRUIect_Y = (int)Mathf.Ceil(RectNGRUIect_Y * StaticData.Change_iPhone6_ReCal_H);
		RectNGRUIect_X -= BigSize_Position_X;
		RectNGRUIect_Y -= BigSize_Position_Y;
	}
}
