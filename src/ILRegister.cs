/*
 * Sets Unity's on-demand rendering interval to 1, so every frame is rendered.
 */
using UnityEngine.Rendering;

namespace ETHotfix
{
	public static class ILRegister
	{
		public static void Register()
		{
			OnDemandRendering.renderFrameInterval = 1;
		}
	}
}
