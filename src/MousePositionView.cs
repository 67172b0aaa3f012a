/*
 * A Unity component holding a public MousePosition vector and private arrow, angle and distance
 * fields, with empty Start and Update bodies.
 */
using System;
using UnityEngine;

[Serializable]
public class MousePositionView : MonoBehaviour
{
	private GameObject Target_Arrow;

	public Vector3 MousePosition;

	private Vector3 StartPosition;

	private Vector3 Position_Length;

	private float Rotation_Cal;

	private Vector3 StartPosition_World;

	private float temp_L;

	private float PositionDistance;

	private float Z_Position;

	private Vector3 mousePosition_Cal1;

	private Vector3 mousePosition_Cal2;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
