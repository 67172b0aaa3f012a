using UnityEngine;

[System.Serializable]
public class MessageBox_Skill : MonoBehaviour
{
	public GameObject ClickIcon;
	public GameObject CloseButton;

	// Use this for initialization
	public void Start ()
	{

	}

	// Update is called once per frame
	public void Update ()
	{
		// Both controls follow GUI__SkillUseOkButton_On on every frame.
		if (GameManager.GUI__SkillUseOkButton_On == true)
		{
			ClickIcon.SetActive(true);
			CloseButton.SetActive(true);
		}
		else
		{
			ClickIcon.SetActive(false);
			CloseButton.SetActive(false);
		}
	}

	// UI Button
	public void Button_Close ()
	{
		// Clicks do nothing while the flag is off. Destroy is deferred, so the phase below is
		// still set.
		if (GameManager.GUI__SkillUseOkButton_On == true)
		{
			StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click); // 메뉴 리스트에서 잘못 눌렀을 경우 재생되는 사운드
			StaticFunction.UI_MessageBoxButtonState = null;
			
			StaticFunction.UI_MessageBox = false;
			
			Destroy(this.gameObject);

			GameManager.SkillUsePlay_Phase = "SCM_LevelUpInsertSkill-1";
		}
	}
}
