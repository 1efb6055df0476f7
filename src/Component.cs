using System;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// The base of every hotfix component: an instance id while alive (0 once disposed), a parent,
	/// and the GameObject it stands for. A component not marked [HideInHierarchy] gets its own
	/// GameObject (named after its type, under "Global", with a ComponentView) when it is first asked
	/// for, and loses it when disposed; a [HideInHierarchy] one sets its GameObject itself. Disposing
	/// it destroys the GameObject it holds, either way, as the framework's component does.
	/// </summary>
	public abstract class Component : Object, IDisposable
	{
		private bool isFromPool;

		public long InstanceId { get; private set; }

		public long Id { get; set; }

		public Component Parent { get; set; }

		private GameObject gameObject;
		private bool ownGameObject;

		public GameObject GameObject
		{
			get
			{
				if (this.gameObject == null && !this.IsDisposed && !this.GetType().IsDefined(typeof (HideInHierarchy), true))
				{
					this.gameObject = new GameObject(this.GetType().Name);
					GameObject global = GameObject.Find("/Global");
					if (global != null)
					{
						this.gameObject.transform.SetParent(global.transform, false);
					}
					this.gameObject.AddComponent<ETModel.ComponentView>().Component = this;
					this.ownGameObject = true;
				}
				return this.gameObject;
			}
			protected set
			{
				this.gameObject = value;
				this.ownGameObject = false;
			}
		}

		public bool IsDisposed => this.InstanceId == 0;

		public bool IsFromPool
		{
			get { return this.isFromPool; }
			set
			{
				this.isFromPool = value;
				if (value && this.InstanceId == 0)
				{
					this.InstanceId = ETModel.IdGenerater.GenerateInstanceId();
				}
			}
		}

		public Entity Entity => this.Parent as Entity;

		protected Component()
		{
			this.InstanceId = ETModel.IdGenerater.GenerateInstanceId();
			this.Id = this.InstanceId;
		}

		public T GetParent<T>() where T : Component
		{
			return this.Parent as T;
		}

		public virtual void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			Game.EventSystem.Destroy(this);
			Game.EventSystem.Remove(this.InstanceId);
			this.InstanceId = 0;
			if (this.Parent is Entity entity && !entity.IsDisposed)
			{
				entity.Detach(this);
			}
			if (this.gameObject != null)
			{
				UnityEngine.Object.Destroy(this.gameObject);
			}
			if (this.ownGameObject)
			{
				this.gameObject = null;
				this.ownGameObject = false;
			}
			if (this.IsFromPool)
			{
				Game.ObjectPool.Recycle(this);
			}
		}
	}
}
