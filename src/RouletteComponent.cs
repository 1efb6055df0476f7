/*
 * Instantiates the roulette prefab, drives its RouletteScript and routes a finished spin either to
 * the cup run or to the history view. A spin starts only once both SetResult and RunResult have
 * been called, in either order: the second call finds the other's flag set, clears both flags and
 * starts the music and the spin.
 */
using ETModel;
using Google.Protobuf.Collections;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class RouletteComponentAwakeSystem:AwakeSystem<RouletteComponent>
	{
		public override void Awake(RouletteComponent self)
		{
			self.Awake();
		}
	}
	
	
	public class RouletteComponent:Component
	{
		private GameObject go;

		private RouletteScript rouletteScript;

		private bool IsReturnResult;
		private bool IsStartRun;
		public void Awake()
		{
			GameObject prefab = (GameObject)ETModel.Game.Scene.GetComponent<ResourcesComponent>().GetAsset(
				"mmjl/rouletteview.unity3d", "RouletteView");
			this.go = UnityEngine.Object.Instantiate(prefab);
			this.rouletteScript = GameObjectHelper.Get<GameObject>(this.go, "xuan").GetComponent<RouletteScript>();
			// The script calls ShowResult back when its spin ends.
			this.rouletteScript.showResult = this.ShowResult;
			
			// The debug console commands mmjl_test and mmjl call Test and RunResult; they are
			// registered only when not running under ILRuntime.
			if (!Define.IsILRuntime)
			{
				IngameDebugConsole.DebugLogConsole.AddCommandInstance("mmjl_test", "测试转盘", "Test",this);
				IngameDebugConsole.DebugLogConsole.AddCommandInstance("mmjl", "测试转盘", "RunResult",this);
			}
		}
		public void Init()
		{
			this.rouletteScript.Init();
		}

		
		

		private void ShowResult(int result)
		{
			// A result divisible by 13, such as 0 or 26, raises Mmjl_RunCup with the script's cup
			// results; any other result raises Mmjl_ShowHistory.
			if (result % 13 == 0)
			{
				Game.EventSystem.Run("Mmjl_RunCup",this.rouletteScript.CupResult);
				MusicSoundComponent.Instance.PlaySound("sound_big_win",1f);
			}
			else
			{
				Game.EventSystem.Run("Mmjl_ShowHistory");
				MusicSoundComponent.Instance.PlaySound("sound_goodluck",1f);
			}
		}
		

		public void SetResult(int id,int pos,RepeatedField<int> aLights)
		{
			rouletteScript.SetResult(id,pos,aLights);
			this.IsReturnResult = true;
			if (IsStartRun)
			{
				IsStartRun = false;
				this.IsReturnResult = false;
				MusicSoundComponent.Instance.PlayMusic("bg_mmjl_roulette");
				rouletteScript.RunResult();
			}
		}

		public void RunResult()
		{
			IsStartRun = true;
			if (IsReturnResult)
			{
				IsStartRun = false;
				this.IsReturnResult = false;
				MusicSoundComponent.Instance.PlayMusic("bg_mmjl_roulette");
				rouletteScript.RunResult();
			}
		}
		
		/// <summary>
		/// Feeds in a one-light result and then a run request, so the spin starts at once.
		/// </summary>
		private void Test(int id,int pos,int light)
		{

			RepeatedField<int> aLights = new RepeatedField<int>();
			aLights.Add(light);
			SetResult(id,pos,aLights);
			RunResult();
			
			Log.Debug("测试转盘结果");
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			UnityEngine.Object.Destroy(this.go);
		}
	}
}
