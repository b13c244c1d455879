// Stand-in for Unity's audio: AudioSource logs Play/Stop/Pause and keeps isPlaying; AudioMixer keeps
// its exposed parameters. No sound is made.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Debug.Log("[Audio] " + name + " play");
        }

        public void Stop()
        {
            isPlaying = false;
            Debug.Log("[Audio] " + name + " stop");
        }

        public void Pause()
        {
            isPlaying = false;
            Debug.Log("[Audio] " + name + " pause");
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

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
