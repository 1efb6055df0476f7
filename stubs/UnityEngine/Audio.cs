// Stand-ins for UnityEngine.AudioSource and AudioClip (Unity engine): plain state, nothing is heard.
// A .wav file in a bundle loads as an AudioClip whose length comes from its header.
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public partial class AudioClip : Object
    {
        private float seconds;

        public float length => this.seconds;

        [ModuleInitializer]
        internal static void AddLoader()
        {
            AssetBundle.loaders[".wav"] = path => new AudioClip { seconds = WaveLength(File.ReadAllBytes(path)) };
        }

        /// <summary>The play time of RIFF/WAVE data: data bytes over bytes a second (0 where it is not WAVE).</summary>
        private static float WaveLength(byte[] data)
        {
            if (data.Length < 12 || data[0] != 'R' || data[1] != 'I' || data[2] != 'F' || data[3] != 'F')
            {
                return 0f;
            }
            int bytesPerSecond = 0;
            for (int at = 12; at + 8 <= data.Length;)
            {
                string id = System.Text.Encoding.ASCII.GetString(data, at, 4);
                int size = BitConverter.ToInt32(data, at + 4);
                if (id == "fmt " && at + 20 <= data.Length)
                {
                    bytesPerSecond = BitConverter.ToInt32(data, at + 16);
                }
                else if (id == "data")
                {
                    return bytesPerSecond > 0 ? (float)size / bytesPerSecond : 0f;
                }
                at += 8 + size + (size & 1);
            }
            return 0f;
        }
    }

    public partial class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool mute;
        public bool playOnAwake = true;
        public float volume = 1f;
        public float pitch = 1f;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            this.isPlaying = this.clip != null;
        }

        public void PlayOneShot(AudioClip shot)
        {
        }

        public void PlayOneShot(AudioClip shot, float volumeScale)
        {
        }

        public void Stop()
        {
            this.isPlaying = false;
        }
    }
}
