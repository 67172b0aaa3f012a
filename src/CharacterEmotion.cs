/*
 * Shows an emotion sprite for DestroyWait seconds and then removes it. Start applies the inspector
 * offset and tiling, may play a background sound through StaticFunction.BGSClipSound and starts
 * WaitDestroy. Its flag makes the next Update destroy the object, and until then Update can cycle
 * four columns of the texture.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class CharacterEmotion : MonoBehaviour
{
    private bool PrefabObjectDestroy;
    public float TextureOffset_x;
    public float TextureOffset_y;
    public float TextureTilling_x;
    public float TextureTilling_y;
    public float DestroyWait;
    public bool EmotionTextureAnimationOn;
    public bool ClipSoundOn;
    public int ClipSoundArray;
    private GameObject ClipSoundPrefab;
    private int framePluse;
    public float f_timePercent;
    public float f_nextTime2;
    private int frame;
    private float FrameOffset = 0.25f;
    private float f_nextTime;

    public virtual void Start()
    {
        this.gameObject.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(this.TextureOffset_x, this.TextureOffset_y);
        this.gameObject.GetComponent<Renderer>().material.mainTextureScale = new Vector2(this.TextureTilling_x, this.TextureTilling_y);
        if (ClipSoundOn == true)
        {
            StaticFunction.BGSClipSound(ClipSoundArray);
        }
        StartCoroutine(WaitDestroy());
    }

    public virtual IEnumerator WaitDestroy()
    {
        // Only raises a flag; the object is destroyed by the next Update that runs.
        yield return new WaitForSeconds(DestroyWait);
        PrefabObjectDestroy = true;
    }

    public virtual void Update()
    {
        if (EmotionTextureAnimationOn == true)
        {
            f_nextTime = Time.time;
            // When animating, the x offset becomes frame × 0.25 starting from frame 0, which
            // replaces TextureOffset_x: frames 0 to 3 give 0, 0.25, 0.5 and 0.75. The public
            // f_nextTime2 sets when the first step happens.
            if (!(f_nextTime < f_nextTime2))
            {
                this.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(frame * FrameOffset, TextureOffset_y);
                f_nextTime2 = Time.time + f_timePercent;
                frame++;
                if (frame == 4)
                {
                    frame = 0;
                }
            }
        }
        if (PrefabObjectDestroy == true)
        {
            UnityEngine.Object.DestroyImmediate(this.gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
