/*
 * On a mouse press, checks whether the pointer is over a UI element, using the touch-id overload
 * unless the platform value is 2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class VictoryBoxScript : MonoBehaviour {

	void Awake () {
	
	}
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnMouseDown () {

		if ( StartStageSheet.Staic_Out_platform == 2 ) {
			if (EventSystem.current.IsPointerOverGameObject() == false) {
				 
			}
		} else {
			if (EventSystem.current.IsPointerOverGameObject(0) == false) {
			}	
		}
	
	}
}
