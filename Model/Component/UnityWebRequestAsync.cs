using System;
using UnityEngine.Networking;

namespace ETModel
{
	[ObjectSystem]
	public class UnityWebRequestUpdateSystem : UpdateSystem<UnityWebRequestAsync>
	{
		public override void Update(UnityWebRequestAsync self)
		{
			self.Update();
		}
	}

	/// <summary>
	/// One download, awaited: the task ends when the request is done, or fails with the request's
	/// error. The request stand-in reaches local files and this machine (127.0.0.1) only.
	/// </summary>
	public class UnityWebRequestAsync : Component
	{
		public UnityWebRequest Request;

		private ETTaskCompletionSource tcs;

		public void Update()
		{
			if (this.tcs == null || !this.Request.isDone)
			{
				return;
			}
			ETTaskCompletionSource done = this.tcs;
			this.tcs = null;
			if (!string.IsNullOrEmpty(this.Request.error))
			{
				done.SetException(new Exception($"request error: {this.Request.error}"));
				return;
			}
			done.SetResult();
		}

		public ETTask DownloadAsync(string url)
		{
			return this.Send(UnityWebRequest.Get(url.Replace(" ", "%20")));
		}

		public ETTask DownloadTextureAsync(string url)
		{
			return this.Send(UnityWebRequestTexture.GetTexture(url.Replace(" ", "%20")));
		}

		private ETTask Send(UnityWebRequest request)
		{
			this.tcs = new ETTaskCompletionSource();
			this.Request = request;
			this.Request.SendWebRequest();
			return this.tcs.Task;
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			this.Request?.Dispose();
			this.Request = null;
			this.tcs = null;
		}
	}
}
