/*
 * Destroys its object on the first frame GameManager.RangeTileGuide is false.
 */
using UnityEngine;

[System.Serializable]
public class TileEraseScript : MonoBehaviour {
	
	public void Start(){
	}

	public void Update(){
		if(GameManager.RangeTileGuide == false)
			DestroyImmediate(gameObject);
	}
}
