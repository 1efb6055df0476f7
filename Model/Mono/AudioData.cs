using UnityEngine;

namespace ETModel
{
	/// <summary>The sound of an audio prefab in a bundle.</summary>
	public class AudioData : MonoBehaviour
	{
		public AudioClip audioClip;
	}
}
