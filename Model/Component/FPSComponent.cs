using UnityEngine;

namespace ETModel
{
	[ObjectSystem]
	public class FPSComponentUpdateSystem : UpdateSystem<FPSComponent>
	{
		public override void Update(FPSComponent self)
		{
			self.Update();
		}
	}

	/// <summary>Measures the frame rate over each second of the player's frame time.</summary>
	public class FPSComponent : Component
	{
		private int frames;
		private float seconds;

		/// <summary>Frames a second over the last whole second; -1 until one has passed.</summary>
		private float fps = -1f;

		public void Update()
		{
			++this.frames;
			this.seconds += Time.unscaledDeltaTime;
			if (this.seconds >= 1f)
			{
				this.fps = this.frames / this.seconds;
				this.frames = 0;
				this.seconds = 0f;
			}
		}

		/// <summary>Whether the frame rate is at least fps (true until a second has been measured).</summary>
		public bool IsStandFPS(int fps)
		{
			return this.fps < 0f || this.fps >= fps;
		}
	}
}
