using UnityEngine;

namespace ETModel
{
	/// <summary>Ties a GameObject to the component that it stands for, so that code holding the object (a collider hit) finds the component.</summary>
	public class ComponentView : MonoBehaviour
	{
		public object Component;
	}
}
