using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIAwakeSystem : AwakeSystem<FUI, GObject>
	{
		public override void Awake(FUI self, GObject gObject)
		{
			self.GObject = gObject;
		}
	}

	/// <summary>
	/// An entity around a FairyGUI object: the base of the generated bindings. Its name is the
	/// object's name; the FUIs added to it are kept by name (and their objects made its children
	/// when asked), and are disposed with it.
	/// </summary>
	public class FUI : Entity
	{
		public GObject GObject;

		/// <summary>The object belongs to a FairyGUI pool (a list's items): disposing leaves it alive.</summary>
		public bool isFromFGUIPool;

		private readonly Dictionary<string, FUI> children = new Dictionary<string, FUI>();

		public string Name
		{
			get => this.GObject?.name;
			set
			{
				if (this.GObject != null)
				{
					this.GObject.name = value;
				}
			}
		}

		public bool Visible
		{
			get => this.GObject.visible;
			set => this.GObject.visible = value;
		}

		public bool IsComponent => this.GObject is GComponent;

		public void SetScale(float x, float y)
		{
			this.GObject.SetScale(x, y);
		}

		public void SetPosition(float x, float y)
		{
			this.GObject.SetPosition(x, y, this.GObject.z);
		}

		public void MakeFullScreen()
		{
			this.GObject.MakeFullScreen();
		}

		public void MakeFullScreenAndCenter()
		{
			this.GObject.MakeFullScreen();
			this.GObject.Center();
		}

		public void Add(FUI ui, bool asChildGObject)
		{
			this.Register(ui);
			if (asChildGObject && this.IsComponent)
			{
				this.GObject.asCom.AddChild(ui.GObject);
			}
		}

		/// <summary>Adds the FUI by name and shows its object as a popup of the root.</summary>
		public void ShowPopup(FUI ui, bool asChildGObject)
		{
			this.Register(ui);
			if (asChildGObject && this.IsComponent)
			{
				GRoot.inst.ShowPopup(ui.GObject);
			}
		}

		private void Register(FUI ui)
		{
			if (ui == null || ui.IsDisposed)
			{
				throw new Exception("ui can not be null or disposed");
			}
			if (string.IsNullOrWhiteSpace(ui.Name))
			{
				throw new Exception("ui.Name can not be empty");
			}
			if (this.children.ContainsKey(ui.Name))
			{
				throw new Exception($"ui.Name({ui.Name}) already exist");
			}
			this.children.Add(ui.Name, ui);
			ui.Parent = this;
		}

		/// <summary>Takes the FUI of that name out and disposes it; an unknown name does nothing.</summary>
		public void Remove(string name)
		{
			if (!this.children.TryGetValue(name, out FUI ui))
			{
				return;
			}
			this.children.Remove(name);
			ui.Dispose();
		}

		public FUI Get(string name)
		{
			this.children.TryGetValue(name, out FUI ui);
			return ui;
		}

		public FUI[] GetAll()
		{
			return this.children.Values.ToArray();
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			if (this.Parent is FUI parent && this.Name != null && parent.children.TryGetValue(this.Name, out FUI held) && held == this)
			{
				parent.children.Remove(this.Name);
			}
			base.Dispose();
			foreach (FUI ui in this.children.Values.ToArray())
			{
				ui.Dispose();
			}
			this.children.Clear();
			if (!this.isFromFGUIPool)
			{
				this.GObject?.Dispose();
			}
			this.GObject = null;
			this.isFromFGUIPool = false;
		}
	}
}
