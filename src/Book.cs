/*
 * Holds one book page's text, click icon, background, illustration and button, and passes its
 * button press to PrologueManager's static page-turn handler.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Book : MonoBehaviour{

	public Text Story_Text;
   
    public Image Click_Icon;

	public Image BG;

	public GameObject Book_Image;

    public Button Click_Button;

	//-------------------------------
	public void Book_Button(){
		PrologueManager.Prolrogue_Button ();
	}


	public void Awake () {

    }
    
    public void Start () {
	

    }

    public void Update () {
	
	}

    public void OnGUI () {
	
	}
    
}
