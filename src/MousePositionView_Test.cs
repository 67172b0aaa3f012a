/*
 * Each frame, converts the mouse to a world point and moves Target_Arrow onto it. While the left
 * button is held, it stretches the arrow's LineRenderer from the press point to the pointer and
 * turns the arrow toward it. A UI text shows the offset, angle and distance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class MousePositionView_Test : MonoBehaviour
{
	public Text positionText;

	public GameObject Target_Arrow;

	private Vector2 StartPosition;

	public Vector3 MousePosition;

	private Vector3 Position_Length;

	private float Rotation_Cal;

	private Vector3 StartPosition_World;

	private float PositionDistance;

	private float temp_L;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Depth 10 matches the press point's depth, so the two world points can be subtracted
		// directly.
		MousePosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));
		Target_Arrow.transform.position = MousePosition;
		if (Input.GetMouseButtonDown(0))
		{
			Target_Arrow.SetActive(true);
			StartPosition = Input.mousePosition;
			StartPosition_World = Camera.main.ScreenToWorldPoint(new Vector3(StartPosition.x, StartPosition.y, 10f));
			Target_Arrow.GetComponent<LineRenderer>().SetPosition(0, StartPosition_World);
		}
		else if (Input.GetMouseButton(0))
		{
			Position_Length = MousePosition - StartPosition_World;
			// Multiplying by 57.29578 turns Atan2's radians into degrees; an offset of (1, 1)
			// gives 45.
			Rotation_Cal = Mathf.Atan2(Position_Length.y, Position_Length.x) * 57.29578f;
			PositionDistance = Vector3.Distance(StartPosition_World, MousePosition);
			// Rotation is skipped until the pointer leaves the press pixel, since a zero offset
			// would make Atan2 return 0 and snap the arrow flat.
			if (Input.mousePosition != (Vector3)StartPosition)
			{
				Vector3 eulerAngles = Target_Arrow.transform.eulerAngles;
				eulerAngles.z = Rotation_Cal;
				Target_Arrow.transform.eulerAngles = eulerAngles;
			}
			Target_Arrow.GetComponent<LineRenderer>().SetPosition(1, MousePosition);
		}
		else
		{
			Target_Arrow.SetActive(false);
		}
		// Runs every frame, so after release the text keeps the last drag values.
		positionText.text = "X = " + Position_Length.x + " / " + "Y = " + Position_Length.y + " / " + "R = " + Rotation_Cal + " / " + "D = " + PositionDistance;
	}
}
