/*
 * Turns server fish-line messages into scheduled fish spawns for whichever fish scene is loaded.
 * AddFishLines reads the server time once, then AddFishLine looks up each line's path in the
 * current scene's own path table, drops fish that are empty or about to leave, and works out each
 * fish's start delay. One coroutine per remaining fish then gets its config through GetFishInfo,
 * which converts the scene-specific config types into a shared FishConfig, and hands the result to
 * the fish. The scene name read in Awake decides every table lookup, so Awake must run before any
 * line is added.
 */
using System;
using DG.Tweening;
using Google.Protobuf.Collections;
using ETModel;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ETHotfix
{

	public class FishGenerateComponent : Component
	{
		private FishComponent fishComponent;
		private GameConfigComponent configComponent;
		/// <summary>
		/// Server time in ticks, read once per AddFishLines batch so every line in that batch is
		/// timed against the same instant.
		/// </summary>
		private long now;

		/// <summary>
		/// Read once in Awake; every scene branch below compares against this value, not the live
		/// scene component.
		/// </summary>
		private string CurrentGameScene;
		
		public void Awake()
		{
			fishComponent = Game.Scene.GetComponent<FishComponent>();
			configComponent = Game.Scene.GetComponent<GameConfigComponent>();
			CurrentGameScene = Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene;
		}
		
		/// <summary>
		/// Each line is handled on its own, so a line with an unknown path skips only that line.
		/// </summary>
		public void AddFishLines(RepeatedField<M_FishLine> fishLines)
		{
			now = Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks();

			for (int i = 0; i < fishLines.Count; i++)
			{
				AddFishLine(fishLines[i]);
			}
		}

		private void AddFishLine(M_FishLine fishline)
		{
			// A line with no fish needs no path lookup.
			if (fishline.Fishes.Count <= 0)
			{
				return;
			}

			
			PathInfo pathInfo = new PathInfo();

			// Each scene keeps its path rows in a different config type; the non-Hw branches copy
			// speed and duration straight from the row and split the '|'-separated path string
			// into points.
			if (CurrentGameScene == "Fish_SSS_Game")
			{
				var fishLineConfig = configComponent.Get(typeof(FishSssPathConfig), fishline.PathId) as FishSssPathConfig;

				// An unknown PathId logs an error and drops the whole line.
				if (fishLineConfig == null)
				{
					Log.Error("!!!!!!!!!!!!!!!!!!!!!!未知鱼线");
					return;
				}

				pathInfo = new PathInfo()
				{
					PathId = (int) fishLineConfig.Id,
					Speed = fishLineConfig.speed,
					Duration = fishLineConfig.duration,
					Path = fishLineConfig.path.ToList('|').Select(v => v.DecodeVector3_Int()),
					DirectionType = (EPathDirectionType) fishLineConfig.directionType
				};
			}
			else if (CurrentGameScene == "Fish_BNCF_Game")
			{
				var fishLineConfig = configComponent.Get(typeof(FishBnPathConfig), fishline.PathId) as FishBnPathConfig;

				if (fishLineConfig == null)
				{
					Log.Error("!!!!!!!!!!!!!!!!!!!!!!未知鱼线");
					return;
				}

				pathInfo = new PathInfo()
				{
					PathId = (int) fishLineConfig.Id,
					Speed = fishLineConfig.speed,
					Duration = fishLineConfig.duration,
					Path = fishLineConfig.path.ToList('|').Select(v => v.DecodeVector3_Int()),
					DirectionType = (EPathDirectionType) fishLineConfig.directionType
				};
			}
			else if (CurrentGameScene == "Fish_LW_Game")
			{
				var fishLineConfig = configComponent.Get(typeof(FishLwPathConfig), fishline.PathId) as FishLwPathConfig;

				if (fishLineConfig == null)
				{
					Log.Error("!!!!!!!!!!!!!!!!!!!!!!未知鱼线");
					return;
				}

				pathInfo = new PathInfo()
				{
					PathId = (int) fishLineConfig.Id,
					Speed = fishLineConfig.speed,
					Duration = fishLineConfig.duration,
					Path = fishLineConfig.path.ToList('|').Select(v => v.DecodeVector3_Int()),
					DirectionType = (EPathDirectionType) fishLineConfig.directionType
				};
			}
			else if (CurrentGameScene == "Fish_Jurassic_Game")
			{
				var fishLineConfig =
					configComponent.Get(typeof(FishJurassicPathConfig), fishline.PathId) as FishJurassicPathConfig;

				if (fishLineConfig == null)
				{
					Log.Error("!!!!!!!!!!!!!!!!!!!!!!未知鱼线");
					return;
				}

				pathInfo = new PathInfo()
				{
					PathId = (int) fishLineConfig.Id,
					Speed = fishLineConfig.speed,
					Duration = fishLineConfig.duration,
					Path = fishLineConfig.path.ToList('|').Select(v => v.DecodeVector3_Int()),
					DirectionType = (EPathDirectionType) fishLineConfig.directionType
				};
			}
			else if (CurrentGameScene == "Fish_Hw_Game")
			{
				var fishLineConfig =
					configComponent.Get(typeof(FishHwPathConfig), fishline.PathId) as FishHwPathConfig;
				if (fishLineConfig == null)
				{
					Log.Error("!!!!!!!!!!!!!!!!!!!!!!未知鱼线");
					return;
				}

				// In the Hw scene the speed comes from the message rather than the row; Duration
				// is set just below.
				pathInfo = new PathInfo()
				{
					PathId = (int) fishLineConfig.Id,
					Speed = fishline.Speed,
					Path = fishLineConfig.path.ToList('|').Select(v => v.DecodeVector3_Int()),
					DirectionType = (EPathDirectionType) fishLineConfig.directionType
				};

				// With a message speed, duration is path length over speed, e.g. length 1200 at
				// speed 40 gives 30; a zero speed falls back to the row's own speed and duration,
				// which also avoids dividing by zero.
				if (fishline.Speed != 0)
				{
					pathInfo.Duration = (float) fishLineConfig.length / fishline.Speed;
				}
				else
				{
					pathInfo.Duration = fishLineConfig.duration;
					pathInfo.Speed = fishLineConfig.speed;
				}
			}

			// Offsets use the same '|' format, one per fish in list order: x delays the fish along
			// the line, y is passed on as its sideways offset.
			IEnumerable<Vector3> offsets =
					fishline.Offset.ToList('|').Select(v => v.DecodeVector3_Int());

			// Walking backwards lets RemoveAt drop fish without shifting the indices still to
			// visit, which keeps fish j paired with offset j.
			for (int j = fishline.Fishes.Count - 1; j >= 0; j--)
			{
				// Id 0 marks an empty slot; it is removed from the message as well as skipped.
				if (fishline.Fishes[j].Id == 0)
				{
					fishline.Fishes.RemoveAt(j);
					continue;
				}

				float time = 0;
				// time is how long this fish trails the line's start, |offset.x| / speed; e.g. x =
				// -100 at speed 50 gives 2 seconds, and a zero speed leaves it 0.
				if (pathInfo.Speed != 0)
					time = Mathf.Abs(offsets.ElementAt(j).x) / pathInfo.Speed;

				// Dividing tick differences by 10,000,000 gives seconds relative to now; creatTime
				// is negative once the line has already started.
				float escapeTime = (fishline.EndTime - now) / 10000000f;
				float creatTime = (fishline.CreateTime - now) / 10000000f;
				// A fish with under 3 seconds left is not spawned; e.g. 2.5 s to EndTime plus 2 s
				// trailing gives 4.5 s, so it is kept.
				if (escapeTime + time < 3f)
				{
					fishline.Fishes.RemoveAt(j);
					continue;
				}

				// Seconds until this fish starts moving; negative means it should already be
				// partway along, e.g. created 3 s ago with 2 s trailing gives -1.
				float delay = creatTime + time;
				// Every coroutine for this line gets the same pathInfo object, so all its fish
				// share one set of path data.
				if (CurrentGameScene == "Fish_Hw_Game")
				{
					fishComponent.CoroutineManager.StartCoroutine(CreateFishForHw(fishline.Fishes[j], delay, pathInfo,
							offsets.ElementAt(j).y, fishline.CreateTime));
				}
				else
				{
					fishComponent.CoroutineManager.StartCoroutine(CreateFish(fishline.Fishes[j], delay, pathInfo,
							offsets.ElementAt(j).y, fishline.CreateTime));
				}
			}
		}

		/// <summary>
		/// Same steps as CreateFish, but without the state update for config Id 50.
		/// </summary>
		private IEnumerator CreateFishForHw(M_FishPro fishPro, float delay, PathInfo pathInfo, float offsetY,
			long createTime)
		{
			// When GetFishInfo finds no config it has already logged the id, and the coroutine
			// ends without a fish.
			FishConfig fishBase = GetFishInfo(fishPro.ConfigId);
			if (fishBase != null)
			{
				InfoFishSwim infoFishSwim = new InfoFishSwim()
				{
					FishDelayTime = delay,
					OffsetY = offsetY,
					PathInfo = pathInfo,
					CreateTime = createTime
				};

				InfoFish fishInfo = new InfoFish(fishPro.Id, fishBase, infoFishSwim, fishPro.Odds);
				// A null fish also ends the coroutine with nothing set.
				Fish fish = fishComponent.GetFish((int) fishBase.Id, fishPro.Id);
				if (fish != null)
				{
					// Waits one frame before attaching behaviour components and fish info.
					yield return null;

					// classType "*" means no extra behaviour; any other value names a type in
					// ETHotfix that is added by reflection only if the fish lacks it.
					if (!fishBase.classType.Equals("*"))
					{
						Type type = Type.GetType("ETHotfix." + fishBase.classType);

						if (fish.GetComponent(type) == null)
						{
							fish.AddComponent(type);
						}
					}

					fish.SetFishInfo(fishInfo, (EFishType) fishBase.fishType);
				}
			}
		}

		private IEnumerator CreateFish(M_FishPro fishPro, float delay, PathInfo pathInfo, float offsetY,
			long createTime)
		{
			FishConfig fishBase = GetFishInfo(fishPro.ConfigId);
			if (fishBase != null)
			{
				InfoFishSwim infoFishSwim = new InfoFishSwim()
				{
					FishDelayTime = delay,
					OffsetY = offsetY,
					PathInfo = pathInfo,
					CreateTime = createTime
				};

				InfoFish fishInfo = new InfoFish(fishPro.Id, fishBase, infoFishSwim, fishPro.Odds);
				Fish fish = fishComponent.GetFish((int) fishBase.Id, fishPro.Id);
				if (fish != null)
				{
					yield return null;

					if (!fishBase.classType.Equals("*"))
					{
						Type type = Type.GetType("ETHotfix." + fishBase.classType);

						if (fish.GetComponent(type) == null)
						{
							fish.AddComponent(type);
						}
					}

					// Config Id 50 carries a server state that goes to SSSFishComponent in the SSS
					// scene and to New_SSSFishComponent in every other scene, so the matching
					// component is expected on the fish.
					if (fishBase.Id == 50)
					{
						if (CurrentGameScene == "Fish_SSS_Game")
						{
							fish.GetComponent<SSSFishComponent>().UpdateSSSZhuziState(fishPro.State);
						}
						else
						{
							fish.GetComponent<New_SSSFishComponent>().UpdateSSSZhuziState(fishPro.State);
						}
					}

					// Fish info is set last, after any extra components are attached.
					fish.SetFishInfo(fishInfo, (EFishType) fishBase.fishType);
				}
			}
		}


		/// <summary>
		/// Looks up the id in the current scene's fish table and converts the row; it logs and
		/// returns null when the scene matches no branch or the id is absent.
		/// </summary>
		FishConfig GetFishInfo(int fishId)
		{
			FishConfig fishBase=null;
			if (CurrentGameScene == "Fish_SSS_Game")
			{
				var itemObj = configComponent.TryGet(typeof(FishSssConfig), fishId);
				if (itemObj != null)
				{
					fishBase = ToFishConfig(itemObj as FishSssConfig);
				}
			}
			else if (CurrentGameScene == "Fish_LW_Game")
			{
				var itemObj = configComponent.TryGet(typeof(FishLwConfig), fishId);
				if (itemObj != null)
				{
					fishBase = ToFishConfig(itemObj as FishLwConfig);
				}
			}
			else if (CurrentGameScene == "Fish_BNCF_Game")
			{
				var itemObj = configComponent.TryGet(typeof(FishBnConfig), fishId);
				if (itemObj != null)
				{
					fishBase = ToFishConfig(itemObj as FishBnConfig);
				}
			}
			else if (CurrentGameScene == "Fish_Jurassic_Game")
			{
				var itemObj = configComponent.TryGet(typeof(FishJurassicConfig), fishId);
				if (itemObj != null)
				{
					fishBase = ToFishConfig(itemObj as FishJurassicConfig);
				}
			}
			else if (CurrentGameScene == "Fish_Hw_Game")
			{
				var itemObj = configComponent.TryGet(typeof(FishHwConfig), fishId);
				if (itemObj != null)
				{
					fishBase = ToFishConfig(itemObj as FishHwConfig);
				}
			}

		

			if (fishBase == null)
			{
				Log.Error("------------------fishType没有找到----------------------------:" + fishId);

				return null;
			}

			return fishBase;
		}

		/// <summary>
		/// Copies the scene row into the shared FishConfig field by field; isCanLock is forced to 1
		/// here and in the other non-Hw overloads.
		/// </summary>
		FishConfig ToFishConfig(FishSssConfig config)
		{
			return new FishConfig()
			{
				classType = config.classType,
				coinNum = config.coinNum,
				coinShowType = config.coinShowType,
				coinType = config.coinType,
				compose = config.compose,
				depth = config.depth,
				dieBoomEffect = config.dieBoomEffect,
				shakeCameraType = config.shakeCameraType,
				dieSound = config.dieSound,
				effectType = config.effectType,
				fishArrayType = config.fishArrayType,
				Id = config.Id,
              name = config.name,
				anim_name = config.anim_name,
				NeedFlip = config.NeedFlip,
				rate = config.rate,
				fishType = config.fishType,
				isCanLock = 1
			};
		}

		FishConfig ToFishConfig(FishLwConfig config)
		{
			return new FishConfig()
			{
				classType = config.classType,
				coinNum = config.coinNum,
				coinShowType = config.coinShowType,
				shakeCameraType = config.shakeCameraType,
				coinType = config.coinType,
				compose = config.compose,
				depth = config.depth,
				dieBoomEffect = config.dieBoomEffect,
				dieSound = config.dieSound,
				effectType = config.effectType,
				fishArrayType = config.fishArrayType,
				Id = config.Id,
              name = config.name,
				anim_name = config.anim_name,
				NeedFlip = config.NeedFlip,
				rate = config.rate,
				fishType = config.fishType,
				isCanLock = 1
			};
		}

		FishConfig ToFishConfig(FishJurassicConfig config)
		{
			return new FishConfig()
			{
				classType = config.classType,
				coinNum = config.coinNum,
				coinShowType = config.coinShowType,
				shakeCameraType = config.shakeCameraType,
				coinType = config.coinType,
				compose = config.compose,
				depth = config.depth,
				dieBoomEffect = config.dieBoomEffect,
				dieSound = config.dieSound,
				effectType = config.effectType,
				fishArrayType = config.fishArrayType,
				Id = config.Id,
              name = config.name,
				anim_name = config.anim_name,
				NeedFlip = config.NeedFlip,
				rate = config.rate,
				fishType = config.fishType,
				isCanLock = 1
			};
		}

		FishConfig ToFishConfig(FishBnConfig config)
		{
			return new FishConfig()
			{
				classType = config.classType,
				coinNum = config.coinNum,
				coinShowType = config.coinShowType,
				shakeCameraType = config.shakeCameraType,
				coinType = config.coinType,
				compose = config.compose,
				depth = config.depth,
				dieBoomEffect = config.dieBoomEffect,
				dieSound = config.dieSound,
				effectType = config.effectType,
				fishArrayType = config.fishArrayType,
				Id = config.Id,
              name = config.name,
				anim_name = config.anim_name,
				NeedFlip = config.NeedFlip,
				rate = config.rate,
				fishType = config.fishType,
				isCanLock = 1
			};
		}

		/// <summary>
		/// Only the Hw table supplies its own isCanLock value.
		/// </summary>
		FishConfig ToFishConfig(FishHwConfig config)
		{
			return new FishConfig()
			{
				classType = config.classType,
				coinNum = config.coinNum,
				coinShowType = config.coinShowType,
				shakeCameraType = config.shakeCameraType,
				coinType = config.coinType,
				compose = config.compose,
				depth = config.depth,
				dieBoomEffect = config.dieBoomEffect,
				dieSound = config.dieSound,
				effectType = config.effectType,
				fishArrayType = config.fishArrayType,
				Id = config.Id,
              name = config.name,
				anim_name = config.anim_name,
				NeedFlip = config.NeedFlip,
				rate = config.rate,
				fishType = config.fishType,
				isCanLock = config.isCanLock
			};
		}
	}
}
