/*
 * Builds a root FUI around GRoot.inst on awake and forwards adding, removing, looking up and
 * popping up UIs to it. Every forward is null-conditional, so once Dispose clears Root they do
 * nothing, and Get and GetAll return null.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIComponentAwakeSystem : AwakeSystem<FUIComponent>
	{
		public override void Awake(FUIComponent self)
		{
			self.Root = ComponentFactory.Create<FUI, GObject>(GRoot.inst);
		}
	}

	public class FUIComponent : Component
	{
		public FUI Root;

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			this.Root.Dispose();
			this.Root = null;
		}
		
		public void ShowPopup(FUI ui, bool asChildGObject)
		{
			this.Root?.ShowPopup(ui, asChildGObject);
		}
		
		public void Add(FUI ui, bool asChildGObject = false)
		{
			this.Root?.Add(ui, asChildGObject);
		}

		public void Remove(string name)
		{
			this.Root?.Remove(name);
		}

		public FUI Get(string name)
		{
			return this.Root?.Get(name);
		}
		
		public FUI[] GetAll()
		{
			return this.Root?.GetAll();
		}
		
		/// <summary>
		/// Removes each UI by its name from the array GetAll returned; a null Root leaves nothing
		/// to clear.
		/// </summary>
		public void Clear()
		{
			FUI[] uis = this.GetAll();
			if(uis == null)
				return;
			foreach (FUI ui in uis)
			{
				this.Remove(ui.Name);
			}
		}
	}
}
