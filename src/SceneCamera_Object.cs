/*
 * Slides this object and the main camera together toward a target point. Update computes the next
 * x and y with MoveTowards, and LateUpdate writes them to both transforms.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
[Serializable]
public class SceneCamera_Object : MonoBehaviour
{
public float SceneCameraTarget_X;
public float SceneCameraTarget_Y;
public float CameraMove_Speed;
public bool CameraMoveOn;
private float CameraMove_Towards_X;
private float CameraMove_Towards_Y;

public virtual  void OnGUI() {
}

public virtual  void Awake() {
}

public virtual  void Start() {
}

public virtual  void Update() {
if (this.CameraMoveOn) {
// The step per frame is Character_Animation_Move_Block_Speed * deltaTime * CameraMove_Speed; for
// example, 4 * 0.02 * 2 moves 0.16 units. The step starts from this object's position.
this.CameraMove_Towards_X = UnityEngine.Mathf.MoveTowards(this.gameObject.transform.position.x,this.SceneCameraTarget_X,StaticDataSheet.Character_Animation_Move_Block_Speed * UnityEngine.Time.deltaTime * this.CameraMove_Speed);
this.CameraMove_Towards_Y = UnityEngine.Mathf.MoveTowards(this.gameObject.transform.position.y,this.SceneCameraTarget_Y,StaticDataSheet.Character_Animation_Move_Block_Speed * UnityEngine.Time.deltaTime * this.CameraMove_Speed);
// MoveTowards lands exactly on the target, so the exact equality can hold. The test reads the main
// camera, which moves in LateUpdate, so movement stops on the frame after arrival.
if (UnityEngine.Camera.main.transform.position.x == this.SceneCameraTarget_X) if (UnityEngine.Camera.main.transform.position.y == this.SceneCameraTarget_Y) this.CameraMoveOn = false;
}
}

public virtual  void LateUpdate() {
if (this.CameraMoveOn) {
// Only x and y are replaced, so z keeps its value on both the object and the camera.
UnityEngine.Vector3 objectPosition = this.gameObject.transform.position;
objectPosition.x = this.CameraMove_Towards_X;
this.gameObject.transform.position = objectPosition;
UnityEngine.Vector3 cameraPosition = UnityEngine.Camera.main.transform.position;
cameraPosition.x = this.CameraMove_Towards_X;
UnityEngine.Camera.main.transform.position = cameraPosition;
objectPosition = this.gameObject.transform.position;
objectPosition.y = this.CameraMove_Towards_Y;
this.gameObject.transform.position = objectPosition;
cameraPosition = UnityEngine.Camera.main.transform.position;
cameraPosition.y = this.CameraMove_Towards_Y;
UnityEngine.Camera.main.transform.position = cameraPosition;
}
}
}
