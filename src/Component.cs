using System;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// The base of every hotfix component: an instance id while alive (0 once disposed), a parent,
	/// and an optional GameObject it stands for.
	/// </summary>
	public abstract class Component : Object, IDisposable
	{
		private bool isFromPool;

		public long InstanceId { get; private set; }

		public long Id { get; set; }

		public Component Parent { get; set; }

		public GameObject GameObject { get; protected set; }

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
			this.Parent = null;
			if (this.IsFromPool)
			{
				Game.ObjectPool.Recycle(this);
			}
		}
	}
}
