/*
 * Sets Time.timeScale to 1, then plays the ParticleSystem on the GameObject named "11" and reads
 * its state properties.
 */
using UnityEngine;

namespace ETHotfix
{
	public static class ILHelper
	{
        public static void IL()
        {
            Time.timeScale = 1;

            var come1 = GameObject.Find("11").GetComponent<ParticleSystem>();
            come1.Play();
            // Each status value is converted to a string and then discarded.
            come1.isPlaying.ToString();
            come1.isPaused.ToString();
            come1.IsAlive().ToString();
            come1.isStopped.ToString();

        }
    }
}
