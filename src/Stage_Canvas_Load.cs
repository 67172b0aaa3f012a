/*
 * Creates the screen-variant game canvas prefab, with StaticData.Canvas_Screen_Data added to the
 * path (for example "Prefab/UI/Game/Canvas_43"), during Awake and placed at z −10.
 */
using UnityEngine; using UnityEngine.Events; using System.Collections; using System.Collections.Generic; using Boo.Lang.Runtime;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
[System.Serializable]
public class Stage_Canvas_Load : MonoBehaviour{
	private GameObject StageObject;

	public  Stage_Canvas_Load()
	{
	}

	public virtual void Awake() =>
StageObject = Object.Instantiate((GameObject)Resources.Load((RuntimeServices.op_Addition("Prefab/UI/Game/Canvas", StaticData.Canvas_Screen_Data)), typeof(GameObject)), new Vector3(0, 0, -10), Quaternion.Euler(0, 0, 0));

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
