/*
 * Forwards the awake call, with its GObject, to FUIAperture.Awake, which does the binding.
 */
using FairyGUI;
using ETModel;
using DG.Tweening;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIApertureAwakeSystem : AwakeSystem<FUIAperture, GObject> 
	{
		public override void Awake(FUIAperture self, GObject go)
		{
			self.Awake(go);
		}
	}
}
