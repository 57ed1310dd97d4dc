/*
 * Plays sound effects and voice lines from clips under Resources/Audio. On the first play call,
 * both AudioSources are created on one new GameObject. Effects go through PlayOneShot, so they can
 * overlap, while a new voice replaces the one still playing.
 */
using UnityEngine;

namespace Calratec
{
    /// <summary>
    /// 声音：音效和语音各用一个 AudioSource，声音由 Resources/Audio 载入
    /// </summary>
    public class CAudioManager : ISingleton<CAudioManager>
    {
        private AudioSource Sound_;
        private AudioSource Voice_;

        public void PlayAudio(string name)
        {
            Init();
            Sound_.PlayOneShot(Load(name));
        }

        // 播放语音前停掉正在播放的语音
        public void PlayVioce(string name)
        {
            Init();
            Voice_.Stop();
            Voice_.clip = Load(name);
            Voice_.Play();
        }

        private void Init()
        {
            // Both sources are created together, so a non-null Sound_ means Voice_ exists too.
            if (Sound_ != null) return;
            GameObject obj = new GameObject("AudioManager");
            Sound_ = obj.AddComponent<AudioSource>();
            Voice_ = obj.AddComponent<AudioSource>();
        }

        private AudioClip Load(string name)
        {
            return Resources.Load("Audio/" + name, typeof(AudioClip)) as AudioClip;
        }
    }
}
