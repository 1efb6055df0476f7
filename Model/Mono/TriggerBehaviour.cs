using System;
using UnityEngine;

namespace ETModel
{
	/// <summary>Passes the trigger messages of its collider to the hotfix code that set the actions.</summary>
	public class TriggerBehaviour : MonoBehaviour
	{
		public Action<Collider> action;
		public Action<Collider> action_Stay;

		private void OnTriggerEnter(Collider other)
		{
			this.action?.Invoke(other);
		}

		private void OnTriggerStay(Collider other)
		{
			this.action_Stay?.Invoke(other);
		}
	}
}
