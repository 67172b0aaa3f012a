/*
 * Confirmation dialog. Yes destroys it and sets Load_UI.Loadgo to "SaveData". No destroys it and
 * clears the StaticFunction_UI_MessageBox flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class Message_Overwrite : MonoBehaviour//タイトル画面にステージの情報を上書き
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Overwrite_Yes()
	{
		StaticFunction.ButtonClickSound(26);
		Destroy(gameObject);
		Load_UI.Loadgo = "SaveData";
	}

	public virtual void Overwrite_No()
	{
		StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
		Destroy(gameObject);
		// Only No clears the message box flag here.
		StaticSystemFunction.StaticFunction_UI_MessageBox = false;
	}

	public virtual void Main()
	{
	}
}
