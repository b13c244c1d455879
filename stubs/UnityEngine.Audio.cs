// Stand-in for Unity's audio: AudioSource logs Play/Stop/Pause/UnPause and keeps isPlaying (UnPause
// resumes only a paused source); AudioMixer keeps its exposed parameters. No sound is made.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        bool paused;

        public void Play()
        {
            isPlaying = true;
            paused = false;
            Debug.Log("[Audio] " + name + " play");
        }

        public void Stop()
        {
            isPlaying = false;
            paused = false;
            Debug.Log("[Audio] " + name + " stop");
        }

        public void Pause()
        {
            paused |= isPlaying;
            isPlaying = false;
            Debug.Log("[Audio] " + name + " pause");
        }

        public void UnPause()
        {
            if (paused)
            {
                isPlaying = true;
                paused = false;
                Debug.Log("[Audio] " + name + " unpause");
            }
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

        /// <summary>
        /// Stores any name and returns true; Unity's AudioMixer returns false unless the name is an
        /// exposed parameter.
        /// </summary>
        public bool SetFloat(string name, float value)
        {
            parameters[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value)
        {
            return parameters.TryGetValue(name, out value);
        }
    }
}
