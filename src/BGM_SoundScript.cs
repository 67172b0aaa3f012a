/*
 * Plays the attached AudioSource as background music at a volume equal to the master percentage
 * times the BGM percentage. It fades in from zero when the source starts silent, and it fades out
 * and destroys its object once the global BGM-off flag or its own ThisAudio_FadeOut flag is set.
 */
using UnityEngine;

[System.Serializable]
public class BGM_SoundScript : MonoBehaviour {

	bool BGM_Sound_FadeIn;
	bool BGM_Sound_SubObjectStart;
	float Audio_FadeIn;
	bool BGM_SoundOff_Start;
	float AudioOff_FadeOut;
	public bool ThisAudio_FadeOut;

	public void Awake(){
	}

	void Start(){
		BGM_Sound_SubObjectStart = false;
		BGM_SoundOff_Start = false;
		// A source set to volume 0 in the prefab takes the fade-in path. Any other volume jumps
		// straight to the target: master 80 and BGM 50 give 0.8 * 0.5 = 0.4.
		if(GetComponent<AudioSource>().volume == 0){
			Audio_FadeIn = 0;
			BGM_Sound_FadeIn = true;
		}
		else
			GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGM_SoundVolumeFloat * 0.01f);
		
		GetComponent<AudioSource>().Play();
	}

	void Update(){
		if(gameObject){
			if(BGM_Sound_FadeIn == true && GetComponent<AudioSource>().volume <= StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGM_SoundVolumeFloat * 0.01f)){		//0으로 시작해서 약 3초동안 올라감
				// The volume rises by 0.3 per second, so a target of 0.4 is reached in about 1.3
				// s.
				Audio_FadeIn += 0.3f * Time.deltaTime;
				Audio_FadeIn = Mathf.Clamp01 (Audio_FadeIn);
				
				GetComponent<AudioSource>().volume = Audio_FadeIn;
				
				if(GetComponent<AudioSource>().volume >= StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGM_SoundVolumeFloat * 0.01f))
					BGM_Sound_FadeIn = false;
			}

			if(StaticData.BGM_SoundOff == true || ThisAudio_FadeOut == true)		//BGM 사라질 때 조건
			{
				// The fade-out starts once, from the current target volume rather than from the
				// volume the source is playing at.
				if( !BGM_SoundOff_Start){
					AudioOff_FadeOut = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGM_SoundVolumeFloat * 0.01f);
					BGM_SoundOff_Start = true;
				}
				AudioOff_FadeOut += -0.3f * Time.deltaTime;
				AudioOff_FadeOut = Mathf.Clamp01 (AudioOff_FadeOut);
				GetComponent<AudioSource>().volume = AudioOff_FadeOut;
				// Starting from 0.4 and falling 0.3 per second, the object is destroyed after
				// about 1.3 s.
				if(GetComponent<AudioSource>().volume <= 0)
					DestroyImmediate(gameObject);
			}
		}
	}
}
