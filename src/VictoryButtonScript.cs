/*
 * Spawns the victory bonus stage prefab at the origin and keeps it in StaticData.SystemSubCanvas.
 */
using UnityEngine;

public class VictoryButtonScript : MonoBehaviour {

	void Awake () {
	
	}
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void GoVictoryBonusStage ()
	{				
		StaticData.SystemSubCanvas  =  Instantiate (Resources.Load ("Prefab/UI/Game/Victory_Stage", typeof(GameObject)),new Vector3 (0, 0, 0),Quaternion.Euler (0, 0, 0)) as GameObject;
	}
	
	void OnGUI () {
		
	}

}
