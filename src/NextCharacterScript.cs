/*
 * Each frame, shows the next-enemy sprite when GameManager.NextCharacterButton_SelectCharacterType
 * is "enemy", and the next-friend sprite for any other value.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class NextCharacterScript : MonoBehaviour
{
	public GameObject Button;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (GameManager.NextCharacterButton_SelectCharacterType == "enemy")
		{
			Button.GetComponent<Image>().sprite = (Sprite) Resources.Load("Texture/B6_NewButton/NextEnemyButton", typeof(Sprite));
		}
		else
		{
			Button.GetComponent<Image>().sprite = (Sprite) Resources.Load("Texture/B6_NewButton/NextFriendButton", typeof(Sprite));
		}
	}
}
