/*
 * Turns mouse and touch drags into swipe commands for paged menus and into camera panning and
 * pinch zoom, all inside Update and only while StaticData.UI_Scroll_On is off. A press records its
 * start point and arms ListScroll. A drag past a screen-fraction threshold then pages the list
 * named by StaticData.Y_Scroll once and disarms ListScroll, so one gesture moves one page. When
 * neither scroll mode is set, the same input pans the camera inside the background margins, and a
 * final clamp keeps the camera just inside them.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using System;

[System.Serializable]
public class CameraTouch : MonoBehaviour
{
	/// <summary>
	/// Pan factor: touch pans by the per-frame pixel delta times this value, and the mouse by the
	/// screen fraction times this value times 30.
	/// </summary>
	private float speed = 0.013f;
	private int TouchClick;
	/// <summary>
	/// Armed on each press and cleared after the first swipe is handled, so a long drag changes a
	/// page only once.
	/// </summary>
	private bool ListScroll;
	/// <summary>
	/// Touch swipe thresholds as fractions of screen width and height; mouse swipes use 0.2
	/// instead, through MouseDeltaOrder.
	/// </summary>
	private float Scroll_Max_x = 0.16f;
	private float Scroll_Max_y = 0.18f;
	private Vector2 touchPos_Start;
	private Vector2 touchDeltaPos;
	private Vector2 touchDeltaPosition2;
	public Vector2 MousePos;
	public Vector2 MouseDeltaPosStart;
	public Vector2 MouseDeltaPos;
	public Vector2 MouseDeltaPosPer;
	/// <summary>
	/// Holds the last swipe direction seen in the current mouse drag. It is cleared only on the
	/// next press, so it stays set even if the pointer comes back.
	/// </summary>
	public string MouseDeltaOrder;
	[System.NonSerialized]
	public static bool Camera_Move;
	private Vector2 touchDeltaPosition;
	private Vector2 curDist;
	private Vector2 prevDist;
	private float touchDelta;
	private float speedTouch0;
	private float speedTouch1;
	/// <summary>
	/// Both fingers must move faster than this many pixels per second for a pinch to count.
	/// </summary>
	private float minPnchSpeed = 1f;
	/// <summary>
	/// Zoom step per frame. It grows by deltaTime up to 1 while a pinch goes on, so zooming speeds
	/// up, and it drops to 0 at a zoom limit.
	/// </summary>
	private float ZoomPosition;
	private float PositionNow;

	public virtual void Start()
	{
		Camera_Move = false;
	}

	public virtual void Update()
	{
		if (!StaticData.UI_Scroll_On)
		{
			if (Input.GetMouseButtonDown(0))
			{
				this.MouseDeltaOrder = null;
				this.MouseDeltaPosPer = new Vector2(0f, 0f);
				this.TouchClick = StaticData.SceneView;
				this.MouseDeltaPosStart = Input.mousePosition;
				this.ListScroll = true;
			}
			else if (Input.GetMouseButton(0))
			{
				// Measures the offset from the press point rather than per frame, scaled to the
				// screen: a 400 px drag right on a 1920 px wide screen gives 0.208, which is past
				// 0.2, so the order is Move_Right.
				this.MouseDeltaPos = (Vector2) (Input.mousePosition - (Vector3) this.MouseDeltaPosStart);
				this.MouseDeltaPosPer = new Vector2(this.MouseDeltaPos.x / Screen.width, this.MouseDeltaPos.y / Screen.height);
				if (this.MouseDeltaPos.x >= 0)
				{
					if (this.MouseDeltaPos.x > 0)
					{
						if ((this.MouseDeltaPosPer.x > 0.2f))
						{
							print("Move_Right");
							this.MouseDeltaOrder = "Move_Right";
						}
					}
				}
				else if ((this.MouseDeltaPosPer.x < -0.2f))
				{
					print("Move_Left");
					this.MouseDeltaOrder = "Move_Left";
				}
				// Vertical is tested after horizontal, so a diagonal drag past both thresholds
				// ends as Up or Down.
				if (this.MouseDeltaPos.y >= 0)
				{
					if (this.MouseDeltaPos.y > 0)
					{
						if ((this.MouseDeltaPosPer.y > 0.2f))
						{
							print("Move_Up");
							this.MouseDeltaOrder = "Move_Up";
						}
					}
				}
				else if ((this.MouseDeltaPosPer.y < -0.2f))
				{
					print("Move_Down");
					this.MouseDeltaOrder = "Move_Down";
				}
			}
			if ((Input.touchCount > 0 && (Input.GetTouch(0).phase == TouchPhase.Began)))
			{
				this.touchDeltaPosition2 = new Vector2(0f, 0f);
				// TouchClick stores the scene view at touch start; later touch moves act only if
				// it has not changed.
				this.TouchClick = StaticData.SceneView;
				this.touchPos_Start = Input.GetTouch(0).position;
				this.ListScroll = true;
			}
			// Mouse drags pass whatever TouchClick holds; touch moves need the scene view to be
			// unchanged since the touch began.
			if ((Input.GetMouseButton(0) || ((Input.touchCount > 0 && (Input.GetTouch(0).phase == TouchPhase.Moved)) && (this.TouchClick == StaticData.SceneView))))
			{
				if ((Input.touchCount > 0 && (Input.GetTouch(0).phase == TouchPhase.Moved)))
				{
					this.touchDeltaPos = Input.GetTouch(0).position - this.touchPos_Start;
					this.touchDeltaPosition2 = new Vector2(this.touchDeltaPos.x / Screen.width, this.touchDeltaPos.y / Screen.height);
				}
				// On the album page a horizontal swipe only disarms ListScroll, which stops the
				// vertical cases below from acting on the same gesture.
				if ((StaticData.X_Scroll == "AlbumPage"))
				{
					if (this.ListScroll == true)
					{
						if ((this.MouseDeltaOrder == "Move_Right") || ((this.touchDeltaPosition2.x > Scroll_Max_x) && (this.ListScroll == true)))
						{
							this.ListScroll = false;
						}
					}
					if (this.ListScroll == true)
					{
						if ((this.MouseDeltaOrder == "Move_Left") || ((this.touchDeltaPosition2.x < Scroll_Max_x * -1) && (this.ListScroll == true)))
						{
							this.ListScroll = false;
						}
					}
				}
				string switchValue9 = StaticData.Y_Scroll;
				switch (switchValue9)
				{
				case "OptionPage":
				{
					// Swipe up goes back a page and swipe down goes forward, bounded by 0 and
					// OptionPageMax, with an error sound at either end.
					if (this.ListScroll == true)
					{
						if (((this.touchDeltaPosition2.y > Scroll_Max_y) || (this.MouseDeltaOrder == "Move_Up")) && (this.ListScroll == true))
						{
							if (StaticSystemFunction.OptionPage > 0)
							{
								StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
								StaticSystemFunction.OptionPage--;
							}
							else
							{
								StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
							}
							this.ListScroll = false;
						}
					}
					if (this.ListScroll == true)
					{
						if (((this.touchDeltaPosition2.y < Scroll_Max_y * -1) || (this.MouseDeltaOrder == "Move_Down")) && (this.ListScroll == true))
						{
							if (StaticSystemFunction.OptionPage < StaticSystemFunction.OptionPageMax)
							{
								StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
								StaticSystemFunction.OptionPage++;
							}
							else
							{
								StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
							}
							this.ListScroll = false;
						}
					}
					break;
				}
				case "LoadStage":
				{
					// Paging is blocked while either message box is open.
					if ((!StaticSystemFunction.StaticFunction_UI_MessageBox && (!StaticFunction.UI_MessageBox && this.ListScroll == true)))
					{
						if (((this.touchDeltaPosition2.y > Scroll_Max_y) || (this.MouseDeltaOrder == "Move_Up")) && (this.ListScroll == true))
						{
							if (StaticData.SL_SystemListPage > 0)
							{
								StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
								StaticData.SL_SystemListPage--;
								// After a page change the view is rebuilt, the selection and the
								// chosen save index reset to -1, and Load_UI goes back to its
								// Make_Start phase.
								StaticSystemFunction.PageView(StaticData.SL_SystemListPage, 2);
								StaticData.SL_SystemSelect = -1;
								StaticData.SaveStageDataInt = -1;
								Load_UI.Load_UI_Phase = "Make_Start";
							}
							else
							{
								StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
							}
							this.ListScroll = false;
						}
					}
					if ((!StaticSystemFunction.StaticFunction_UI_MessageBox && (!StaticFunction.UI_MessageBox && this.ListScroll == true)))
					{
						if (((this.touchDeltaPosition2.y < Scroll_Max_y * -1) || (this.MouseDeltaOrder == "Move_Down")) && (this.ListScroll == true))
						{
							print(StaticData.SL_SystemListPage);
							print(StaticSystemFunction.StageSaveMaxCount);
							// Forward paging is allowed while the page times the page size, plus
							// one page size, stays within SaveStageMaxInt. With 6 per page and a
							// maximum of 12, pages 0 and 1 advance, but page 2 does not (12 + 6 =
							// 18 > 12).
							if ((StaticData.SL_SystemListPage * StaticData.ItemInvetoryPageMaxInt) + StaticData.ItemInvetoryPageMaxInt <= StaticData.SaveStageMaxInt)
							{
								StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
								StaticData.SL_SystemListPage++;
								StaticSystemFunction.PageView(StaticData.SL_SystemListPage, 2);
								StaticData.SL_SystemSelect = -1;
								StaticData.SaveStageDataInt = -1;
								Load_UI.Load_UI_Phase = "Make_Start";
							}
							else
							{
								StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
							}
							this.ListScroll = false;
						}
					}
					break;
				}
				case "LoadGame":
				{
					if ((!StaticSystemFunction.StaticFunction_UI_MessageBox && (!StaticFunction.UI_MessageBox && this.ListScroll == true)))
					{
						if (((this.touchDeltaPosition2.y > Scroll_Max_y) || (this.MouseDeltaOrder == "Move_Up")) && (this.ListScroll == true))
						{
							if (StaticData.SL_SystemListPage > 0)
							{
								StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
								StaticData.SL_SystemListPage--;
								StaticSystemFunction.PageView(StaticData.SL_SystemListPage, 2);
								StaticData.SL_SystemSelect = -1;
								StaticData.SaveStageDataInt = -1;
								Load_UI.Load_UI_Phase = "Make_Start";
							}
							else
							{
								StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
							}
							this.ListScroll = false;
						}
					}
					if ((!StaticSystemFunction.StaticFunction_UI_MessageBox && (!StaticFunction.UI_MessageBox && this.ListScroll == true)))
					{
						if (((this.touchDeltaPosition2.y < Scroll_Max_y * -1) || (this.MouseDeltaOrder == "Move_Down")) && (this.ListScroll == true))
						{
							// The load and save lists share this layout, bounded by
							// SaveFilePageMax instead of the stage maximum.
							if (StaticData.SL_SystemListPage < StaticData.SaveFilePageMax)
							{
								StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
								StaticData.SL_SystemListPage++;
								StaticSystemFunction.PageView(StaticData.SL_SystemListPage, 2);
								StaticData.SL_SystemSelect = -1;
								StaticData.SaveStageDataInt = -1;
								Load_UI.Load_UI_Phase = "Make_Start";
							}
							else
							{
								StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
							}
							this.ListScroll = false;
						}
					}
					break;
				}
				case "SaveGame":
				{
					if ((!StaticSystemFunction.StaticFunction_UI_MessageBox && (!StaticFunction.UI_MessageBox && this.ListScroll == true)))
					{
						if (((this.touchDeltaPosition2.y > Scroll_Max_y) || (this.MouseDeltaOrder == "Move_Up")) && (this.ListScroll == true))
						{
							if (StaticData.SL_SystemListPage > 0)
							{
								StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
								StaticData.SL_SystemListPage--;
								StaticSystemFunction.PageView(StaticData.SL_SystemListPage, 2);
								StaticData.SL_SystemSelect = -1;
								StaticData.SaveStageDataInt = -1;
								Load_UI.Load_UI_Phase = "Make_Start";
							}
							else
							{
								StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
							}
							this.ListScroll = false;
						}
					}
					if ((!StaticSystemFunction.StaticFunction_UI_MessageBox && (!StaticFunction.UI_MessageBox && this.ListScroll == true)))
					{
						if (((this.touchDeltaPosition2.y < Scroll_Max_y * -1) || (this.MouseDeltaOrder == "Move_Down")) && (this.ListScroll == true))
						{
							if (StaticData.SL_SystemListPage < StaticData.SaveFilePageMax)
							{
								StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
								StaticData.SL_SystemListPage++;
								StaticSystemFunction.PageView(StaticData.SL_SystemListPage, 2);
								StaticData.SL_SystemSelect = -1;
								StaticData.SaveStageDataInt = -1;
								Load_UI.Load_UI_Phase = "Make_Start";
							}
							else
							{
								StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
							}
							this.ListScroll = false;
						}
					}
					break;
				}
				}
			}
			if (StaticDataSheet.CameraTouch == true)
			{
				// The camera pans only when no list scroll mode is active, it sits within the
				// margin box on both axes and no animation effect is playing.
				if ((StaticData.X_Scroll == null) && (StaticData.Y_Scroll == null))
				{
					if (this.transform.position.x >= StaticData.BackgroundMarginX)
					{
						if (this.transform.position.y >= StaticData.BackgroundMarginY)
						{
							if (StaticDataSheet.Animation_Effect_ing == false)
							{
								if (this.transform.position.x <= StaticDataSheet.Camera_X_Max - StaticData.BackgroundMarginX)
								{
									if (this.transform.position.y <= StaticDataSheet.Camera_Y_Max - StaticData.BackgroundMarginY)
									{
										// A platform value of 2 takes the mouse path; any other
										// value reads touches.
										if (StartStageSheet.Staic_Out_platform == 2)
										{
											// In the Stage scene the camera moves only while
											// Camera_Move is set; every other scene allows it.
											if ((UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage" && Camera_Move == true) || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Stage")
											{
												if (Input.GetMouseButtonDown(0))
												{
													this.MouseDeltaPosStart = Input.mousePosition;
												}
												else if (Input.GetMouseButton(0))
												{
													print("Camera Move");
													// Mouse panning applies the whole offset from the
													// press point on every frame, so the camera keeps
													// sliding while the pointer is held away from it:
													// half a screen right moves it 0.5 × 0.013 × 30 =
													// 0.195 units left per frame.
													this.MouseDeltaPos = (Vector2) (Input.mousePosition - (Vector3) this.MouseDeltaPosStart);
													this.MouseDeltaPosPer = new Vector2(this.MouseDeltaPos.x / Screen.width, this.MouseDeltaPos.y / Screen.height);
													touchDeltaPosition = this.MouseDeltaPosPer;
													this.transform.Translate(-touchDeltaPosition.x * this.speed * 30, -touchDeltaPosition.y * this.speed * 30, 0f);
												}
											}
											
										}
										else
										{
											if (Input.touchCount > 0 && ((UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage" && Camera_Move == true) || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Stage"))
											{
												// Touch panning uses the finger's pixel movement for
												// this frame, negated: 10 px right moves the camera
												// 0.13 units left.
												touchDeltaPosition = Input.GetTouch(0).deltaPosition;
												this.transform.Translate(-touchDeltaPosition.x * this.speed, -touchDeltaPosition.y * this.speed, 0f);
											}
										}
										if ((StaticDataSheet.Insert_Multi_Touch_OK == "On" && Input.touchCount == 2) && (Input.GetTouch(0).phase == TouchPhase.Moved && Input.GetTouch(1).phase == TouchPhase.Moved)){
											// Takes the current spread minus the spread one frame
											// earlier, rebuilt by removing each finger's
											// deltaPosition; a positive value means the fingers
											// moved apart.
											curDist = Input.GetTouch(0).position - Input.GetTouch(1).position;
											prevDist = (Input.GetTouch(0).position - Input.GetTouch(0).deltaPosition) - (Input.GetTouch(1).position - Input.GetTouch(1).deltaPosition);
											touchDelta = curDist.magnitude - prevDist.magnitude;
											speedTouch0 = Input.GetTouch(0).deltaPosition.magnitude / Input.GetTouch(0).deltaTime;
											speedTouch1 = Input.GetTouch(1).deltaPosition.magnitude / Input.GetTouch(1).deltaTime;
											// A spread change of at most 1 px raises
											// orthographicSize (zoom out) up to about 10, and a
											// larger spread lowers it (zoom in) down to about 3.
											// The limit is tested before the step is applied, so
											// the size can pass it by up to one step.
											if (!(touchDelta > 1f) && !(speedTouch0 <= minPnchSpeed) && !(speedTouch1 <= minPnchSpeed))
											{
												if ((Camera.main.orthographicSize <= 10))
												{
													ZoomPosition += 1 * Time.deltaTime;
													ZoomPosition = Mathf.Clamp01(ZoomPosition);
													Camera.main.orthographicSize = Camera.main.orthographicSize + ZoomPosition;
												}
												if ((Camera.main.orthographicSize >= 10))
												{
													ZoomPosition = 0;
												}
											}
											else if (!(touchDelta <= 1f) && !(speedTouch0 <= minPnchSpeed) && !(speedTouch1 <= minPnchSpeed))
											{
												if ((Camera.main.orthographicSize >= 3))
												{
													ZoomPosition += 1 * Time.deltaTime;
													ZoomPosition = Mathf.Clamp01(ZoomPosition);
													Camera.main.orthographicSize = Camera.main.orthographicSize - ZoomPosition;
												}
												if ((Camera.main.orthographicSize <= 3))
												{
													ZoomPosition = 0;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// Panning can carry the camera past a bound within one frame; this pulls it back to
			// 0.001 inside each of margin and max minus margin, so the pan checks above pass on
			// the next frame. It is skipped while CameraCenter_On is set.
			if (!StaticDataSheet.CameraCenter_On)
			{
				if (this.transform.position.x <= StaticData.BackgroundMarginX)
				{
					this.transform.position = new Vector3(StaticData.BackgroundMarginX + 0.001f, this.transform.position.y, this.transform.position.z);
				}
				if (this.transform.position.y <= StaticData.BackgroundMarginY)
				{
					this.transform.position = new Vector3(this.transform.position.x, StaticData.BackgroundMarginY + 0.001f, this.transform.position.z);
				}
				if (this.transform.position.x >= StaticDataSheet.Camera_X_Max - StaticData.BackgroundMarginX)
				{
					this.transform.position = new Vector3(StaticDataSheet.Camera_X_Max - StaticData.BackgroundMarginX - 0.001f, this.transform.position.y, this.transform.position.z);
				}
				if (this.transform.position.y >= StaticDataSheet.Camera_Y_Max - StaticData.BackgroundMarginY)
				{
					this.transform.position = new Vector3(this.transform.position.x, StaticDataSheet.Camera_Y_Max - StaticData.BackgroundMarginY - 0.001f, this.transform.position.z);
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
