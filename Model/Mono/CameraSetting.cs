using UnityEngine;

namespace ETModel
{
	/// <summary>A camera's rendering settings; post-processing can be turned off where the frame rate is low. Nothing is rendered.</summary>
	public class CameraSetting : MonoBehaviour
	{
		private bool postProcess = true;

		public void SetPostProcess(bool enable)
		{
			this.postProcess = enable;
		}
	}
}
