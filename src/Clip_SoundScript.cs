/*
 * Plays a one-shot clip and destroys its object once the clip's length has passed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Clip_SoundScript : MonoBehaviour {
	
	float ClipSoundLength;		//클립 길이만큼 재생 후 Clip_Sound 인스턴스 삭제
	public string Clip_Type;

	public void Awake(){

	}


	IEnumerator Start(){
		// Only "ButtonClick" clips are rescaled, by the master, clip and manual percentages: 100,
		// 50 and 80 give 0.4. Other clips keep their prefab volume.
		if(Clip_Type == "ButtonClick")
			GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.Clip_SoundVolumeFloat * 0.01f) * (StaticFunction.ClipMenualvolume * 0.01f);

		GetComponent<AudioSource>().Play();
		ClipSoundLength = GetComponent<AudioSource>().clip.length;
		yield return new WaitForSeconds(ClipSoundLength);
		Destroy(gameObject);
	}

	void Update(){

	}
}
