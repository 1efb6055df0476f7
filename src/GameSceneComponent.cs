/*
 * Owns one GameSceneBase per scene type and switches between them. Awake finds every type marked
 * with GameSceneAttribute, creates it with its parameterless constructor, wakes it with the
 * attribute's Type and stores it under that key, then adds GameScene. EnterSceneAsync runs the
 * outgoing scene's before-leave hook, the new scene's enter and finished hooks, then the old
 * scene's after-leave hook. The remaining methods forward events to the scene named by
 * CurrentGameScene. Room messages reach that scene only when it is a GameEntityScene.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class GameSceneCompoentAwakeSystem : AwakeSystem<GameSceneComponent>
	{
		public override void Awake(GameSceneComponent self)
		{
			self.Awake();
		}
	}

	public class GameSceneComponent : Component
	{
		/// <summary>
		/// Set by GameSceneBase.EnterSceneAsync and used as the key for every forwarded call.
		/// </summary>
		public string CurrentGameScene = SceneType.None;

		private readonly Dictionary<string, GameSceneBase> gameSceneBaseDic = new Dictionary<string, GameSceneBase>();

		public void Awake()
		{
			gameSceneBaseDic.Clear();
			foreach (Type type in Game.EventSystem.GetTypes())
			{
				object[] attrs = type.GetCustomAttributes(typeof(GameSceneAttribute), false);
				if (attrs.Length == 0)
				{
					continue;
				}
				GameSceneAttribute gameSceneAttribute = attrs[0] as GameSceneAttribute;

				// Tagged types must derive from GameSceneBase, or the cast yields null and the
				// next line throws. A repeated Type makes Dictionary.Add throw.
				GameSceneBase gameSceneBase = Activator.CreateInstance(type) as GameSceneBase;
				gameSceneBase.Awake(gameSceneAttribute.Type);
				gameSceneBaseDic.Add(gameSceneAttribute.Type, gameSceneBase);
			}

			Game.Scene.AddComponent<GameScene>();
		}

		/// <summary>
		/// For Lobby to Room: Lobby before-leave, Room enter, Room finished, then Lobby
		/// after-leave. Re-entering the current scene runs before-leave but skips after-leave.
		/// Exceptions are logged and not rethrown, so callers' awaits complete normally.
		/// </summary>
		public async ETTask EnterSceneAsync(string gameScene, params object[] objs)
		{
			try
            {
				if (gameSceneBaseDic.ContainsKey(gameScene))
				{
					// Captured first because the new scene's enter overwrites CurrentGameScene.
					string preGameScene = CurrentGameScene;
					if (CurrentGameScene != SceneType.None)
					{
						await gameSceneBaseDic[CurrentGameScene].LeaveSceneBeforeEnterOtherSceneAsync();
					}
					await gameSceneBaseDic[gameScene].EnterSceneAsync(objs);
					gameSceneBaseDic[gameScene].EnterSceneFinished();
					if (preGameScene != SceneType.None && preGameScene!=gameScene)
					{
						await gameSceneBaseDic[preGameScene].LeaveSceneAfterEnterOtherSceneAsync();
					}
				}
				else
				{
					Log.Error("进入的场景不存在：" + gameScene);
				}
			}
			catch (Exception ex)
            {
				Log.Error(ex);
			}
		}

		/// <summary>
		/// Delegates to the current scene's own leave logic, for example Lobby re-enters Login.
		/// Errors are logged and swallowed.
		/// </summary>
		public async ETTask LeaveSceneAsync()
		{
			try
            {
				if (gameSceneBaseDic.ContainsKey(CurrentGameScene))
				{
					await gameSceneBaseDic[CurrentGameScene].LeaveSceneAsync();
				}
				else
				{
					Log.Error("当前游戏场景不存在：" + CurrentGameScene);
				}
			}
			catch (Exception ex)
            {
				Log.Error(ex);
			}
		}

		/// <summary>
		/// Does nothing when no scene is registered under CurrentGameScene.
		/// </summary>
		public void OnApplicationPause(bool pause)
		{
			if (gameSceneBaseDic.ContainsKey(CurrentGameScene))
			{
				gameSceneBaseDic[CurrentGameScene].OnApplicationPause(pause);
			}
		}

		public void ChangTable(params object[] objs)
		{
			if (gameSceneBaseDic.ContainsKey(CurrentGameScene))
			{
				gameSceneBaseDic[CurrentGameScene].ChangeTable(objs);
			}
		}

		public void Clear()
		{
			if (gameSceneBaseDic.ContainsKey(CurrentGameScene))
			{
				gameSceneBaseDic[CurrentGameScene].Clear();
			}
		}

		/// <summary>
		/// 合成出现百科页面
		/// </summary>
		public void OpenBaiKe()
		{
			if (gameSceneBaseDic.ContainsKey(CurrentGameScene))
			{
				(gameSceneBaseDic[CurrentGameScene] as GameEntityScene)?.BaiKe();
			}
			else
			{
				Log.Error("当前游戏场景不存在：" + CurrentGameScene);
			}
		}

		public void M2C_SystemHandler(M2C_SysItem info)
		{
			if (gameSceneBaseDic.ContainsKey(CurrentGameScene))
			{
				(gameSceneBaseDic[CurrentGameScene] as GameEntityScene)?.M2C_SystemHandler(info);
			}
			else
			{
				Log.Error("当前游戏场景不存在：" + CurrentGameScene);
			}
		}

		public void M2C_Other_Leave_RoomHandler(M2C_Other_Leave_Room info)
		{
			if (gameSceneBaseDic.ContainsKey(CurrentGameScene))
			{
				(gameSceneBaseDic[CurrentGameScene] as GameEntityScene)?.M2C_Other_Leave_RoomHandler(info);
			}
			else
			{
				Log.Error("当前游戏场景不存在：" + CurrentGameScene);
			}
		}

		public void M2C_Other_Enter_RoomHandler(M2C_Other_Enter_Room info)
		{
			if (gameSceneBaseDic.ContainsKey(CurrentGameScene))
			{
				(gameSceneBaseDic[CurrentGameScene] as GameEntityScene)?.M2C_Other_Enter_RoomHandler(info);
			}
			else
			{
				Log.Error("当前游戏场景不存在：" + CurrentGameScene);
			}
		}

		public void M2C_LZ_OverHandler(M2C_LZ_Over info)
		{
			if (gameSceneBaseDic.ContainsKey(CurrentGameScene))
			{
				gameSceneBaseDic[CurrentGameScene]?.M2C_LZ_OverHandler(info);
			}
			else
			{
				Log.Error("当前游戏场景不存在：" + CurrentGameScene);
			}
		}

		/// <summary>
		/// Indexes without a check, so it throws KeyNotFoundException if CurrentGameScene has no
		/// registered scene.
		/// </summary>
		public bool IsGameEntityScene
		{
			get
			{
				return gameSceneBaseDic[CurrentGameScene] is GameEntityScene;
			}
		}

		public bool isNewBridGame
        {
			get { return gameSceneBaseDic[CurrentGameScene].isNewBridGame(); }
        }
		/// <summary>
		/// True if the scene reports either flag.
		/// </summary>
		public bool isNewBridGameContainHw
		{
			get { return gameSceneBaseDic[CurrentGameScene].isNewBridGameContainHw()||isNewBridGame; }
		}
	}
}
