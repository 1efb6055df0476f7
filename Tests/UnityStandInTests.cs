using System.Collections;
using DG.Tweening;
using ETHotfix;
using ETModel;
using Spine.Unity;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Tests
{
	/// <summary>The Unity engine and plug-in stand-ins as the program's code drives them from the frame loop.</summary>
	public class UnityStandInTests
	{
		private static void Near(Vector3 expected, Vector3 actual)
		{
			Assert.True((expected - actual).magnitude < 1e-4f, $"expected {expected}, got {actual}");
		}

		[Fact]
		public void AChildsWorldPlaceFollowsItsRotatedScaledParentBothWays()
		{
			GameObject parent = new GameObject("parent");
			GameObject child = new GameObject("child");
			try
			{
				parent.transform.localPosition = new Vector3(10f, 0f, 0f);
				parent.transform.localEulerAngles = new Vector3(0f, 0f, 90f);
				parent.transform.localScale = Vector3.one * 2f;
				child.transform.SetParent(parent.transform, false);
				child.transform.localPosition = new Vector3(1f, 0f, 0f);

				Near(new Vector3(10f, 2f, 0f), child.transform.position);
				Near(new Vector3(0f, 0f, 90f), child.transform.eulerAngles);
				child.transform.position = new Vector3(8f, 0f, 0f);
				Near(new Vector3(0f, 1f, 0f), child.transform.localPosition);

				// Leaving the parent keeps the world place, rotation and size.
				child.transform.SetParent(null);
				Near(new Vector3(8f, 0f, 0f), child.transform.localPosition);
				Near(Vector3.one * 2f, child.transform.localScale);
				Near(new Vector3(0f, 0f, 90f), child.transform.localEulerAngles);
			}
			finally
			{
				Object.DestroyImmediate(parent);
				Object.DestroyImmediate(child);
			}
		}

		[Fact]
		public void ACoroutineWaitingSecondsResumesOnlyAfterThem()
		{
			GameObject go = new GameObject("coroutines");
			try
			{
				bool resumed = false;
				go.AddComponent<CoroutineManager>().StartCoroutine(After(0.5f, () => resumed = true));
				Player.Frames(12);
				Assert.False(resumed);
				Player.Frames(6);
				Assert.True(resumed);
			}
			finally
			{
				Object.DestroyImmediate(go);
			}
		}

		private static IEnumerator After(float seconds, System.Action then)
		{
			yield return new WaitForSeconds(seconds);
			then();
		}

		[Fact]
		public void ATweenReachesItsEndAndCompletesUnlessKilledShort()
		{
			float value = 0f;
			int completed = 0;
			DOTween.To(() => value, v => value = v, 10f, 0.5f).SetEase(Ease.Linear).OnComplete(() => ++completed);
			Player.Frames(8);
			Assert.InRange(value, 1f, 9f);
			Assert.Equal(0, completed);
			Player.Frames(8);
			Assert.Equal(10f, value);
			Assert.Equal(1, completed);

			float killed = 0f;
			Tweener cut = DOTween.To(() => killed, v => killed = v, 5f, 1f).OnComplete(() => ++completed);
			Player.Frames(3);
			cut.Kill();
			Player.Frames(40);
			Assert.InRange(killed, 0.01f, 4.99f);
			Assert.Equal(1, completed);
			Tweener finished = DOTween.To(() => killed, v => killed = v, 5f, 1f).OnComplete(() => ++completed);
			finished.Kill(true);
			Assert.Equal(5f, killed);
			Assert.Equal(2, completed);
		}

		[Fact]
		public void ASpineAnimationCompletesOnceOrEveryLoopFromTheFrameLoop()
		{
			GameObject go = new GameObject("spine");
			try
			{
				SkeletonAnimation spine = go.AddComponent<SkeletonAnimation>();
				int completed = 0;
				spine.AnimationState.Complete += entry => ++completed;
				spine.AnimationState.SetAnimation(0, "die", false);
				Player.Frames(20);
				Assert.Equal(0, completed);
				Player.Frames(40);
				Assert.Equal(1, completed);

				spine.AnimationState.SetAnimation(0, "run", true);
				Player.Frames(95);
				Assert.Equal(4, completed);
			}
			finally
			{
				Object.DestroyImmediate(go);
			}
		}

		[Fact]
		public void PreferencesSavedByTheProgramSurviveANewRun()
		{
			Player.Start();
			PlayerPrefsComponent prefs = ETHotfix.Game.Scene.GetComponent<PlayerPrefsComponent>() ?? ETHotfix.Game.Scene.AddComponent<PlayerPrefsComponent>();
			prefs.Save("StandInTest", 3);
			prefs.Save("StandInList", new System.Collections.Generic.List<int> { 1, 2 });
			PlayerPrefs.Reload();

			Assert.Equal(3, prefs.Load<int>("StandInTest"));
			Assert.Equal(new[] { 1, 2 }, prefs.Load<System.Collections.Generic.List<int>>("StandInList"));
			Assert.Equal(7, prefs.Load("Missing", 7));
		}
	}
}
