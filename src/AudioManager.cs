using UnityEngine;

namespace WelbeVel
{
    public class AudioManager : Singleton<AudioManager>
    {
        public enum AudioType { Music, FX }

        public AudioSource music;
        public AudioSource fx;

        public void PlayMusic(AudioClip clip, float volume)
        {
            music.clip = clip;
            music.volume = volume;
            music.Play();
        }

        public void StopMusic()
        {
            music.Stop();
        }

        public void PlayOneShot(AudioClip clip, float volume, AudioType type)
        {
            (type == AudioType.Music ? music : fx).PlayOneShot(clip, volume);
        }
    }
}
