using UnityEngine;

namespace ETModel
{
	/// <summary>
	/// A MonoBehaviour that hotfix components add to their GameObject to run coroutines on it
	/// (StartCoroutine, StopCoroutine, StopAllCoroutines), since they are not MonoBehaviours themselves.
	/// </summary>
	public class CoroutineManager : MonoBehaviour
	{
	}
}
