/*
 * Gives a scope guide tile its colour texture and picks one atlas cell, offset in quarter steps,
 * that matches which of its four lines are drawn. This work runs in Update only on a frame when
 * Data_Cal is true, then the flag is cleared.
 */
using UnityEngine;

[System.Serializable]
public class ScopeTileGuide : MonoBehaviour {
	public string Color;			//자식 GameObject에서 선언해준다.
	public bool Data_Cal;			//프리팹을 소환할 때 소환스크립트에서 true로 바꿔준다.
	
	public bool[] Draw_Scope_Line;
	public int Draw_Scope_Line_Count;

	public void Start(){
	}

	public void Update(){
		if(Data_Cal == true){
			switch(Color){
			case "Yellow":
				gameObject.transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("Prefab/E_Tiles/Scope_GuideTile/ScopeTile_Guide_Yellow", typeof(Texture2D));
				break;
			case "Red":
				gameObject.transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("Prefab/E_Tiles/Scope_GuideTile/ScopeTile_Guide_Red", typeof(Texture2D));
				break;
			case "Blue":
				gameObject.transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("Prefab/E_Tiles/Scope_GuideTile/ScopeTile_Guide_Blue", typeof(Texture2D));
				break;
			}

			// Draw_Scope_Line needs at least four entries for cases 1 to 3, and the count should
			// match how many of them are true. A count outside 1 to 4 leaves the offset unchanged.
			switch(Draw_Scope_Line_Count){
			// A single line uses row 0.75, with the column given by which line it is.
			case 1 ://하나
				if(Draw_Scope_Line[0] == true)
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0, 0.75f);
				if(Draw_Scope_Line[1] == true)
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.25f, 0.75f);
				if(Draw_Scope_Line[2] == true)
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.5f, 0.75f);
				if(Draw_Scope_Line[3] == true)
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.75f, 0.75f);
				break;
			case 2 ://두개
				if(Draw_Scope_Line[0] == true && Draw_Scope_Line[1] == true)
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0, 0.5f);
				if(Draw_Scope_Line[1] == true && Draw_Scope_Line[2] == true)
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.25f, 0.5f);
				if(Draw_Scope_Line[2] == true && Draw_Scope_Line[3] == true)
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.5f, 0.5f);
				if(Draw_Scope_Line[3] == true && Draw_Scope_Line[0] == true)
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.75f, 0.5f);
				if(Draw_Scope_Line[0] == true && Draw_Scope_Line[2] == true)
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0, 0.25f);
				if(Draw_Scope_Line[1] == true && Draw_Scope_Line[3] == true)
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.25f, 0.25f);
				break;
			case 3 ://세개
				if(Draw_Scope_Line[0] == false)
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.5f, 0);
				if(Draw_Scope_Line[1] == false)
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.75f, 0);
				if(Draw_Scope_Line[2] == false)
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0, 0);
				if(Draw_Scope_Line[3] == false)
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.25f, 0);
				break;
			case 4 :
				GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.5f, 0.25f);
				break;
			}

			// Clearing the flag keeps the texture load and offset choice from repeating every
			// frame.
			Data_Cal = false;
		}
	}

}
