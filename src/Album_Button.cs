/*
 * Drives the album scene's buttons every frame from shared static state. Album_Button styles the
 * tab buttons by the current TitleManager.AlbumPage and locks the ending-movie button until
 * StaticSystemFunction.EndMovieOpen is set. Album_Icon maps a photo slot to a sprite index on the
 * current page and shows a lock icon for unopened event art. On click, Album_Icon writes the
 * chosen slot, the sprite index and a full-view flag back to TitleManager. Both classes re-apply
 * everything in Update, so changes to the statics appear on the next frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;



[System.Serializable]
public class Album_Button : MonoBehaviour
	{
	//	 앨범 씬의 버튼들을 관리하는 스크립트입니다.
		public int MessageBoxStringNum;
		public GameObject ButtonText;
		public GameObject ButtonBlock;
		private string TextColor;
		private string Button_Name;
		/// <summary>
		/// Red, green and blue of the label, set by ChageTextColor and applied in Update with alpha
		/// 1.
		/// </summary>
		private float TextColor_0;
		private float TextColor_1;
		private float TextColor_2;
		public void Awake()
			{
			}
		public void Start()
			{
			// Cached once; every page and lock check in Update compares against this GameObject
			// name, so renaming the object changes its behaviour.
			Button_Name=gameObject.name;
			}
		public void Update()
			{
			// Reset to white every frame, so only the button matching the current page turns
			// black.
			TextColor="White";
			// Ending_Movie's interactable state is set only here; both page branches below skip
			// it, so this lock is not overwritten.
			if(Button_Name=="Ending_Movie")
				{
				if(StaticSystemFunction.EndMovieOpen==false)
					{
					ButtonBlock.SetActive(true);
					GetComponent<Button>().interactable=false;
					}
				else
					{
					ButtonBlock.SetActive(false);
					GetComponent<Button>().interactable=true;
					}
				}
			string get_TitleManagerAlbumPage = TitleManager.AlbumPage;
			// For any page value other than Concept or Event, neither branch runs, and sprites and
			// interactable states keep their last values.
			if(get_TitleManagerAlbumPage=="Concept")
				{
				// Example: on the Concept page the button with MessageBoxStringNum 390 gets the
				// Album_Button_A sprite and black text, and every other button gets the plain
				// sprite and white text.
				if(MessageBoxStringNum==390)
					{
					TextColor="Black";
					GetComponent<Image>().sprite=Resources.Load<Sprite>("Texture/B11_Album/Album_Button_A");
					}
				else
					{
					GetComponent<Image>().sprite=Resources.Load<Sprite>("Texture/B11_Album/Album_Button");
					}
				// The tab for the page already shown is disabled; every other button except
				// Ending_Movie is re-enabled.
				if(Button_Name=="Concept_Art")
					{
					GetComponent<Button>().interactable=false;
					}
				else if(Button_Name=="Ending_Movie")
					{
					}
				else
					{
					GetComponent<Button>().interactable=true;
					}
				}
			else if(get_TitleManagerAlbumPage=="Event")
				{
				if(MessageBoxStringNum==391)
					{
					GetComponent<Image>().sprite=Resources.Load<Sprite>("Texture/B11_Album/Album_Button_A");
					TextColor="Black";
					}
				else
					{
					GetComponent<Image>().sprite=Resources.Load<Sprite>("Texture/B11_Album/Album_Button");
					}
				if(Button_Name=="Event_Art")
					{
					GetComponent<Button>().interactable=false;
					}
				else if(Button_Name=="Ending_Movie")
					{
					}
				else
					{
					GetComponent<Button>().interactable=true;
					}
				}
			ChageTextColor(TextColor);
			ButtonText.GetComponent<Text>().text=StaticData.MessageBoxStringArray[MessageBoxStringNum];
			// The maximum font size scales 40 by the ratio of StaticData.Screen_H to
			// StaticData.Text_Size_Scrren; a ratio of 2 gives 80.
			ButtonText.GetComponent<Text>().resizeTextMaxSize=(int)(40*(StaticData.Screen_H/StaticData.Text_Size_Scrren));
			ButtonText.GetComponent<Text>().color=new Color(TextColor_0,TextColor_1,TextColor_2,1);
			}
		/// <summary>
		/// Maps a colour name to the three RGB fields; an unknown name leaves the previous colour
		/// in place. Update only passes White or Black.
		/// </summary>
		public virtual void ChageTextColor(string ChageColor)
			{
			string ChageColor_str = ChageColor;
			if(ChageColor_str=="Black")
				{
				TextColor_0=0;
				TextColor_1=0;
				TextColor_2=0;
				}
			else if(ChageColor_str=="Yellow")
				{
				TextColor_0=1;
				TextColor_1=0.94f;
				TextColor_2=0.03f;
				}
			else if(ChageColor_str=="Purple")
				{
				TextColor_0=1;
				TextColor_1=0;
				TextColor_2=0.89f;
				}
			else if(ChageColor_str=="Blue")
				{
				TextColor_0=0.13f;
				TextColor_1=0.5f;
				TextColor_2=1;
				}
			else if(ChageColor_str=="Green")
				{
				TextColor_0=0.28f;
				TextColor_1=1;
				TextColor_2=0.2f;
				}
			else if(ChageColor_str=="White")
				{
				TextColor_0=1;
				TextColor_1=1;
				TextColor_2=1;
				}
			else if(ChageColor_str=="Red")
				{
				TextColor_0=1;
				TextColor_1=0;
				TextColor_2=0;
				}
			else if(ChageColor_str=="Gold")
				{
				TextColor_0=1;
				TextColor_1=0.7f;
				TextColor_2=0;
				}
			else if(ChageColor_str=="Pink")
				{
				TextColor_0=1;
				TextColor_1=0.7f;
				TextColor_2=0.95f;
				}
			}
	}


[System.Serializable]
public class Album_Icon : MonoBehaviour
	{
		public Image Select_Guide;
		public GameObject PhotoButton;
		/// <summary>
		/// The slot number left after "Photo_" is stripped from the object name; Int32.Parse throws
		/// a FormatException if anything other than an integer remains.
		/// </summary>
		private string Object_Name;
		private int SpriteNum;
		public void Start()
			{
			Object_Name=gameObject.name;
			Object_Name=Object_Name.Replace("Photo_",string.Empty);
			}
		public virtual void IconClick()
			{
			StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
			// Stores the slot number itself, while the page-offset sprite index goes to
			// AlbumPageCount.
			TitleManager.SelectPhotoNum=Int32.Parse(Object_Name);
			TitleManager.AlbumPageCount=SpriteNum;
			TitleManager.Album_Full_On="true";
			}
		public void Update()
			{
			// Example: Photo_3 with AlbumTouchCountMax 12 gives sprite index 15.
			SpriteNum=Int32.Parse(Object_Name)+TitleManager.AlbumTouchCountMax;
			if(TitleManager.AlbumPage!=null)
				{
				string get_TitleManagerAlbumPage = TitleManager.AlbumPage;
				if(get_TitleManagerAlbumPage=="Concept")
					{
					PhotoButton.GetComponent<Image>().sprite=Resources.Load<Sprite>(("Illust/0_ConceptArt/AlbumList/Concept_"+SpriteNum.ToString()));
					PhotoButton.GetComponent<Button>().interactable=true;
					}
				else if(get_TitleManagerAlbumPage=="Event")
					{
					// The length check runs first, so an index past the end of AlbumEventArtOpen
					// counts as locked instead of throwing.
					if(StaticSystemFunction.AlbumEventArtOpen.Length>SpriteNum&&StaticSystemFunction.AlbumEventArtOpen[SpriteNum]==true)
						{
						PhotoButton.GetComponent<Image>().sprite=Resources.Load<Sprite>(("Illust/AlbumList/Illust_"+StaticData.Album_image_Array[SpriteNum].ToString()));
						PhotoButton.GetComponent<Button>().interactable=true;
						}
					else
						{
						PhotoButton.GetComponent<Button>().interactable=false;
						PhotoButton.GetComponent<Image>().sprite=Resources.Load<Sprite>("Texture/B11_Album/Album_Lock_Icon".ToString());
						}
					}
				else if(get_TitleManagerAlbumPage=="Special")
					{
					// The Special page only swaps the sprite; interactable keeps its last value.
					PhotoButton.GetComponent<Image>().sprite=Resources.Load<Sprite>(("Illust/2_SpecialArt/AlbumList/Special_"+SpriteNum.ToString()));
					}
				}
			// Select_Guide marks the selected slot, but stays hidden on the Event page when that
			// slot's art is locked, using the same bounds rule as above.
			if(TitleManager.SelectPhotoNum.ToString()==Object_Name)
				{
				if(TitleManager.AlbumPage=="Event"&&(StaticSystemFunction.AlbumEventArtOpen.Length<=SpriteNum||StaticSystemFunction.AlbumEventArtOpen[SpriteNum]==false))
					{
					Select_Guide.enabled=false;
					}
				else
					{
					Select_Guide.enabled=true;
					}
				}
			else
				{
				Select_Guide.enabled=false;
				}
			}
	}
