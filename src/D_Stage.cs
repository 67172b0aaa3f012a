/*
 * Unloads unused resources, waits 0.01 s, runs the StageInsert step, then loads the scene named in
 * the inspector field DummyStage.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class D_Stage : MonoBehaviour {
	[SerializeField]
	string DummyStage;

	void OnGUI () {
	}

	public void Awake(){
	}

	IEnumerator Start(){
		Resources.UnloadUnusedAssets();
		yield return new WaitForSeconds(0.01f);
		yield return StartCoroutine("StageInsert");
		SceneManager.LoadScene(DummyStage);
	}

	public void Update () {

	}

	public void StageInsert(){
	}
}
