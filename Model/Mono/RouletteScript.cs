using System;
using System.Collections.Generic;
using UnityEngine;

namespace ETModel
{
	/// <summary>
	/// The roulette wheel: SetResult takes the server's result (the winning id, the wheel position and
	/// the lights of a cup run), RunResult spins the wheel on its object for SpinSeconds, slowing down,
	/// and then reports the id through showResult. Init stops it and turns it back to the start.
	/// </summary>
	public class RouletteScript : MonoBehaviour
	{
		private const float SpinSeconds = 3f;

		/// <summary>Degrees a second at the start of a spin.</summary>
		private const float StartSpeed = 720f;

		public Action<int> showResult;

		private int resultId;
		private int resultPos;
		private float spinLeft = -1f;

		public List<int> CupResult { get; private set; } = new List<int>();

		public void Init()
		{
			this.spinLeft = -1f;
			this.transform.localRotation = Quaternion.identity;
		}

		public void SetResult(int id, int pos, IEnumerable<int> aLights)
		{
			this.resultId = id;
			this.resultPos = pos;
			this.CupResult = new List<int>(aLights);
		}

		public void RunResult()
		{
			this.spinLeft = SpinSeconds;
		}

		private void Update()
		{
			if (this.spinLeft < 0f)
			{
				return;
			}
			this.spinLeft -= Time.deltaTime;
			float speed = StartSpeed * Mathf.Max(this.spinLeft, 0f) / SpinSeconds;
			this.transform.Rotate(new Vector3(0f, 0f, -speed * Time.deltaTime));
			if (this.spinLeft <= 0f)
			{
				this.spinLeft = -1f;
				this.showResult?.Invoke(this.resultId);
			}
		}
	}
}
