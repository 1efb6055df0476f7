using UnityEngine;

namespace ETModel
{
	/// <summary>Sets the text of the NGUI label on its object and the sorting order of the label's renderer.</summary>
	public class UILabelTools : MonoBehaviour
	{
		public void SetText(string text)
		{
			UILabel label = this.GetComponent<UILabel>();
			if (label != null)
			{
				label.text = text;
			}
		}

		public void SetMeshRenderSortingOrder(int sortingOrder)
		{
			MeshRenderer meshRenderer = this.GetComponent<MeshRenderer>();
			if (meshRenderer != null)
			{
				meshRenderer.sortingOrder = sortingOrder;
			}
		}
	}
}
