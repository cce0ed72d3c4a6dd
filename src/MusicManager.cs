/*
 * Keeps a single persistent music player and fades its volume out on demand. Awake records the
 * starting volume once. The fade coroutine restores that volume either when it finishes or when
 * PlayMusic sets quitFadeout mid-fade.
 */
using UnityEngine;
using System.Collections;

public class MusicManager : MonoBehaviour
{
	private static MusicManager instance = null;

	public static MusicManager Instance
	{
		get
		{
			return instance;
		}
	}

    private bool quitFadeout;
    private float volumeOrigin;

	void Awake()
	{
		if (instance != null && instance != this)
		{
			Destroy(this);
            Destroy(this.gameObject);
			return;
		} else
		{
			instance = this;
			DontDestroyOnLoad(this);
            volumeOrigin = GetComponent<AudioSource>().volume;
		}
	}

	public void PlayMusic()
	{
        // Setting the flag makes a running fade stop on its next frame and restore volumeOrigin.
        quitFadeout = true;
		this.GetComponent<AudioSource>().enabled = true;
		this.GetComponent<AudioSource>().Play();
	}
    public void stopMusic() {
        this.GetComponent<AudioSource>().Stop();
    }
    public void FadeOutHomeMusic()
    {
        if(this.GetComponent<AudioSource>() != null && this.GetComponent<AudioSource>().clip != null){
            quitFadeout = false;
            // One fade at a time: a second would miss the flag that the first clears.
            StopAllCoroutines();
            StartCoroutine(FadeOutHomeMusicCoroutine());
        }
    }
	IEnumerator FadeOutHomeMusicCoroutine()
	{
		if(this.GetComponent<AudioSource>() != null)
		{
			while (this.GetComponent<AudioSource>().volume > 0.01f)
			{
				// Each frame removes 1.5% of the remaining volume. From 1.0 the volume falls below
				// 0.01 after about 305 frames, near five seconds at 60 fps.
				GetComponent<AudioSource>().volume = Mathf.Lerp(GetComponent<AudioSource>().volume, 0f, 0.015f);
				yield return 0;
                // Playing again during a fade ends the fade and restores the starting volume.
                if (quitFadeout){
                    quitFadeout = false;
                    this.GetComponent<AudioSource>().volume = volumeOrigin;
                    yield break;
                }
			}

         	this.GetComponent<AudioSource>().Stop();
         	this.GetComponent<AudioSource>().volume = volumeOrigin;
		}
	}

}
