/*
 * Gives a guide tile a yellow, red or blue texture from Resources at start, chosen by its Color
 * string. Any other value leaves the material's texture unchanged. The tile destroys itself on the
 * first frame that GameManager.RangeTileGuide is false.
 */
using UnityEngine;

[System.Serializable]
public class RangeTileGuide : MonoBehaviour {
	public string Color;			//자식 GameObject에서 선언해준다.

	public void Start(){
		switch(Color){
		case "Yellow":
			gameObject.transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("Prefab/E_Tiles/Range_GuideTile/RangeTile_Guide_Yellow", typeof(Texture2D));
			break;
		case "Red":
			gameObject.transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("Prefab/E_Tiles/Range_GuideTile/RangeTile_Guide_Red", typeof(Texture2D));
			break;
		case "Blue":
			gameObject.transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("Prefab/E_Tiles/Range_GuideTile/RangeTile_Guide_Blue", typeof(Texture2D));
			break;
		}
	}

	public void Update(){
		// The flag is checked every frame, so clearing it removes all such tiles at once.
		if(GameManager.RangeTileGuide == false)
			DestroyImmediate(gameObject);
	}
}
