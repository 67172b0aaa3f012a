/*
 * Keeps an ambience loop going as a chain of overlapping instances. Each instance fades in if it
 * starts silent. 1.5 s before its clip ends, it spawns the next instance from
 * StaticData.BGSSoundObject_Path at the camera with volume 0, then fades itself out and destroys
 * itself. The new instance is stored in one of two shared StaticData slots. The global BGS-off
 * flag or its own ThisAudio_FadeOut flag also fades the instance out and destroys it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BGS_SoundScript : MonoBehaviour {
	float ClipSoundLength_FadeStart;		//현재 재생중인 사운드가 끝나는 시간보다 1.5초 빠른 시간
	bool BGSSound_FadeIn;
	bool BGSSound_FadeOut;					//클립으로 인스턴스한 BGS FadeOut
	bool BGSSound_SubObjectStart;
	float Audio_FadeIn;
	float Audio_FadeOut;
	bool ThisGameObject;					//이 오브젝트가 아직 사라지지 않았을 때 true
	bool BGSSoundOff_Start;
	float AudioOff_FadeOut;
	public bool ThisAudio_FadeOut;

	public void Awake(){
		BGSSound_SubObjectStart = false;
		// This is the moment the crossfade begins: a 10 s clip gives 8.5 s.
		ClipSoundLength_FadeStart = GetComponent<AudioSource>().clip.length-1.5f;		//현재 재생중인 사운드가 끝나는 시간보다 1.5초 빠른 시간
	}
	
	IEnumerator Start(){
		ThisGameObject = true;
		BGSSoundOff_Start = false;
		if(GetComponent<AudioSource>().volume == 0){
			Audio_FadeIn = 0;
			BGSSound_FadeIn = true;
		}

		GetComponent<AudioSource>().Play();
		// Start waits out that time, then raises the flag that Update acts on.
		yield return new WaitForSeconds(ClipSoundLength_FadeStart);
		BGSSound_FadeOut = true;
	}

	void Update(){
		if(gameObject){
			if(BGSSound_FadeIn == true && GetComponent<AudioSource>().volume <= StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGS_SoundVolumeFloat * 0.01f)){		//0으로 시작해서 약 5초동안 올라감
				// The volume rises by 0.2 per second, so a target of 0.4 is reached in 2 s.
				Audio_FadeIn += 0.2f * Time.deltaTime;
				Audio_FadeIn = Mathf.Clamp01 (Audio_FadeIn);
				
				GetComponent<AudioSource>().volume = Audio_FadeIn;
				
				if(GetComponent<AudioSource>().volume >= StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGS_SoundVolumeFloat * 0.01f))
					BGSSound_FadeIn = false;
			}

			// With no resource path set, the crossfade branch never runs, even after the flag is
			// raised.
			if (BGSSound_FadeOut == true && ThisGameObject == true && StaticData.BGSSoundObject_Path != null) {	// * FadeOut 되는 시간이 BGS.clip.length 보다 크기때문에 StaticData.BGSSoundObject(하위BGS) 인스턴스 *
				// The spawn happens once per instance and fills the slot other than the one
				// already in use, checking _Sub first. If neither slot holds a live object,
				// nothing is spawned and the check repeats next frame while the fade-out below
				// still runs.
				if(!BGSSound_SubObjectStart){
					Audio_FadeOut = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGS_SoundVolumeFloat * 0.01f);
					if(StaticData.BGSSoundObject_Sub){
						BGSSound_SubObjectStart = true;
						StaticData.BGSSoundObject = (GameObject)Instantiate(Resources.Load(StaticData.BGSSoundObject_Path), new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z), Quaternion.Euler(0, -180, 0));
						// Volume 0 sends the new instance down the fade-in path in its own Start.
						StaticData.BGSSoundObject.GetComponent<AudioSource>().volume = 0;
					}
					else if(StaticData.BGSSoundObject){
						BGSSound_SubObjectStart = true;
						StaticData.BGSSoundObject_Sub = (GameObject)Instantiate(Resources.Load(StaticData.BGSSoundObject_Path), new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z), Quaternion.Euler(0, -180, 0));
						StaticData.BGSSoundObject_Sub.GetComponent<AudioSource>().volume = 0;
					}
				}
				// Starting from a target of 0.4, this instance reaches 0 in 2 s while the new one
				// rises at the same rate.
				Audio_FadeOut += -0.2f * Time.deltaTime;
				Audio_FadeOut = Mathf.Clamp01 (Audio_FadeOut);
				GetComponent<AudioSource>().volume = Audio_FadeOut;
				if(GetComponent<AudioSource>().volume <= 0){
					DestroyImmediate(gameObject);
					ThisGameObject = false;
				}
			}

			// This block is skipped when the crossfade branch above destroyed the object in this
			// same frame.
			if(ThisGameObject == true)
			{
				if(StaticData.BGSSoundOff == true || ThisAudio_FadeOut == true)		//BGS 사라질 때 조건
				{
					if( !BGSSoundOff_Start){
						// This fade-out also starts once, from the target volume.
						AudioOff_FadeOut = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGS_SoundVolumeFloat * 0.01f);
						BGSSoundOff_Start = true;
					}
					AudioOff_FadeOut -= 0.2f * Time.deltaTime;
					AudioOff_FadeOut = Mathf.Clamp01 (AudioOff_FadeOut);
					GetComponent<AudioSource>().volume = AudioOff_FadeOut;
					if(GetComponent<AudioSource>().volume <= 0){
						DestroyImmediate(gameObject);
						ThisGameObject = false;
					}
				}
			}
		}
	}
}
