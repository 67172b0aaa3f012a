/*
 * Fills an item detail panel every frame from the static fields of one of two sources, Item_View
 * or Item_View_2, picked by the static Detail_Source string. Update sets the cover and icon
 * sprites by cover kind. It then walks parallel row tables for defense types, sub stats and buffs,
 * showing or hiding the matching UI objects and loading sprites by resource path. ChageTextColor
 * writes a shared RGB triple into three fields that later color assignments read, so it must run
 * before each such color is built. Draw_Detail_Type parses an underscore-joined type string into
 * the weapon group's icons and labels, and Close_Detail_View destroys the panel object held in
 * StaticData.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class Item_View_Detail : MonoBehaviour
{
	/// <summary>
	/// Parent whose children are addressed by index in Draw_Detail_Type: child 1 is the type icon
	/// image, children 4 and 5 are images, and children 6 and 7 are text labels. The group is
	/// hidden whenever the source has no type string.
	/// </summary>
	public GameObject Wapon_Group;

	/// <summary>
	/// Background image whose sprite Update replaces according to the source's cover kind.
	/// </summary>
	public Image Cover;

	/// <summary>
	/// Icon slots for sub stat rows. The Update loop runs over this length and indexes Sub_Text and
	/// the source's Detail_Sub rows with the same position, so both must be at least this long.
	/// </summary>
	public GameObject[] Sub_Icon;

	public GameObject[] Sub_Text;

	/// <summary>
	/// Sets the defense-type loop count. Detail_Strong_Weak, Detail_Strong_Weak_Contents and the
	/// source's Detail_Armor_DefenseType rows are indexed by the same position, so each needs at
	/// least as many entries.
	/// </summary>
	public GameObject[] Armor_DefenseType;

	/// <summary>
	/// Container shown only when at least one defense-type row is not marked "false". Start hides
	/// it.
	/// </summary>
	public GameObject StrongWeak_UI;

	public GameObject[] Detail_Strong_Weak;

	public GameObject[] Detail_Strong_Weak_Contents;

	/// <summary>
	/// Extra strong/weak marker for non-armor rows. Each visible row sets its active state, so the
	/// last visible row in the table decides whether it shows.
	/// </summary>
	public GameObject Weapon_More_Strong_Weak;

	/// <summary>
	/// Shown only for the "Item" cover from the first source when Item_View.QuickItem is true. The
	/// second source always hides it.
	/// </summary>
	public Image QuickItemMark;

	/// <summary>
	/// Per-frame flag. It is cleared before the defense-type loop and set by any visible row.
	/// </summary>
	private bool StrongWeak_UI_On;

	private string[] Defense_Type_Dummy;

	/// <summary>
	/// Loop index shared by every loop in Start and Update. Each loop resets it to 0 first; a loop
	/// without that reset would start where the previous one ended.
	/// </summary>
	private int Dtail_i;

	/// <summary>
	/// Parts of the last type string that Draw_Detail_Type split on underscores.
	/// </summary>
	private string[] TypeDataDummy;

	/// <summary>
	/// Picks the data source: exactly "1" reads Item_View, and any other value, including null,
	/// reads Item_View_2. It is static, so every instance of this panel shares it.
	/// </summary>
	[NonSerialized]
	public static string Detail_Source;

	/// <summary>
	/// Red, green and blue components last written by ChageTextColor. An unrecognized color name
	/// leaves the previous values in place.
	/// </summary>
	private float TextColor_0;

	private float TextColor_1;

	private float TextColor_2;

	/// <summary>
	/// Buff row templates: children 1, 2 and 5 are images, and children 3, 4, 6 and 7 are texts.
	/// Detail_M_Buff and Detail_Item_Buff are indexed in step with it and must be at least as long.
	/// </summary>
	public GameObject[] Detail_Buff;

	/// <summary>
	/// Buff mirrors used for non-"Item" covers. Each copies its row's child 1 sprite.
	/// </summary>
	public GameObject[] Detail_M_Buff;

	/// <summary>
	/// Buff mirrors used for the "Item" cover. They are tinted red when the source's sprite path
	/// carries "_xRed".
	/// </summary>
	public GameObject[] Detail_Item_Buff;

	public Text Detail_Type;

	public Image Detail_Icon;

	/// <summary>
	/// Level badge. For items its sprite is cleared and it is tinted black.
	/// </summary>
	public Image Detail_Level;

	public Image Detail_Item_Icon;

	public Text Detail_Name;

	public Text Detail_Contents;

	public virtual void Awake()
	{
	}

	/// <summary>
	/// Hides the strong/weak UI and scales the maximum best-fit text sizes by StaticData.Screen_H
	/// over StaticData.Text_Size_Scrren. The base size is 25 for the name and description and 22
	/// for sub stat, strong/weak and buff texts. With a ratio of 1.5, 25 becomes (int)37.5 = 37 and
	/// 22 becomes 33, because the int cast truncates.
	/// </summary>
	public virtual void Start()
	{
		StrongWeak_UI.SetActive(false);
		Weapon_More_Strong_Weak.SetActive(false);
		Detail_Name.resizeTextMaxSize = (int)(25f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Detail_Contents.resizeTextMaxSize = (int)(25f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Dtail_i = 0;
		for (; Dtail_i < Sub_Text.Length; Dtail_i++)
		{
			Sub_Text[Dtail_i].GetComponent<Text>().resizeTextMaxSize = (int)(22f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		}
		Dtail_i = 0;
		for (; Dtail_i < Detail_Strong_Weak_Contents.Length; Dtail_i++)
		{
			Detail_Strong_Weak_Contents[Dtail_i].GetComponent<Text>().resizeTextMaxSize = (int)(22f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		}
		Dtail_i = 0;
		while (Dtail_i < Detail_Buff.Length)
		{
			// Only buff children 3, 4, 6 and 7 are texts, so only they get the size cap. The
			// post-increment on the last of the four lines advances Dtail_i after all four
			// children of the current row are set.
			Detail_Buff[Dtail_i].transform.GetChild(4).GetComponent<Text>().resizeTextMaxSize = (int)(22f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().resizeTextMaxSize = (int)(22f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			Detail_Buff[Dtail_i].transform.GetChild(7).GetComponent<Text>().resizeTextMaxSize = (int)(22f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			Detail_Buff[Dtail_i++].transform.GetChild(3).GetComponent<Text>().resizeTextMaxSize = (int)(22f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		}
	}

	/// <summary>
	/// Rebuilds the whole panel every frame, so changes to the source's static fields appear on the
	/// next frame, and sprites are reloaded through Resources.Load each time. The first branch
	/// reads Item_View and returns. The rest of the method repeats the same build for Item_View_2,
	/// with differences noted at each step.
	/// </summary>
	public virtual void Update()
	{
		// The string compare picks the source; everything from here to the return reads only
		// Item_View.
		if (Detail_Source == "1")
		{
			string detail_Cover = Item_View.Detail_Cover;
			// Only the three cover kinds below change the cover and icons; any other value leaves
			// the sprites from an earlier frame. Equipment shows Detail_Icon with a white level
			// badge, while items show Detail_Item_Icon and blank the badge.
			switch (detail_Cover)
			{
			case "Equip_Up":
				QuickItemMark.enabled = false;
				Cover.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/ItemView_Detail_Up", typeof(Sprite));
				Detail_Icon.enabled = true;
				Detail_Item_Icon.enabled = false;
				Detail_Icon.sprite = (Sprite)Resources.Load(Item_View.Detail_Icon, typeof(Sprite));
				Detail_Level.sprite = (Sprite)Resources.Load(Item_View.Detail_Level, typeof(Sprite));
				Detail_Level.color = new Color(1f, 1f, 1f, 1f);
				break;
			case "Equip":
				QuickItemMark.enabled = false;
				Cover.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/ItemView_Detail", typeof(Sprite));
				Detail_Icon.enabled = true;
				Detail_Item_Icon.enabled = false;
				Detail_Icon.sprite = (Sprite)Resources.Load(Item_View.Detail_Icon, typeof(Sprite));
				Detail_Level.sprite = (Sprite)Resources.Load(Item_View.Detail_Level, typeof(Sprite));
				Detail_Level.color = new Color(1f, 1f, 1f, 1f);
				break;
			case "Item":
				if (Item_View.QuickItem == true)
				{
					QuickItemMark.enabled = true;
				}
				else
				{
					QuickItemMark.enabled = false;
				}
				Cover.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/ItemView_Detail_Item", typeof(Sprite));
				Detail_Icon.enabled = false;
				Detail_Item_Icon.enabled = true;
				Detail_Item_Icon.sprite = (Sprite)Resources.Load(Item_View.Detail_Icon, typeof(Sprite));
				Detail_Level.sprite = null;
				Detail_Level.color = new Color(0f, 0f, 0f, 1f);
				break;
			}
			// Each row of Detail_Armor_DefenseType holds four columns. Column 0 is a sprite path
			// or "false", column 1 a color name for ChageTextColor, column 2 the label text, and
			// column 3 a kind: "Armor" uses the armor icon slot and anything else uses the weapon
			// marker.
			StrongWeak_UI_On = false;
			Dtail_i = 0;
			for (; Dtail_i < Armor_DefenseType.Length; Dtail_i++)
			{
				// A "false" row hides the icon slot, the strong/weak icon and its label together,
				// and it does not count toward showing StrongWeak_UI.
				if (Item_View.Detail_Armor_DefenseType[Dtail_i, 0] == "false")
				{
					Armor_DefenseType[Dtail_i].SetActive(false);
					Detail_Strong_Weak[Dtail_i].SetActive(false);
					Detail_Strong_Weak_Contents[Dtail_i].SetActive(false);
					continue;
				}
				// The color must be set here, before any Image color below is built from the
				// shared TextColor fields, so the icon tint follows this row's color name.
				ChageTextColor(Item_View.Detail_Armor_DefenseType[Dtail_i, 1]);
				if (Item_View.Detail_Armor_DefenseType[Dtail_i, 3] == "Armor")
				{
					Armor_DefenseType[Dtail_i].SetActive(true);
					Armor_DefenseType[Dtail_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load(Item_View.Detail_Armor_DefenseType[Dtail_i, 0], typeof(Sprite));
					Armor_DefenseType[Dtail_i].transform.GetChild(0).GetComponent<Image>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1f);
					Weapon_More_Strong_Weak.SetActive(false);
				}
				else
				{
					Armor_DefenseType[Dtail_i].SetActive(false);
					Weapon_More_Strong_Weak.SetActive(true);
				}
				Detail_Strong_Weak[Dtail_i].SetActive(true);
				Detail_Strong_Weak_Contents[Dtail_i].SetActive(true);
				Detail_Strong_Weak[Dtail_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load(Item_View.Detail_Armor_DefenseType[Dtail_i, 0], typeof(Sprite));
				Detail_Strong_Weak[Dtail_i].transform.GetChild(0).GetComponent<Image>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1f);
				Detail_Strong_Weak_Contents[Dtail_i].GetComponent<Text>().text = Item_View.Detail_Armor_DefenseType[Dtail_i, 2];
				// For this source the weapon marker's child 0 gets alpha 0, so it is invisible
				// whatever its color. Child 1 gets the fixed WeaponMoreStrongWeak sprite.
				if (Item_View.Detail_Armor_DefenseType[Dtail_i, 3] != "Armor")
				{
					Weapon_More_Strong_Weak.transform.GetChild(0).GetComponent<Image>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 0f);
					Weapon_More_Strong_Weak.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/WeaponMoreStrongWeak", typeof(Sprite));
				}
				StrongWeak_UI_On = true;
			}
			if (StrongWeak_UI_On == true)
			{
				StrongWeak_UI.SetActive(true);
			}
			else
			{
				StrongWeak_UI.SetActive(false);
			}
			// Sub rows use column 0 as a sprite path or "false" and column 2 as text; column 1 is
			// not read here. A "false" row only disables the Image and Text components and leaves
			// the objects active.
			Dtail_i = 0;
			for (; Dtail_i < Sub_Icon.Length; Dtail_i++)
			{
				if (Item_View.Detail_Sub[Dtail_i, 0] == "false")
				{
					Sub_Icon[Dtail_i].GetComponent<Image>().enabled = false;
					Sub_Text[Dtail_i].GetComponent<Text>().enabled = false;
					continue;
				}
				Sub_Icon[Dtail_i].GetComponent<Image>().enabled = true;
				Sub_Text[Dtail_i].GetComponent<Text>().enabled = true;
				Sub_Icon[Dtail_i].GetComponent<Image>().sprite = (Sprite)Resources.Load(Item_View.Detail_Sub[Dtail_i, 0], typeof(Sprite));
				Sub_Text[Dtail_i].GetComponent<Text>().text = Item_View.Detail_Sub[Dtail_i, 2];
			}
			// Non-item covers fill Detail_M_Buff and keep Detail_Item_Buff hidden; the "Item"
			// branch below does the reverse. In both, a row whose column 0 is "false" gets the
			// empty back sprite, and its texts and child 5 image are disabled.
			if (Item_View.Detail_Cover != "Item")
			{
				Dtail_i = 0;
				while (Dtail_i < Detail_Buff.Length)
				{
					Detail_Item_Buff[Dtail_i].SetActive(false);
					if (Item_View.Detail_Buff[Dtail_i, 0] == "false")
					{
						Detail_Buff[Dtail_i].transform.GetChild(2).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/ItemView_Detail_Buff_Back", typeof(Sprite));
						Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().enabled = false;
						Detail_Buff[Dtail_i].transform.GetChild(4).GetComponent<Text>().enabled = false;
						Detail_Buff[Dtail_i].transform.GetChild(5).GetComponent<Image>().enabled = false;
						Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().enabled = false;
						Detail_Buff[Dtail_i].transform.GetChild(7).GetComponent<Text>().enabled = false;
						Detail_M_Buff[Dtail_i].SetActive(true);
						// For this source an empty buff row still shows its Detail_M_Buff slot,
						// with the Item_BG_Block sprite; the second source hides the slot instead.
						Detail_M_Buff[Dtail_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_BG_Block", typeof(Sprite));
					}
					else
					{
						Detail_Buff[Dtail_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load(Item_View.Detail_Buff[Dtail_i, 0], typeof(Sprite));
						// Detail_Buff_Cover is a separate one-dimensional array indexed by the
						// same row. It gives the frame sprite for child 2.
						Detail_Buff[Dtail_i].transform.GetChild(2).GetComponent<Image>().sprite = (Sprite)Resources.Load(Item_View.Detail_Buff_Cover[Dtail_i], typeof(Sprite));
						// A null column 3 means a plain buff, with the name in child 3 and the
						// value in child 4. Otherwise the value goes to child 7, child 5's image
						// is enabled, and child 6 gets a category label and color.
						if (Item_View.Detail_Buff[Dtail_i, 3] == null)
						{
							Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().enabled = true;
							Detail_Buff[Dtail_i].transform.GetChild(4).GetComponent<Text>().enabled = true;
							Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().text = Item_View.Detail_Buff[Dtail_i, 1];
							Detail_Buff[Dtail_i].transform.GetChild(4).GetComponent<Text>().text = Item_View.Detail_Buff[Dtail_i, 2];
							Detail_Buff[Dtail_i].transform.GetChild(5).GetComponent<Image>().enabled = false;
							Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().enabled = false;
							Detail_Buff[Dtail_i].transform.GetChild(7).GetComponent<Text>().enabled = false;
						}
						else
						{
							Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().enabled = true;
							Detail_Buff[Dtail_i].transform.GetChild(4).GetComponent<Text>().enabled = false;
							Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().text = Item_View.Detail_Buff[Dtail_i, 1];
							Detail_Buff[Dtail_i].transform.GetChild(7).GetComponent<Text>().text = Item_View.Detail_Buff[Dtail_i, 2];
							Detail_Buff[Dtail_i].transform.GetChild(5).GetComponent<Image>().enabled = true;
							// Each category picks a string table entry and also sets the shared
							// color read after the switch. An unmatched category leaves child 6's
							// earlier text and the color last set by ChageTextColor, which may
							// come from a defense-type row.
							switch (Item_View.Detail_Buff[Dtail_i, 3])
							{
							case "Buff":
								ChageTextColor("Yellow");
								Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[205];
								break;
							case "Block_Buff":
								ChageTextColor("Yellow");
								// "Block_Buff" joins entries 205 and 204 in the form "A(B)".
								Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[205] + "(" + StaticData.MessageBoxStringArray[204] + ")";
								break;
							case "BuildUp":
								ChageTextColor("Pink");
								Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[186];
								break;
							case "Destroy":
								ChageTextColor("Red");
								Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[424];
								break;
							case "ActiveBuff":
								ChageTextColor("Blue");
								Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[271];
								break;
							}
							Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1f);
						}
						Detail_M_Buff[Dtail_i].SetActive(true);
						// The mirror copies the sprite just loaded into child 1, so it needs no
						// second Resources.Load.
						Detail_M_Buff[Dtail_i].GetComponent<Image>().sprite = Detail_Buff[Dtail_i].transform.GetChild(1).GetComponent<Image>().sprite;
					}
					Dtail_i++;
				}
			}
			else
			{
				Dtail_i = 0;
				while (Dtail_i < Detail_Buff.Length)
				{
					Detail_M_Buff[Dtail_i].SetActive(false);
					if (Item_View.Detail_Buff[Dtail_i, 0] == "false")
					{
						Detail_Buff[Dtail_i].transform.GetChild(2).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/ItemView_Detail_Buff_Back", typeof(Sprite));
						Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().enabled = false;
						Detail_Buff[Dtail_i].transform.GetChild(4).GetComponent<Text>().enabled = false;
						Detail_Buff[Dtail_i].transform.GetChild(5).GetComponent<Image>().enabled = false;
						Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().enabled = false;
						Detail_Buff[Dtail_i].transform.GetChild(7).GetComponent<Text>().enabled = false;
						Detail_Item_Buff[Dtail_i].SetActive(true);
						Detail_Item_Buff[Dtail_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_BG_Block", typeof(Sprite));
					}
					else
					{
						// For items the "_xRed" marker is removed before loading, so "Buff/A_xRed"
						// and "Buff/A" load the same sprite. The marker is read again below to
						// tint the mirror.
						Detail_Buff[Dtail_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load(Item_View.Detail_Buff[Dtail_i, 0].Replace("_xRed", string.Empty), typeof(Sprite));
						Detail_Buff[Dtail_i].transform.GetChild(2).GetComponent<Image>().sprite = (Sprite)Resources.Load(Item_View.Detail_Buff_Cover[Dtail_i], typeof(Sprite));
						Detail_Item_Buff[Dtail_i].SetActive(true);
						Detail_Item_Buff[Dtail_i].GetComponent<Image>().sprite = Detail_Buff[Dtail_i].transform.GetChild(1).GetComponent<Image>().sprite;
						// Contains checks the unmodified column 0 value. Any match gives pure red
						// (1, 0, 0); otherwise the tint is white, which clears a red tint from an
						// earlier frame.
						if (Item_View.Detail_Buff[Dtail_i, 0].Contains("_xRed"))
						{
							Detail_Item_Buff[Dtail_i].GetComponent<Image>().color = new Color(1f, 0f, 0f, 1f);
						}
						else
						{
							Detail_Item_Buff[Dtail_i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						}
						// Item rows use the same plain or categorized text layout as equipment
						// rows.
						if (Item_View.Detail_Buff[Dtail_i, 3] == null)
						{
							Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().enabled = true;
							Detail_Buff[Dtail_i].transform.GetChild(4).GetComponent<Text>().enabled = true;
							Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().text = Item_View.Detail_Buff[Dtail_i, 1];
							Detail_Buff[Dtail_i].transform.GetChild(4).GetComponent<Text>().text = Item_View.Detail_Buff[Dtail_i, 2];
							Detail_Buff[Dtail_i].transform.GetChild(5).GetComponent<Image>().enabled = false;
							Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().enabled = false;
							Detail_Buff[Dtail_i].transform.GetChild(7).GetComponent<Text>().enabled = false;
						}
						else
						{
							Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().enabled = true;
							Detail_Buff[Dtail_i].transform.GetChild(4).GetComponent<Text>().enabled = false;
							Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().text = Item_View.Detail_Buff[Dtail_i, 1];
							Detail_Buff[Dtail_i].transform.GetChild(7).GetComponent<Text>().text = Item_View.Detail_Buff[Dtail_i, 2];
							Detail_Buff[Dtail_i].transform.GetChild(5).GetComponent<Image>().enabled = true;
							switch (Item_View.Detail_Buff[Dtail_i, 3])
							{
							case "Buff":
								ChageTextColor("Yellow");
								Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[205];
								break;
							case "Block_Buff":
								ChageTextColor("Yellow");
								Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[205] + "(" + StaticData.MessageBoxStringArray[204] + ")";
								break;
							case "BuildUp":
								ChageTextColor("Pink");
								Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[186];
								break;
							case "Destroy":
								ChageTextColor("Red");
								Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[424];
								break;
							case "ActiveBuff":
								ChageTextColor("Blue");
								Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[271];
								break;
							}
							Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1f);
						}
					}
					Dtail_i++;
				}
			}
			// Name and description are copied as given. A null Detail_Type hides Wapon_Group and
			// ends this frame's update; otherwise Draw_Detail_Type fills the group.
			Detail_Name.text = Item_View.Detail_Name;
			Detail_Contents.text = Item_View.Detail_Contents;
			if (Item_View.Detail_Type == null)
			{
				Wapon_Group.SetActive(false);
				return;
			}
			Wapon_Group.SetActive(true);
			Draw_Detail_Type(Item_View.Detail_Type);
			return;
		}
		// Second source: the quick item mark is never shown, and apart from that the cover switch
		// matches the first source.
		QuickItemMark.enabled = false;
		string detail_Cover2 = Item_View_2.Detail_Cover;
		switch (detail_Cover2)
		{
		case "Equip_Up":
			Cover.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/ItemView_Detail_Up", typeof(Sprite));
			Detail_Icon.enabled = true;
			Detail_Item_Icon.enabled = false;
			Detail_Icon.sprite = (Sprite)Resources.Load(Item_View_2.Detail_Icon, typeof(Sprite));
			Detail_Level.sprite = (Sprite)Resources.Load(Item_View_2.Detail_Level, typeof(Sprite));
			Detail_Level.color = new Color(1f, 1f, 1f, 1f);
			break;
		case "Equip":
			Cover.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/ItemView_Detail", typeof(Sprite));
			Detail_Icon.enabled = true;
			Detail_Item_Icon.enabled = false;
			Detail_Icon.sprite = (Sprite)Resources.Load(Item_View_2.Detail_Icon, typeof(Sprite));
			Detail_Level.sprite = (Sprite)Resources.Load(Item_View_2.Detail_Level, typeof(Sprite));
			Detail_Level.color = new Color(1f, 1f, 1f, 1f);
			break;
		case "Item":
			Cover.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/ItemView_Detail_Item", typeof(Sprite));
			Detail_Icon.enabled = false;
			Detail_Item_Icon.enabled = true;
			Detail_Item_Icon.sprite = (Sprite)Resources.Load(Item_View_2.Detail_Icon, typeof(Sprite));
			Detail_Level.sprite = null;
			Detail_Level.color = new Color(0f, 0f, 0f, 1f);
			break;
		}
		StrongWeak_UI_On = false;
		Dtail_i = 0;
		for (; Dtail_i < Armor_DefenseType.Length; Dtail_i++)
		{
			if (Item_View_2.Detail_Armor_DefenseType[Dtail_i, 0] == "false")
			{
				Armor_DefenseType[Dtail_i].SetActive(false);
				Detail_Strong_Weak[Dtail_i].SetActive(false);
				Detail_Strong_Weak_Contents[Dtail_i].SetActive(false);
				continue;
			}
			ChageTextColor(Item_View_2.Detail_Armor_DefenseType[Dtail_i, 1]);
			if (Item_View_2.Detail_Armor_DefenseType[Dtail_i, 3] == "Armor")
			{
				Armor_DefenseType[Dtail_i].SetActive(true);
				Armor_DefenseType[Dtail_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load(Item_View_2.Detail_Armor_DefenseType[Dtail_i, 0], typeof(Sprite));
				Armor_DefenseType[Dtail_i].transform.GetChild(0).GetComponent<Image>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1f);
				Weapon_More_Strong_Weak.SetActive(false);
			}
			else
			{
				Armor_DefenseType[Dtail_i].SetActive(false);
				Weapon_More_Strong_Weak.SetActive(true);
			}
			Detail_Strong_Weak[Dtail_i].SetActive(true);
			Detail_Strong_Weak_Contents[Dtail_i].SetActive(true);
			Detail_Strong_Weak[Dtail_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load(Item_View_2.Detail_Armor_DefenseType[Dtail_i, 0], typeof(Sprite));
			Detail_Strong_Weak[Dtail_i].transform.GetChild(0).GetComponent<Image>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1f);
			Detail_Strong_Weak_Contents[Dtail_i].GetComponent<Text>().text = Item_View_2.Detail_Armor_DefenseType[Dtail_i, 2];
			// Unlike the first source, the weapon marker's child 0 here is visible (alpha 1) and
			// colored by Weapon_More_Strong_Weak_Color: "1" gray, "2" blue, "3" gold. Any other
			// value keeps the color from this row's column 1, and the child 1 sprite is left
			// unchanged.
			if (Item_View_2.Detail_Armor_DefenseType[Dtail_i, 3] != "Armor")
			{
				string weapon_More_Strong_Weak_Color = Item_View_2.Weapon_More_Strong_Weak_Color;
				switch (weapon_More_Strong_Weak_Color)
				{
				case "1":
					ChageTextColor("Gray");
					break;
				case "2":
					ChageTextColor("Blue");
					break;
				case "3":
					ChageTextColor("Gold");
					break;
				}
				Weapon_More_Strong_Weak.transform.GetChild(0).GetComponent<Image>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1f);
			}
			StrongWeak_UI_On = true;
		}
		if (StrongWeak_UI_On == true)
		{
			StrongWeak_UI.SetActive(true);
		}
		else
		{
			StrongWeak_UI.SetActive(false);
		}
		Dtail_i = 0;
		for (; Dtail_i < Sub_Icon.Length; Dtail_i++)
		{
			if (Item_View_2.Detail_Sub[Dtail_i, 0] == "false")
			{
				Sub_Icon[Dtail_i].GetComponent<Image>().enabled = false;
				Sub_Text[Dtail_i].GetComponent<Text>().enabled = false;
				continue;
			}
			Sub_Icon[Dtail_i].GetComponent<Image>().enabled = true;
			Sub_Text[Dtail_i].GetComponent<Text>().enabled = true;
			Sub_Icon[Dtail_i].GetComponent<Image>().sprite = (Sprite)Resources.Load(Item_View_2.Detail_Sub[Dtail_i, 0], typeof(Sprite));
			Sub_Text[Dtail_i].GetComponent<Text>().text = Item_View_2.Detail_Sub[Dtail_i, 2];
		}
		// Same buff layout logic as the first source; only the treatment of mirror slots for empty
		// rows differs.
		if (Item_View_2.Detail_Cover != "Item")
		{
			Dtail_i = 0;
			while (Dtail_i < Detail_Buff.Length)
			{
				Detail_Item_Buff[Dtail_i].SetActive(false);
				if (Item_View_2.Detail_Buff[Dtail_i, 0] == "false")
				{
					Detail_Buff[Dtail_i].transform.GetChild(2).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/ItemView_Detail_Buff_Back", typeof(Sprite));
					Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().enabled = false;
					Detail_Buff[Dtail_i].transform.GetChild(4).GetComponent<Text>().enabled = false;
					Detail_Buff[Dtail_i].transform.GetChild(5).GetComponent<Image>().enabled = false;
					Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().enabled = false;
					Detail_Buff[Dtail_i].transform.GetChild(7).GetComponent<Text>().enabled = false;
					// Here an empty buff row hides its Detail_M_Buff slot, where the first source
					// shows it with the block sprite.
					Detail_M_Buff[Dtail_i].SetActive(false);
				}
				else
				{
					Detail_Buff[Dtail_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load(Item_View_2.Detail_Buff[Dtail_i, 0], typeof(Sprite));
					Detail_Buff[Dtail_i].transform.GetChild(2).GetComponent<Image>().sprite = (Sprite)Resources.Load(Item_View_2.Detail_Buff_Cover[Dtail_i], typeof(Sprite));
					if (Item_View_2.Detail_Buff[Dtail_i, 3] == null)
					{
						Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().enabled = true;
						Detail_Buff[Dtail_i].transform.GetChild(4).GetComponent<Text>().enabled = true;
						Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().text = Item_View_2.Detail_Buff[Dtail_i, 1];
						Detail_Buff[Dtail_i].transform.GetChild(4).GetComponent<Text>().text = Item_View_2.Detail_Buff[Dtail_i, 2];
						Detail_Buff[Dtail_i].transform.GetChild(5).GetComponent<Image>().enabled = false;
						Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().enabled = false;
						Detail_Buff[Dtail_i].transform.GetChild(7).GetComponent<Text>().enabled = false;
					}
					else
					{
						Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().enabled = true;
						Detail_Buff[Dtail_i].transform.GetChild(4).GetComponent<Text>().enabled = false;
						Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().text = Item_View_2.Detail_Buff[Dtail_i, 1];
						Detail_Buff[Dtail_i].transform.GetChild(7).GetComponent<Text>().text = Item_View_2.Detail_Buff[Dtail_i, 2];
						Detail_Buff[Dtail_i].transform.GetChild(5).GetComponent<Image>().enabled = true;
						switch (Item_View_2.Detail_Buff[Dtail_i, 3])
						{
						case "Buff":
							ChageTextColor("Yellow");
							Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[205];
							break;
						case "Block_Buff":
							ChageTextColor("Yellow");
							Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[205] + "(" + StaticData.MessageBoxStringArray[204] + ")";
							break;
						case "BuildUp":
							ChageTextColor("Pink");
							Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[186];
							break;
						case "Destroy":
							ChageTextColor("Red");
							Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[424];
							break;
						case "ActiveBuff":
							ChageTextColor("Blue");
							Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[271];
							break;
						}
						Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1f);
					}
					Detail_M_Buff[Dtail_i].SetActive(true);
					Detail_M_Buff[Dtail_i].GetComponent<Image>().sprite = Detail_Buff[Dtail_i].transform.GetChild(1).GetComponent<Image>().sprite;
				}
				Dtail_i++;
			}
		}
		else
		{
			Dtail_i = 0;
			while (Dtail_i < Detail_Buff.Length)
			{
				Detail_M_Buff[Dtail_i].SetActive(false);
				if (Item_View_2.Detail_Buff[Dtail_i, 0] == "false")
				{
					Detail_Buff[Dtail_i].transform.GetChild(2).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/ItemView_Detail_Buff_Back", typeof(Sprite));
					Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().enabled = false;
					Detail_Buff[Dtail_i].transform.GetChild(4).GetComponent<Text>().enabled = false;
					Detail_Buff[Dtail_i].transform.GetChild(5).GetComponent<Image>().enabled = false;
					Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().enabled = false;
					Detail_Buff[Dtail_i].transform.GetChild(7).GetComponent<Text>().enabled = false;
					// Likewise, the item mirror of an empty row is hidden rather than shown with
					// the block sprite.
					Detail_Item_Buff[Dtail_i].SetActive(false);
				}
				else
				{
					// Same stripping of "_xRed" as the first source. The red or white tint is
					// applied after the text setup rather than before; nothing between depends on
					// it, so the result is the same.
					Detail_Buff[Dtail_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load(Item_View_2.Detail_Buff[Dtail_i, 0].Replace("_xRed", string.Empty), typeof(Sprite));
					Detail_Buff[Dtail_i].transform.GetChild(2).GetComponent<Image>().sprite = (Sprite)Resources.Load(Item_View_2.Detail_Buff_Cover[Dtail_i], typeof(Sprite));
					if (Item_View_2.Detail_Buff[Dtail_i, 3] == null)
					{
						Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().enabled = true;
						Detail_Buff[Dtail_i].transform.GetChild(4).GetComponent<Text>().enabled = true;
						Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().text = Item_View_2.Detail_Buff[Dtail_i, 1];
						Detail_Buff[Dtail_i].transform.GetChild(4).GetComponent<Text>().text = Item_View_2.Detail_Buff[Dtail_i, 2];
						Detail_Buff[Dtail_i].transform.GetChild(5).GetComponent<Image>().enabled = false;
						Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().enabled = false;
						Detail_Buff[Dtail_i].transform.GetChild(7).GetComponent<Text>().enabled = false;
					}
					else
					{
						Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().enabled = true;
						Detail_Buff[Dtail_i].transform.GetChild(4).GetComponent<Text>().enabled = false;
						Detail_Buff[Dtail_i].transform.GetChild(3).GetComponent<Text>().text = Item_View_2.Detail_Buff[Dtail_i, 1];
						Detail_Buff[Dtail_i].transform.GetChild(7).GetComponent<Text>().text = Item_View_2.Detail_Buff[Dtail_i, 2];
						Detail_Buff[Dtail_i].transform.GetChild(5).GetComponent<Image>().enabled = true;
						switch (Item_View_2.Detail_Buff[Dtail_i, 3])
						{
						case "Buff":
							ChageTextColor("Yellow");
							Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[205];
							break;
						case "Block_Buff":
							ChageTextColor("Yellow");
							Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[205] + "(" + StaticData.MessageBoxStringArray[204] + ")";
							break;
						case "BuildUp":
							ChageTextColor("Pink");
							Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[186];
							break;
						case "Destroy":
							ChageTextColor("Red");
							Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[424];
							break;
						case "ActiveBuff":
							ChageTextColor("Blue");
							Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[271];
							break;
						}
						Detail_Buff[Dtail_i].transform.GetChild(6).GetComponent<Text>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1f);
					}
					Detail_Item_Buff[Dtail_i].SetActive(true);
					Detail_Item_Buff[Dtail_i].GetComponent<Image>().sprite = Detail_Buff[Dtail_i].transform.GetChild(1).GetComponent<Image>().sprite;
					if (Item_View_2.Detail_Buff[Dtail_i, 0].Contains("_xRed"))
					{
						Detail_Item_Buff[Dtail_i].GetComponent<Image>().color = new Color(1f, 0f, 0f, 1f);
					}
					else
					{
						Detail_Item_Buff[Dtail_i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
				}
				Dtail_i++;
			}
		}
		Detail_Name.text = Item_View_2.Detail_Name;
		Detail_Contents.text = Item_View_2.Detail_Contents;
		// Same final step as the first source: with no type string the weapon group is hidden.
		if (Item_View_2.Detail_Type == null)
		{
			Wapon_Group.SetActive(false);
			return;
		}
		Wapon_Group.SetActive(true);
		Draw_Detail_Type(Item_View_2.Detail_Type);
	}

	/// <summary>
	/// Splits TypeData on '_', reading the first part as the kind and an optional second part as a
	/// flag. With two or more parts, children 4 and 5 are shown and Detail_Type is cleared. A
	/// second part of "true" then picks the Item_State_Icon_0D sprite with entry 31, and anything
	/// else picks Item_State_Icon_0 with entry 30. With one part, both images are hidden and labels
	/// 6 and 7 are cleared. TypeData must not be null; Update calls this only with a non-null
	/// value.
	/// </summary>
	public virtual void Draw_Detail_Type(string TypeData)
	{
		// The type label and weapon group labels 6 and 7 get a base cap of 32, scaled by the same
		// screen ratio as in Start.
		Detail_Type.resizeTextMaxSize = (int)(32f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Wapon_Group.transform.GetChild(6).GetComponent<Text>().resizeTextMaxSize = (int)(32f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Wapon_Group.transform.GetChild(7).GetComponent<Text>().resizeTextMaxSize = (int)(32f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		// "_"[0] is the char '_'. "Sword_true" splits into "Sword" and "true". "Sword_" splits
		// into "Sword" and an empty string, which still counts as two parts and takes the
		// non-"true" branch. "Armor2" gives one part.
		TypeDataDummy = TypeData.Split("_"[0]);
		if (TypeDataDummy.Length > 1)
		{
			Detail_Type.text = null;
			Wapon_Group.transform.GetChild(4).GetComponent<Image>().enabled = true;
			Wapon_Group.transform.GetChild(5).GetComponent<Image>().enabled = true;
			if (TypeDataDummy[1] == "true")
			{
				Wapon_Group.transform.GetChild(5).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_State_Icon_0D", typeof(Sprite));
				Wapon_Group.transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[31];
			}
			else
			{
				Wapon_Group.transform.GetChild(5).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_State_Icon_0", typeof(Sprite));
				Wapon_Group.transform.GetChild(6).GetComponent<Text>().text = StaticData.MessageBoxStringArray[30];
			}
		}
		else
		{
			Wapon_Group.transform.GetChild(4).GetComponent<Image>().enabled = false;
			Wapon_Group.transform.GetChild(5).GetComponent<Image>().enabled = false;
			Wapon_Group.transform.GetChild(6).GetComponent<Text>().text = null;
			Wapon_Group.transform.GetChild(7).GetComponent<Text>().text = null;
			// "Headgear" is tested before "Armor", so a kind containing both gets entry 178. A
			// kind matching neither keeps Detail_Type's text from the previous call unless the
			// switch below sets it.
			if (TypeDataDummy[0].Contains("Headgear"))
			{
				Detail_Type.text = StaticData.MessageBoxStringArray[178];
			}
			else if (TypeDataDummy[0].Contains("Armor"))
			{
				Detail_Type.text = StaticData.MessageBoxStringArray[179];
			}
		}
		// The kind picks the child 1 icon whichever branch ran above. Headgear and Armor with the
		// same digit share Weight_Ico_N, so "Armor2" gets Weight_Ico_2 plus entry 179 from above.
		// "0" to "-3" map to Armor_Ico_10 to 13 and overwrite Detail_Type with entries 180 to 183.
		// Weapon kinds set label 7 to their name entry after the one-part branch has cleared it.
		// An unmatched kind leaves the child 1 sprite unchanged.
		switch (TypeDataDummy[0])
		{
		case "Headgear0":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Weight_Ico_0", typeof(Sprite));
			break;
		case "Headgear1":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Weight_Ico_1", typeof(Sprite));
			break;
		case "Headgear2":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Weight_Ico_2", typeof(Sprite));
			break;
		case "Headgear3":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Weight_Ico_3", typeof(Sprite));
			break;
		case "Headgear4":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Weight_Ico_4", typeof(Sprite));
			break;
		case "Armor0":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Weight_Ico_0", typeof(Sprite));
			break;
		case "Armor1":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Weight_Ico_1", typeof(Sprite));
			break;
		case "Armor2":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Weight_Ico_2", typeof(Sprite));
			break;
		case "Armor3":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Weight_Ico_3", typeof(Sprite));
			break;
		case "Armor4":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Weight_Ico_4", typeof(Sprite));
			break;
		case "0":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B3_UI_Armor_Ico/Armor_Ico_10", typeof(Sprite));
			Detail_Type.text = StaticData.MessageBoxStringArray[180];
			break;
		case "-1":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B3_UI_Armor_Ico/Armor_Ico_11", typeof(Sprite));
			Detail_Type.text = StaticData.MessageBoxStringArray[181];
			break;
		case "-2":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B3_UI_Armor_Ico/Armor_Ico_12", typeof(Sprite));
			Detail_Type.text = StaticData.MessageBoxStringArray[182];
			break;
		case "-3":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B3_UI_Armor_Ico/Armor_Ico_13", typeof(Sprite));
			Detail_Type.text = StaticData.MessageBoxStringArray[183];
			break;
		case "Sword":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_0", typeof(Sprite));
			Wapon_Group.transform.GetChild(7).GetComponent<Text>().text = StaticData.MessageBoxStringArray[106];
			break;
		case "Shield":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_6", typeof(Sprite));
			Wapon_Group.transform.GetChild(7).GetComponent<Text>().text = StaticData.MessageBoxStringArray[107];
			break;
		case "Bow":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_1", typeof(Sprite));
			Wapon_Group.transform.GetChild(7).GetComponent<Text>().text = StaticData.MessageBoxStringArray[108];
			break;
		case "Gun":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_5", typeof(Sprite));
			Wapon_Group.transform.GetChild(7).GetComponent<Text>().text = StaticData.MessageBoxStringArray[112];
			break;
		case "Mace":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_4", typeof(Sprite));
			Wapon_Group.transform.GetChild(7).GetComponent<Text>().text = StaticData.MessageBoxStringArray[111];
			break;
		case "Spear":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_3", typeof(Sprite));
			Wapon_Group.transform.GetChild(7).GetComponent<Text>().text = StaticData.MessageBoxStringArray[110];
			break;
		case "Staff":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_2", typeof(Sprite));
			Wapon_Group.transform.GetChild(7).GetComponent<Text>().text = StaticData.MessageBoxStringArray[109];
			break;
		case "Glove":
			Wapon_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_7", typeof(Sprite));
			Wapon_Group.transform.GetChild(7).GetComponent<Text>().text = StaticData.MessageBoxStringArray[113];
			break;
		}
	}

	/// <summary>
	/// Writes RGB components in the 0 to 1 range into TextColor_0 to TextColor_2 for ten fixed
	/// names; callers then build a Color from them with their own alpha. Matching is exact and
	/// case-sensitive. An unknown name or null matches no case and changes nothing, so the previous
	/// color stays.
	/// </summary>
	public virtual void ChageTextColor(string ChageColor)
	{
		switch (ChageColor)
		{
		case "Gray":
			TextColor_0 = 0.5f;
			TextColor_1 = 0.5f;
			TextColor_2 = 0.5f;
			break;
		case "Black":
			TextColor_0 = 0f;
			TextColor_1 = 0f;
			TextColor_2 = 0f;
			break;
		case "Yellow":
			TextColor_0 = 1f;
			TextColor_1 = 0.94f;
			TextColor_2 = 0.03f;
			break;
		case "Purple":
			TextColor_0 = 1f;
			TextColor_1 = 0f;
			TextColor_2 = 0.89f;
			break;
		case "Blue":
			TextColor_0 = 0.13f;
			TextColor_1 = 0.5f;
			TextColor_2 = 1f;
			break;
		case "Green":
			TextColor_0 = 0.28f;
			TextColor_1 = 1f;
			TextColor_2 = 0.2f;
			break;
		case "White":
			TextColor_0 = 1f;
			TextColor_1 = 1f;
			TextColor_2 = 1f;
			break;
		case "Red":
			TextColor_0 = 1f;
			TextColor_1 = 0f;
			TextColor_2 = 0f;
			break;
		case "Gold":
			TextColor_0 = 1f;
			TextColor_1 = 0.7f;
			TextColor_2 = 0f;
			break;
		case "Pink":
			TextColor_0 = 1f;
			TextColor_1 = 0.7f;
			TextColor_2 = 0.95f;
			break;
		}
	}

	/// <summary>
	/// Destroys the object stored in StaticData.Item_Detail_View. Unity's Object.Destroy takes
	/// effect after the current Update loop, so the rest of this frame's code still runs.
	/// </summary>
	public virtual void Close_Detail_View()
	{
		UnityEngine.Object.Destroy(StaticData.Item_Detail_View);
	}

	public virtual void Main()
	{
	}
}
