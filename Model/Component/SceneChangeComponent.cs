using UnityEngine;
using UnityEngine.SceneManagement;

namespace ETModel
{
	[ObjectSystem]
	public class SceneChangeComponentUpdateSystem : UpdateSystem<SceneChangeComponent>
	{
		public override void Update(SceneChangeComponent self)
		{
			self.Update();
		}
	}

	/// <summary>Changes the Unity scene; the task ends when the new scene has loaded. Disposing it removes it from its entity.</summary>
	public class SceneChangeComponent : Component
	{
		private AsyncOperation loadMapOperation;
		private ETTaskCompletionSource tcs;

		public ETTask ChangeSceneAsync(string sceneName)
		{
			this.tcs = new ETTaskCompletionSource();
			this.loadMapOperation = SceneManager.LoadSceneAsync(sceneName);
			return this.tcs.Task;
		}

		public void Update()
		{
			if (this.tcs == null || !this.loadMapOperation.isDone)
			{
				return;
			}
			ETTaskCompletionSource done = this.tcs;
			this.tcs = null;
			done.SetResult();
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			this.loadMapOperation = null;
			this.tcs = null;
		}
	}
}
