/*
	此文件由fgui工具生成，不要直接修改它
	*/
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// Forwards creation through ComponentFactory with a GObject to FUIPANDAAperture.Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIPANDAApertureAwakeSystem : AwakeSystem<FUIPANDAAperture, GObject> 
	{
		public override void Awake(FUIPANDAAperture self, GObject go) 
		{
			self.Awake(go);
		}
	}
}
