using UnityEngine;

namespace ETModel
{
	/// <summary>
	/// The touch events of an object for the hotfix code: click, press and release, and a click on a
	/// masked button. The player has no touch screen, so the events are raised only by code.
	/// </summary>
	public class ExtUIEventListener : MonoBehaviour
	{
		public delegate void VoidDelegate(GameObject go);

		public delegate void BoolDelegate(GameObject go, bool state);

		public VoidDelegate onClick;
		public VoidDelegate onMaskClick;
		public BoolDelegate onPress;

		public static ExtUIEventListener Get(GameObject go)
		{
			ExtUIEventListener listener = go.GetComponent<ExtUIEventListener>();
			return listener != null ? listener : go.AddComponent<ExtUIEventListener>();
		}
	}
}
