// Stand-in for UnityEngine.ParticleSystem (Unity engine): plain playing state, no particles.
namespace UnityEngine
{
    public partial class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public bool isPaused { get; private set; }

        public bool isStopped => !this.isPlaying && !this.isPaused;

        public void Play()
        {
            this.isPlaying = true;
            this.isPaused = false;
        }

        public void Pause()
        {
            this.isPlaying = false;
            this.isPaused = true;
        }

        public void Stop()
        {
            this.isPlaying = false;
            this.isPaused = false;
        }

        public bool IsAlive()
        {
            // Unity's IsAlive also counts particles still alive after Stop, but this stub has no
            // particles, so only playing or paused counts.
            return this.isPlaying || this.isPaused;
        }
    }
}
