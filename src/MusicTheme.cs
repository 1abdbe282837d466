/*
 * Plays a looping music clip on one named object that survives scene loads, and fades its volume
 * between zero and maxVolume. FadeIn starts playback and ramps up, FadeOut ramps down, and Update
 * applies the ramp each frame and stops the clip at zero volume.
 */
using UnityEngine;

public class MusicTheme : MonoBehaviour
{
    public AudioClip music;

    public float maxVolume;
    GameObject musicObject;
    float fadeTime;
    float fadeCurrent;
    float fadeDirection;

    void Awake()
    {
        // A scene loaded again takes over the music object it left, so only one keeps playing.
        musicObject = GameObject.Find("advs_music_Theme");
        if (musicObject != null)
            return;
        musicObject = new GameObject("advs_music_Theme");
        GameObject.DontDestroyOnLoad(musicObject);
    }

    void EnsurePlaying()
    {
        if (musicObject.audio != null)
            musicObject.audio.clip = music;
        else
        {
            // Loop is set only when the AudioSource is added here.
            musicObject.AddComponent<AudioSource>();
            musicObject.audio.clip = music;
            musicObject.audio.loop = true;
        }
        
        if (!musicObject.audio.isPlaying)
            musicObject.audio.Play();
    }
    public void FadeIn()
    {
        EnsurePlaying();
        fadeDirection = 1;
    }

    public void FadeOut()
    {
        fadeDirection = -1;
    }

    // Update is called once per frame
    void Update ()
    {
        fadeTime = 1f;
        // fadeDirection starts at zero, so nothing fades until FadeIn or FadeOut is called; with
        // fadeTime 1 a full fade takes one second.
        fadeCurrent += fadeDirection * (Time.deltaTime / fadeTime);
        fadeCurrent = Mathf.Clamp01(fadeCurrent);

        if (musicObject.audio == null)
            return;

        if (musicObject.audio.volume != maxVolume * fadeCurrent)
        {
            musicObject.audio.volume = maxVolume * fadeCurrent;

            // A stopped clip restarts through EnsurePlaying on the next FadeIn.
            if (musicObject.audio.volume == 0)
                musicObject.audio.Stop();
        }
    }
}
