using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using ETHotfix;
using ETModel;
using FairyGUI;
using Server;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("Tests.FishingTestsLast", "Tests")]

namespace Tests
{
	/// <summary>
	/// The fishing tests log in and out again and again; a login after another one does not fetch the
	/// lobby's chat and friend lists again, which the social tests wait for: so they run last.
	/// </summary>
	public class FishingTestsLast : ITestCollectionOrderer
	{
		public System.Collections.Generic.IEnumerable<ITestCollection> OrderTestCollections(System.Collections.Generic.IEnumerable<ITestCollection> collections)
		{
			return collections.OrderBy(c => c.DisplayName.Contains(nameof(FishingTests)) ? 1 : 0);
		}
	}

	/// <summary>
	/// The fishing games (jobs 30 to 34): the program logged in to the server stand-in in this process,
	/// a game entered from its lobby tile and the room's quick start, the screen held to fire, and the
	/// fish hit dying with their reward; then the rules the shots and the rewards rest on.
	/// </summary>
	public class FishingTests : System.IDisposable
	{
		private const string Account = "62-81239010";

		private static GameServer server;

		/// <summary>The program logged in to this server, from the login screen (logged out first if it is in a lobby).</summary>
		private static void LogIn()
		{
			Player.Start();
			if (server == null)
			{
				server = Player.NewServer();
				// New fish lines every three seconds, so that the fish the tests look for come soon; no fish tide (it clears the
				// sea) and no fire-bird attack by the clock while a test waits at a table: the fire-bird test makes it due.
				server.Settings.FishLineSeconds = 3;
				server.Settings.FishTideSeconds = 0;
				server.Settings.FireBirdSeconds = 3600;
				// No idle kick while a boss's award plays on a busy machine's slow frames (its time is the frames').
				server.Settings.IdleSeconds = 3600;
			}
			Player.RunUntil(() => Scene == SceneType.Login || Scene == SceneType.Lobby, 30000);
			Player.LogInEstablished(server, Account);
			// The lobby's entry ended (its award notices up, then its popups shown), closed as the player would.
			Player.RunUntil(() => ETHotfix.Game.Scene.GetComponent<FUIAwardNoticeComponent>() != null, 30000);
			FUIHelper.CloseAllWindows();
		}

		private static string Scene => ETHotfix.Game.Scene.GetComponent<GameSceneComponent>()?.CurrentGameScene;

		/// <summary>Touches the game object at a path from its root with the terminal's press: pressed, released, clicked.</summary>
		private static void Press(string path)
		{
			Assert.True(Shown(path), $"no active {path}");
			Launcher.Presses.Press(path);
		}

		private static bool Shown(string path)
		{
			return UnityEngine.GameObject.Find("/" + path) != null;
		}

		private static ETHotfix.Player Self => ETHotfix.Game.Scene.GetComponent<PlayerComponent>().Self;

		/// <summary>The client's gold at the table comes to the server's, once the coins have flown.</summary>
		private static void AssertGoldsMeet()
		{
			// The client counts gold in doubles (a scratch card's gold comes in small steps).
			Player.RunUntil(() => (long) Math.Round(Self.InfoInGameUser.PlayerData.Gold) == Me.Info.NGold, 30000);
		}

		/// <summary>The fish's line still swims on the server: a fish gone from the table while it does was killed.</summary>
		private static bool LineSwims(FishTable table, long id) => table.Lines.Exists(l => l.EndTime >= DateTime.UtcNow.Ticks && l.Fishes.Any(p => p.Id == id));

		private static LobbyPlayer Me => server.PlayerOf(server.GateSessionOf(server.AccountIdOf(Account)));

		/// <summary>
		/// Reads the server's tables under the lock its handlers and timers write them in (a table's fish enumerated
		/// while a line came threw).
		/// </summary>
		private static T Read<T>(Func<T> read)
		{
			lock (typeof(GameServer).GetField("handleLock", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(server))
			{
				return read();
			}
		}

		/// <summary>From the lobby tile of the game through the room's quick start to a seat at a fishing table with fish on it.</summary>
		private static void EnterGame(string game)
		{
			LogIn();
			Launcher.Terminal.Run($"click Lobby/GameList/{game}/spine_GLoader");
			// The room's entry has ended once the lobby it left is gone.
			Player.RunUntil(() => Scene == SceneType.Room && ETHotfix.Game.Scene.GetComponent<FUIRoomComponent>() != null
					&& ETHotfix.Game.Scene.GetComponent<FUILobbyComponent>() == null, 30000);
			Launcher.Terminal.Run("click Room/Btn_QuickGame");
			Player.RunUntil(() => Scene == game + "_Game" && ETHotfix.Game.Scene.GetComponent<RoomTableComponent>()?.IsEnterTableFinished == true, 30000);
			Assert.Equal(game + "_Game", Scene);
			Assert.NotEqual(0, Me.TableId);
			// The rest of the game's screens come once its entry has ended, with the fish book's package.
			string name = game.Substring(5);
			Player.RunUntil(() => UIPackage.GetByName($"fish_{name.ToLower()}@{name[0]}{name.Substring(1).ToLower()}BaiKe") != null, 10000);
			Player.Frames(2);
		}

		/// <summary>Back to the lobby and logged out after each test, where the other tests log in.</summary>
		public void Dispose()
		{
			UnityEngine.Input.Touch(UnityEngine.Vector3.zero, 0);
			if (server != null && Scene != null && Scene.EndsWith("_Game"))
			{
				RoomHelper.LeaveRoomAsync().Coroutine();
				Player.RunUntil(() => Scene == SceneType.Lobby && ETHotfix.Game.Scene.GetComponent<FUILobbyComponent>() != null, 30000);
				FUIHelper.CloseAllWindows();
			}
			if (server != null)
			{
				Player.LogOut();
			}
		}

		[Theory]
		[InlineData("Fish_BNCF")]
		[InlineData("Fish_SSS")]
		[InlineData("Fish_LW")]
		[InlineData("Fish_Jurassic")]
		[InlineData("Fish_Hw")]
		public void HoldingTheScreenFiresAndTheFishHitDieWithTheirReward(string game)
		{
			EnterGame(game);
			ETHotfix.Player self = ETHotfix.Game.Scene.GetComponent<PlayerComponent>().Self;
			FishTable table = server.FishTableOf(Me);
			Assert.True(table.Fish.Count > 0);
			int kills = table.Kills;

			// Straight down from the cannon, across the fish paths; the shots bounce off the edges.
			UnityEngine.Input.Touch(new UnityEngine.Vector3(960, 0, 0), 20);
			Player.RunUntil(() => table.Kills > kills, 25000);
			UnityEngine.Input.Touch(UnityEngine.Vector3.zero, 0);
			Player.RunUntil(() => table.Bullets.Count == 0, 30000);

			// The client keeps the server's gold once the coins have flown (the small games won played, and a boss hit has
			// played its award).
			PlaySmallGames(server.FishPlayerOf(Me));
			Player.RunUntil(() => self.IsCanFire && !self.InfoInGameUser.isBossGameBlockState, 60000);
			AssertGoldsMeet();
		}

		[Fact]
		public void TheAutoButtonNeedsTheGoldOfTheLeastRateThenFiresWithoutATouchUntilTurnedOff()
		{
			EnterGame("Fish_LW");
			ETHotfix.Player self = ETHotfix.Game.Scene.GetComponent<PlayerComponent>().Self;
			Lw_UserSkillComponent skills = ETHotfix.Game.Scene.GetComponent<InGameToolComponent>().GetComponent<Lw_UserSkillComponent>();
			UnityEngine.GameObject button = skills.GameObject.transform.Find("auto_skill/button").gameObject;
			ExtUIEventListener auto = ExtUIEventListener.Get(button);
			double gold = self.InfoInGameUser.PlayerData.Gold;

			self.InfoInGameUser.PlayerData.Gold = 0;
			auto.onMaskClick(button);
			Assert.False(self.InfoInGameUser.IsAutoFireOpen);
			// Nor does the lock switch on: the gift bag is offered (once no relief gold is left to show the shop).
			UnityEngine.GameObject lockButton = ETHotfix.Game.Scene.GetComponent<InGameToolComponent>().SkillParent.Find("Input_Lock_skill/button").gameObject;
			FishHelper.IsShowShop = true;
			ExtUIEventListener.Get(lockButton).onMaskClick(lockButton);
			FishHelper.IsShowShop = false;
			Assert.NotEqual(ELockMode.InputLock, self.InfoInGameUser.LockMode);
			Assert.True(ETHotfix.Game.Scene.GetComponent<FUIFirstChargeViewComponent>().Window.IsShowing);
			FUIHelper.CloseAllWindows();

			// Aimed once by a touch; auto fire keeps the cannon's direction.
			self.InfoInGameUser.PlayerData.Gold = gold;
			FishTable table = server.FishTableOf(Me);
			UnityEngine.Input.Touch(new UnityEngine.Vector3(960, 0, 0), 0.05f);
			Player.RunUntil(() => !UnityEngine.Input.GetMouseButton(0) && table.Bullets.Count == 0, 30000);
			int shots = table.Shots;
			auto.onMaskClick(button);
			Assert.True(self.InfoInGameUser.IsAutoFireOpen);
			Player.RunUntil(() => table.Shots > shots, 5000);

			auto.onMaskClick(button);
			Assert.False(self.InfoInGameUser.IsAutoFireOpen);
			Player.RunUntil(() => table.Bullets.Count == 0, 30000);
			shots = table.Shots;
			Player.Wait(1500);
			Assert.Equal(shots, table.Shots);
		}

		[Fact]
		public void TheSeatsAutoButtonShowsItsIconWhileAutoFireIsOff()
		{
			EnterGame("Fish_SSS");
			string auto = $"ui_ingame_cannon/{Self.PlayerPosition}/show/user_skill/atuoFire/";
			Assert.True(Shown(auto + "mask (1)"));
			Press(auto + "button");
			Assert.True(Self.InfoInGameUser.IsAutoFireOpen);
			Player.Frames(2);
			Press(auto + "button");
			Assert.False(Self.InfoInGameUser.IsAutoFireOpen);
			Assert.True(Shown(auto + "mask (1)"));
			Assert.False(Shown(auto + "mask (2)"));
		}

		[Fact]
		public void TheMenuOpensTheFishBookWithTheRowsOfItsTableAndReturningLeavesNoGameScreenBehind()
		{
			EnterGame("Fish_LW");
			Press("ui_ingame_tools/child/Container/tweener/help");
			GComponent book = null;
			Player.RunUntil(() => (book = GRoot.inst.GetChildren().OfType<GComponent>().Select(w => w.GetChild("LwBaiKe") as GComponent).FirstOrDefault(c => c != null)) != null);
			GList rows = (GList) ((GComponent) book.GetChild("help")).GetChild("list");
			IGameConfig[] table = ETHotfix.Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(FishLwBaiKeConfig));
			Assert.Equal(table.Length, rows.numChildren);
			for (int i = 0; i < rows.numChildren; i++)
			{
				Assert.Equal(((FishLwBaiKeConfig) table[i]).nomal_rate, rows.GetChildAt(i).text);
			}
			FUIHelper.CloseAllWindows();

			Return();
			Player.RunUntil(() => !Shown("ui_ingame_tools") && !Shown("ui_ingame_cannon"), 5000);
		}

		[Fact]
		public void NewFishLinesComeWhileThePlayerSits()
		{
			EnterGame("Fish_BNCF");
			FishComponent fish = ETHotfix.Game.Scene.GetComponent<FishComponent>();
			Func<long> newest = () => Enumerable.Range(1, 21).SelectMany(kind => fish.GetActiveFishIdsByType(kind)).DefaultIfEmpty(0).Max();
			long atEntry = newest();
			Player.RunUntil(() => newest() > atEntry, 15000);
		}

		[Theory]
		[InlineData("Fish_LW", "ui_ingame_tools/child/lock_skill/button")]
		[InlineData("Fish_Hw", "ui_ingame_skill/child/double")]
		[InlineData("Fish_Hw", "ui_ingame_skill/child/range")]
		public void TheLightningLockAndTheDoubleAndRangeCannonsCostTheirShotsAndPayTheirKillsAsTheClientCounts(string game, string button)
		{
			EnterGame(game);
			FishTable table = server.FishTableOf(Me);
			if (button.EndsWith("range"))
			{
				// The range cannon is VIP 2's: below it the button does nothing; the developer panel's VIP experience opens it.
				Press(button);
				Assert.Equal(ELockMode.None, Self.InfoInGameUser.LockMode);
				ETHotfix.SessionComponent.Instance.Session.Send(new C2MH_Test_Modify { Type = 2, Value = LobbyRules.Vip(2).exp });
				Player.RunUntil(() => VIPHelper.GetVipLv() >= 2, 10000);
			}
			int shots = table.Shots, kills = table.Kills;
			Press(button);
			Player.RunUntil(() => table.Shots > shots + 3 && table.Kills > kills, 30000);
			Press(button);
			Assert.Equal(ELockMode.None, Self.InfoInGameUser.LockMode);
			AssertGoldsMeet();
		}

		[Theory]
		[InlineData("Fish_Jurassic")]
		[InlineData("Fish_SSS")]
		public void TheFireBirdAttackKillsTheFishItSweepsPaidAsTheClientCountsOneOnTheScreenAtATime(string game)
		{
			EnterGame(game);
			FishTable table = server.FishTableOf(Me);
			FishComponent fish = ETHotfix.Game.Scene.GetComponent<FishComponent>();
			EPlayerPosition seat = ETHotfix.Game.Scene.GetComponent<PlayerComponent>().SelfPos;
			int kills = table.Kills, turns = table.FireBirdTurns;
			// Fish swim where the seat's bird sweeps; the attack is made due (its time long past): offered, its sweep paid.
			Player.RunUntil(() => (seat == EPlayerPosition.left_bottom || seat == EPlayerPosition.right_up
					? fish.GetActiveFishIdsByHuoniaogong_1_3() : fish.GetActiveFishIdsByHuoniaogong_2_4()).Any(), 30000);
			table.FireBirdAt = 0;
			Player.RunUntil(() => table.Kills > kills, 60000);
			// Due again while that sweep is on the screen: offered only once its gold is counted, then it ends too.
			table.FireBirdAt = 0;
			Player.RunUntil(() => table.FireBirdTurns > turns + 1 && table.FireBirds.Count == 0, 60000);
			AssertGoldsMeet();
		}

		[Fact]
		public void AFishHwSpecialFishKilledPaysTheSeatWhatItsEffectCounts()
		{
			EnterGame("Fish_Hw");
			FishTable table = server.FishTableOf(Me);
			// A special fish (18 up: the bosses, the whirlwind and lightning fish) gone from the table while its line swims
			// was killed.
			Func<long[]> specials = () => Read(() => table.Fish.Where(f => f.Value.ConfigId >= 18).Select(f => f.Key).ToArray());
			long[] alive = specials();
			string auto = "ui_ingame_tools/child/Container/tweener/skills/auto_skill/button";
			UnityEngine.Input.Touch(new UnityEngine.Vector3(960, 0, 0), 0.05f);
			Press(auto);
			Player.RunUntil(() =>
			{
				bool killed = alive.Any(id => !table.Fish.ContainsKey(id) && LineSwims(table, id));
				alive = specials();
				return killed;
			}, 120000);
			Press(auto);
			Player.RunUntil(() => table.Bullets.Count == 0, 30000);
			// Its effect (a boss's takes its time) ends with the gold it counted on the seat: the server's.
			Player.RunUntil(() => (long) Math.Round(Self.InfoInGameUser.PlayerData.Gold) == Me.Info.NGold, 120000);
		}

		/// <summary>
		/// A plain Fish_Hw fish shot dead shows its gold on a score label out of the score pool while it dies: the label is
		/// at a size that can be seen, not at the zero size the pool keeps its labels at.
		/// </summary>
		[Fact]
		public void AFishHwPlainFishShotDeadShowsItsGoldOnAScoreLabelThatCanBeSeen()
		{
			EnterGame("Fish_Hw");
			FishTable table = server.FishTableOf(Me);
			FishComponent fishes = ETHotfix.Game.Scene.GetComponent<FishComponent>();
			UnityEngine.Transform pool = ETHotfix.Game.Scene.GetComponent<FishPrefabManagerComponent>().ScorePool;
			UnityEngine.Transform shown = null;
			UnityEngine.Input.Touch(new UnityEngine.Vector3(960, 0, 0), 20);
			Player.RunUntil(() =>
			{
				// A plain fish dying keeps the gold it was killed for until it is recycled.
				string[] golds = Read(() => table.Lines.SelectMany(l => l.Fishes).ToArray()).Select(p => fishes.GetActiveFish(p.Id)?.GetComponent<CommonFishComponent_Hw>())
						.Where(c => c?.Gold > 0).Select(c => GoldHelper.ToCommasNumber(c.Gold)).ToArray();
				shown = Enumerable.Range(0, pool.childCount).Select(i => pool.GetChild(i))
						.FirstOrDefault(t => t.gameObject.activeSelf && golds.Contains(t.Find("Label")?.GetComponent<UILabel>()?.text));
				return shown != null;
			}, 25000);
			UnityEngine.Input.Touch(UnityEngine.Vector3.zero, 0);
			Assert.NotEqual(UnityEngine.Vector3.zero, shown.localScale);
		}

		[Fact]
		public void FishHwsBlackPearlsHitTogetherPayTheSeatWhatTheServerPaid()
		{
			EnterGame("Fish_Hw");
			FishTable table = server.FishTableOf(Me);
			FishNewLockComponent locks = Self.GetComponent<FishNewLockComponent>();
			// The lightning lock takes the black pearls (three a line) before the plain fish: one is killed while its line swims.
			Func<long[]> pearls = () => Read(() => table.Fish.Where(f => f.Value.ConfigId == (int) FormationFishType.BlackPearl).Select(f => f.Key).ToArray());
			long[] alive = pearls();
			Press("ui_ingame_skill/child/lightning");
			Player.RunUntil(() =>
			{
				bool killed = alive.Any(id => !table.Fish.ContainsKey(id) && LineSwims(table, id));
				alive = killed ? alive : pearls();
				return killed;
			}, 240000);
			// While its effect plays, the lock goes on to another pearl of the line: its hits leave it swimming.
			int shots = table.Shots;
			Player.RunUntil(() => table.Shots > shots + 2 && locks.LockedFish?.FishInfo is InfoFish locked && alive.Contains(locked.FishInstanceID)
					&& table.Fish.ContainsKey(locked.FishInstanceID), 60000);
			Press("ui_ingame_skill/child/lightning");
			// The pearl's effect ends with the gold its wheel counted on the seat: the server's.
			Player.RunUntil(() => (long) Math.Round(Self.InfoInGameUser.PlayerData.Gold) == Me.Info.NGold, 120000);
		}

		/// <summary>
		/// Fish_Hw's broach crab tapped in the lightning lock (whose own order leaves it out) and struck until its cannon is
		/// won, the cannon fired from its button: its shell strikes the fish it passes (their colliders meet), bursts, and its
		/// wheel pays the seat the server's gold. A crab comes once in 52 lines (156 s).
		/// </summary>
		[Fact]
		public void AWonBroachCannonsShellStrikesAndItsWheelPaysTheSeatTheServersGold()
		{
			EnterGame("Fish_Hw");
			FishComponent fish = ETHotfix.Game.Scene.GetComponent<FishComponent>();
			FishNewLockComponent locks = Self.GetComponent<FishNewLockComponent>();
			UserCanonComponent cannon = Self.CannonShow.GetComponent<UserCanonComponent>();
			UnityEngine.Camera camera = UnityEngine.GameObject.FindGameObjectWithTag("MainCamera").GetComponent<UnityEngine.Camera>();
			FishTable table = server.FishTableOf(Me);
			string lightning = "ui_ingame_skill/child/lightning";
			Press(lightning);
			long tapped = 0;
			Player.RunUntil(() =>
			{
				if (tapped != 0 && !table.Fish.ContainsKey(tapped))
				{
					if (LineSwims(table, tapped))
					{
						return true;
					}
					tapped = 0;
				}
				ETHotfix.Fish crab = fish.GetActiveFishIdsByType((int) FormationFishType.BroachCannon).Select(fish.GetActiveFish).FirstOrDefault(f => f.IsCanLock(cannon.FirePos));
				if (tapped == 0 && crab != null && locks.LockedFish != crab && !UnityEngine.Input.GetMouseButton(0))
				{
					UnityEngine.Input.Touch(camera.WorldToScreenPoint(crab.Transform.position), 0.05f);
				}
				tapped = locks.LockedFish?.FishInfo is InfoFish locked && locked.FishBase.Id == (int) FormationFishType.BroachCannon ? locked.FishInstanceID : tapped;
				return false;
			}, 300000);
			// The crab killed, the lock is let go before its cannon comes (while a cannon is held the lock's button is ignored).
			Press(lightning);
			Player.RunUntil(() => Self.InfoInGameUser.ESpecialCannon_Type == ESpecialCannon_Type.BroachCannon, 60000);
			Press($"ui_ingame_cannon/{Self.PlayerPosition}/show/cannon/broachCannon_Fire");
			Player.RunUntil(() => (long) Math.Round(Self.InfoInGameUser.PlayerData.Gold) == Me.Info.NGold, 60000);
		}

		[Fact]
		public void TheRainbowPhoenixDropsFeathersAndTheFifthGivesAGoldenEggPaidWhenCrackedOrWhenThePlayerSitsDownAgain()
		{
			EnterGame("Fish_SSS");
			FishPlayer me = server.FishPlayerOf(Me);
			string skills = "ui_ingame_cannon/left_bottom/show/user_skill/";
			// The lock picks the rainbow phoenix; auto fire shoots at it while it swims.
			Press(skills + "suoding/suoding/lock/button");
			Player.RunUntil(() => Shown("ui_lock_skill_select_fourBeast/child/type10"), 5000);
			Press("ui_lock_skill_select_fourBeast/child/type10");
			string auto = skills + "atuoFire/button";
			// While the phoenix is away the shots hit other fish: a scratch card given then is played first.
			Stopwatch clock = Stopwatch.StartNew();
			while (true)
			{
				Assert.True(clock.ElapsedMilliseconds < 150000, "no golden egg");
				Press(auto);
				Player.RunUntil(() => me.Owed.Count > 0, 90000);
				Press(auto);
				if (me.Owed.Exists(o => o.Game.Type == (int) ESmallGameType.Jindan))
				{
					break;
				}
				PlaySmallGames(me);
			}
			PlaySmallGames(me);
			AssertGoldsMeet();

			// A small game left unplayed is paid as the player sits down again, and the table shows the gold.
			Press(auto);
			Player.RunUntil(() => me.Owed.Count > 0, 90000);
			Press(auto);
			Return();
			long owed = Read(() => me.Owed.Sum(o => o.Game.Gold)), left = Me.Info.NGold;
			Launcher.Terminal.Run("click Room/Btn_QuickGame");
			Player.RunUntil(() => Scene == "Fish_SSS_Game" && ETHotfix.Game.Scene.GetComponent<RoomTableComponent>()?.IsEnterTableFinished == true, 30000);
			AssertGoldsMeet();
			Assert.Equal(left + owed, (long) Math.Round(Self.InfoInGameUser.PlayerData.Gold));
		}

		/// <summary>
		/// Plays the small games the player is owed as they show, as a player does: a scratch card is scratched, an egg
		/// picked and cracked; each pays its gold then.
		/// </summary>
		private static void PlaySmallGames(FishPlayer me)
		{
			string card = "ui_ingame_cannon/left_bottom/show/ui_scratch_card/Animation/ShadeMap";
			string eggs = "ui_ingame_cannon/left_bottom/show/jindan/";
			JindanShowComponent jindan = Self.CannonShow.GetComponent<JindanShowComponent>();
			// Played until none is owed and the cannon fires again (the last game has ended and counted its gold); a shot
			// still flying may give one more. The games end and open as their animations play (slowly, at the tests'
			// frame time).
			Func<bool> done = () => me.Owed.Count == 0 && Self.IsCanFire;
			while (!done())
			{
				Player.RunUntil(() => jindan.isCanSelect || Shown(card) || done(), 120000);
				if (done())
				{
					break;
				}
				ESmallGameType type = jindan.isCanSelect ? ESmallGameType.Jindan : ESmallGameType.ScratchCard;
				(M_LittleGameMsg game, int _) = me.Owed.Find(o => o.Game.Type == (int) type);
				if (type == ESmallGameType.Jindan)
				{
					// An egg is picked (it shows picked), then cracked.
					string egg = eggs + "jiandanItem (1)/dan";
					Press(egg);
					Player.RunUntil(() => UnityEngine.GameObject.Find("/" + egg).GetComponent<UISprite>().spriteName == "zd_02", 5000);
					Press(egg);
				}
				Player.RunUntil(() =>
				{
					// The card takes a scratch once it has shown.
					if (type == ESmallGameType.ScratchCard && Shown(card))
					{
						Press(card);
					}
					return !me.Owed.Exists(o => o.Game == game);
				}, 20000);
				Player.RunUntil(() => !Shown(card) && !Shown(eggs + "jiandanItem/dan"), 30000);
			}
		}

		/// <summary>Back to the room through the game's menu.</summary>
		private static void Return()
		{
			if (Shown("ui_ingame_tools/child/Container/tweener/arrow"))
			{
				Press("ui_ingame_tools/child/Container/tweener/arrow");
			}
			Press("ui_ingame_tools/child/Container/tweener/return");
			// The room's entry has ended once the game's screens are gone.
			Player.RunUntil(() => Scene == SceneType.Room && ETHotfix.Game.Scene.GetComponent<FUIRoomComponent>() != null
					&& ETHotfix.Game.Scene.GetComponent<InGameToolComponent>() == null, 30000);
		}

		[Fact]
		public void TappingAFishInTheInputLockLocksTheFishUnderTheTapAndTheCardFishGivesAScratchCardPaidWhenScratched()
		{
			EnterGame("Fish_LW");
			FishPlayer me = server.FishPlayerOf(Me);
			Press("ui_ingame_tools/child/Input_Lock_skill/button");
			// The auto fire the lock turns on is turned off: only a tap locks a fish.
			Press("ui_ingame_tools/child/Container/tweener/skills/auto_skill/button");
			Assert.Equal(ELockMode.InputLock, Self.InfoInGameUser.LockMode);
			Assert.False(Self.InfoInGameUser.IsAutoFireOpen);

			// The empty sea: nothing to lock.
			UnityEngine.Input.Touch(new UnityEngine.Vector3(5, 5, 0), 0.05f);
			Player.Frames(3);
			Assert.Null(Self.GetComponent<FishLockComponent>().LockedFish);

			// A tap locks the card fish, shot at until it dies.
			TapAndShoot(22, _ => me.Owed.Exists(o => o.Game.Type == (int) ESmallGameType.ScratchCard));

			PlaySmallGames(me);
			AssertGoldsMeet();
		}

		/// <summary>
		/// A plain fish in the last seconds of its swim (past 900 of the 1100 its path runs to), tapped in the input lock and
		/// shot, dies paid while its line is on the table: the server keeps a line until its last fish has swum.
		/// The frames go by real time, as the Launcher's, so that the client swims by the server's clock.
		/// </summary>
		[Fact]
		public void AFishHitInTheLastSecondsOfItsSwimIsPaid()
		{
			EnterGame("Fish_Jurassic");
			Press("ui_ingame_tools/child/Input_Lock_skill/button");
			Press("ui_ingame_tools/child/Container/tweener/skills/auto_skill/button");
			FishTable table = server.FishTableOf(Me);
			FishComponent fishes = ETHotfix.Game.Scene.GetComponent<FishComponent>();
			FishLockComponent locks = Self.GetComponent<FishLockComponent>();
			UserCanonComponent cannon = Self.CannonShow.GetComponent<UserCanonComponent>();
			UnityEngine.Camera camera = UnityEngine.GameObject.FindGameObjectWithTag("MainCamera").GetComponent<UnityEngine.Camera>();
			Func<ETHotfix.Fish, bool> late = f => f?.FishInfo?.FishBase.Id < 19 && f.Transform.localPosition.x > 900 && f.IsCanLock(cannon.FirePos);
			System.Collections.Generic.HashSet<long> seen = new System.Collections.Generic.HashSet<long>();
			Stopwatch clock = Stopwatch.StartNew();
			for (double last = 0; !seen.Any(id => !table.Fish.ContainsKey(id) && table.Lines.Exists(l => l.Fishes.Any(p => p.Id == id)));)
			{
				Assert.True(clock.ElapsedMilliseconds < 120000, "no fish paid in its last seconds");
				ETHotfix.Fish[] swimming = Read(() => table.Lines.SelectMany(l => l.Fishes).ToArray()).Select(p => fishes.GetActiveFish(p.Id)).Where(late).ToArray();
				seen.UnionWith(swimming.Select(f => f.FishInfo.FishInstanceID));
				if (swimming.Length > 0 && Self.IsCanFire && !UnityEngine.Input.GetMouseButton(0) && table.Bullets.Count == 0)
				{
					UnityEngine.Input.Touch(camera.WorldToScreenPoint((late(locks.LockedFish) ? locks.LockedFish : swimming[0]).Transform.position), 0.05f);
				}
				System.Threading.Thread.Sleep(10);
				double now = clock.Elapsed.TotalSeconds;
				UnityEngine.LowLevel.PlayerLoop.Frame((float) (now - last));
				last = now;
			}
		}

		/// <summary>
		/// In the input lock, taps a fish of the kind (or one that swims in front of it) until one of the kind is locked,
		/// then taps it a shot at a time (no shot left flying to hit another fish) until done (with the fish locked).
		/// </summary>
		private static void TapAndShoot(int kind, Func<long, bool> done)
		{
			FishLockComponent locks = Self.GetComponent<FishLockComponent>();
			UnityEngine.Camera camera = UnityEngine.GameObject.FindGameObjectWithTag("MainCamera").GetComponent<UnityEngine.Camera>();
			FishComponent fish = ETHotfix.Game.Scene.GetComponent<FishComponent>();
			UserCanonComponent cannon = Self.CannonShow.GetComponent<UserCanonComponent>();
			FishTable table = server.FishTableOf(Me);
			Stopwatch clock = Stopwatch.StartNew();
			while (locks.LockedFish?.FishInfo?.FishBase.Id != kind)
			{
				Assert.True(clock.ElapsedMilliseconds < 120000, $"no fish {kind} locked");
				ETHotfix.Fish target = null;
				Player.RunUntil(() => (target = fish.GetActiveFishIdsByType(kind).Select(fish.GetActiveFish).FirstOrDefault(f => f.IsCanLock(cannon.FirePos))) != null, 120000);
				UnityEngine.Vector3 tap = camera.WorldToScreenPoint(target.Transform.position);
				UnityEngine.Input.Touch(tap, 0.05f);
				Player.RunUntil(() => locks.LockedFish != null, 2000);
				UnityEngine.Vector3 locked = camera.WorldToScreenPoint(locks.LockedFish.Transform.position);
				Assert.True(Math.Abs(locked.x - tap.x) < 60 && Math.Abs(locked.y - tap.y) < 60, $"{locked} locked, {tap} tapped");
				Player.RunUntil(() => !UnityEngine.Input.GetMouseButton(0) && table.Bullets.Count == 0, 10000);
			}
			long id = locks.LockedFish.FishInfo.FishInstanceID;
			Player.RunUntil(() =>
			{
				if (locks.LockedFish != null && Self.IsCanFire && !UnityEngine.Input.GetMouseButton(0) && table.Bullets.Count == 0)
				{
					UnityEngine.Input.Touch(camera.WorldToScreenPoint(locks.LockedFish.Transform.position), 0.05f);
				}
				return done(id);
			}, 60000);
		}

		/// <summary>
		/// A fish the lock screens do not name tapped in the input lock and shot until the server has killed it: the client
		/// plays its death (the king fish's with the fish of its line, FishType 3; the lightning dragon's rate steps and
		/// bursts, a Fish_BNCF boss's; the fire dragon's, which swims only once its Awake system runs), and the seat's gold
		/// comes to the server's.
		/// </summary>
		[Theory]
		[InlineData("Fish_Jurassic", 31)]
		[InlineData("Fish_BNCF", 58)]
		[InlineData("Fish_LW", 57)]
		public void AFishTappedInTheInputLockPlaysItsDeathAndTheSeatsGoldIsTheServers(string game, int kind)
		{
			EnterGame(game);
			Press("ui_ingame_tools/child/Input_Lock_skill/button");
			Press("ui_ingame_tools/child/Container/tweener/skills/auto_skill/button");
			FishTable table = server.FishTableOf(Me);
			TapAndShoot(kind, id => !table.Fish.ContainsKey(id));
			Player.RunUntil(() => Self.IsCanFire && !Self.InfoInGameUser.isBossGameBlockState, 60000);
			AssertGoldsMeet();
		}

		/// <summary>
		/// Fish_Jurassic's lion dance (from its own boss bundle) tapped and killed: the birds' last round bursts across the
		/// screen (the bursts in its coin pool), and the seat's gold comes to the server's.
		/// </summary>
		[Fact]
		public void JurassicsLionDanceKilledBurstsInItsLastRound()
		{
			EnterGame("Fish_Jurassic");
			Press("ui_ingame_tools/child/Input_Lock_skill/button");
			Press("ui_ingame_tools/child/Container/tweener/skills/auto_skill/button");
			FishTable table = server.FishTableOf(Me);
			TapAndShoot((int) FormationFishType.LionDanceBossCome, id => !table.Fish.ContainsKey(id));
			UnityEngine.Transform pool = ETHotfix.Game.Scene.GetComponent<InGameLionBridComponent>().ScorePool;
			Player.RunUntil(() => Enumerable.Range(0, pool.childCount).Any(i => pool.GetChild(i).name == "Item_LionBrid_BaoZa"), 60000);
			AssertGoldsMeet();
		}

		/// <summary>
		/// Fish_Jurassic's four-beast fish (the SSS beast) tapped and shot until the server drops its first pillar: the
		/// pillar's symbol flies to the seat's marker (the seat's display away from the screen's middle) and plays there,
		/// and the seat's gold comes to the server's.
		/// </summary>
		[Fact]
		public void JurassicsFourBeastFishDropsAPillarWhoseSymbolFliesToTheSeatsMarker()
		{
			EnterGame("Fish_Jurassic");
			Press("ui_ingame_tools/child/Input_Lock_skill/button");
			Press("ui_ingame_tools/child/Container/tweener/skills/auto_skill/button");
			FishTable table = server.FishTableOf(Me);
			UnityEngine.Transform show = Self.CannonShow.Transform.Find("ssszhuziShow");
			UnityEngine.Transform marker = show.Find("endValuePos");
			// The first pillar standing drops first: its symbol is the first of the display's.
			UnityEngine.Transform symbol = show.Find("qinglong");
			TapAndShoot((int) FormationFishType.InvasionSSSBoss, id => Read(() => table.Lines.SelectMany(l => l.Fishes).Any(p => p.Id == id && p.State.Contains(0))));
			// Shown as it drops, hidden once it has flown (its effect plays where it came to).
			Player.RunUntil(() => symbol.gameObject.activeSelf, 10000);
			Player.RunUntil(() => !symbol.gameObject.activeSelf, 10000);
			Assert.True((symbol.position - marker.position).magnitude < 1, $"flown to {symbol.position}, the marker at {marker.position}");
			AssertGoldsMeet();
		}

		/// <summary>
		/// Paths of the special fish of the games but Hw: the SSS lock screen's fish locked and shot until the server has
		/// killed it; the client plays its death (the kill fish with the fish it lists, a golden peacock among them paid
		/// apart or in the wheel's gold, the golden peacock, the rainbow phoenix's death after its feathers), and the
		/// seat's gold comes to the server's.
		/// </summary>
		[Theory]
		[InlineData("type9", 23)]
		[InlineData("type8", 24)]
		[InlineData("type5", 20)]
		[InlineData("type10", 21)]
		public void TheLockScreensSpecialFishDieWithTheirEffectAndTheSeatsGoldIsTheServers(string type, int kind)
		{
			EnterGame("Fish_SSS");
			FishTable table = server.FishTableOf(Me);
			string skills = "ui_ingame_cannon/left_bottom/show/user_skill/";
			Press(skills + "suoding/suoding/lock/button");
			Player.RunUntil(() => Shown("ui_lock_skill_select_fourBeast/child/" + type), 5000);
			Press("ui_lock_skill_select_fourBeast/child/" + type);
			string auto = skills + "atuoFire/button";
			Press(auto);
			FishLockComponent locks = Self.GetComponent<FishLockComponent>();
			long id = 0;
			// Killed: gone from the table while its line swims (a fish whose line has ended gives way to the next locked).
			Player.RunUntil(() =>
			{
				if (id != 0 && LineSwims(table, id))
				{
					return !table.Fish.ContainsKey(id);
				}
				id = locks.LockedFish?.FishInfo?.FishBase.Id == kind ? locks.LockedFish.FishInfo.FishInstanceID : 0;
				return false;
			}, 150000);
			Press(auto);
			Player.RunUntil(() => Self.IsCanFire && !Self.InfoInGameUser.isBossGameBlockState, 60000);
			AssertGoldsMeet();
		}

		[Fact]
		public void AChangedTableShowsOnlyItsOwnScreensAndItsSeatsGoldMoves()
		{
			EnterGame("Fish_BNCF");
			long before = Me.TableId;
			Press("ui_ingame_tools/child/Container/tweener/arrow");
			Press("ui_ingame_tools/child/Container/tweener/change");
			Player.RunUntil(() => Me.TableId != before && ETHotfix.Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished, 30000);
			Player.Frames(2);
			// The old table's screens went with its components: each screen once, its menu closed.
			foreach (string screen in new[] { "ui_ingame_tools", "ui_ingame_cannon", "ui_ingame_roomInfo" })
			{
				Assert.Single(UnityEngine.LowLevel.PlayerLoop.gameObjects, g => g.name == screen && g.transform.parent == null);
			}
			Assert.False(Shown("ui_ingame_tools/child/close_mask"));

			UILabel gold = UnityEngine.GameObject.Find("/ui_ingame_cannon/left_bottom/show/user_info/user/gold").GetComponent<UILabel>();
			FishTable table = server.FishTableOf(Me);
			int kills = table.Kills;
			UnityEngine.Input.Touch(new UnityEngine.Vector3(960, 0, 0), 20);
			Player.RunUntil(() => table.Kills > kills, 25000);
			UnityEngine.Input.Touch(UnityEngine.Vector3.zero, 0);
			Player.RunUntil(() => table.Bullets.Count == 0, 30000);
			AssertGoldsMeet();
			Player.RunUntil(() => gold.text == GoldHelper.ToCommasNumber(Me.Info.NGold), 10000);
		}

		/// <summary>
		/// The game paused while its own screens load (its loading bar's bundles loaded, its table not yet entered) and
		/// resumed: its table is entered, and holding the screen fires and kills as at any table.
		/// </summary>
		[Theory]
		[InlineData("Fish_BNCF")]
		[InlineData("Fish_Jurassic")]
		[InlineData("Fish_Hw")]
		[InlineData("Fish_LW")]
		[InlineData("Fish_SSS")]
		public void AGamePausedWhileItsScreensLoadEntersItsTableOnceResumed(string game)
		{
			LogIn();
			Launcher.Terminal.Run($"click Lobby/GameList/{game}/spine_GLoader");
			Player.RunUntil(() => Scene == SceneType.Room && ETHotfix.Game.Scene.GetComponent<FUIRoomComponent>() != null
					&& ETHotfix.Game.Scene.GetComponent<FUILobbyComponent>() == null, 30000);
			Launcher.Terminal.Run("click Room/Btn_QuickGame");
			// Its loading bar's bundles loaded and its own packages loading (its table's components not yet added): paused a frame.
			Player.RunUntil(() => Scene == game + "_Game" && ETHotfix.Game.Scene.GetComponent<TransmitMessageComponent>() != null
					&& ETHotfix.Game.Scene.GetComponent<PlayerComponent>() == null, 30000);
			UnityEngine.LowLevel.PlayerLoop.SendToAll("OnApplicationPause", true);
			Player.Frames(1);
			UnityEngine.LowLevel.PlayerLoop.SendToAll("OnApplicationPause", false);
			Player.RunUntil(() => ETHotfix.Game.Scene.GetComponent<RoomTableComponent>()?.IsEnterTableFinished == true
					&& ETHotfix.Game.Scene.GetComponent<FishEventComponent>() != null, 30000);
			Assert.NotEqual(0, Me.TableId);

			FishTable table = server.FishTableOf(Me);
			int kills = table.Kills;
			UnityEngine.Input.Touch(new UnityEngine.Vector3(960, 0, 0), 20);
			Player.RunUntil(() => table.Kills > kills, 25000);
			UnityEngine.Input.Touch(UnityEngine.Vector3.zero, 0);
			Player.RunUntil(() => table.Bullets.Count == 0, 30000);
		}

		[Fact]
		public void KeysDroppedByPlayCountOnTheKeyPageAsTheServerCountsThem()
		{
			EnterGame("Fish_LW");
			LobbyFeatures features = server.FeaturesOf(Me.Info.NPlayerId);
			server.Settings.KeyWins = 1;
			try
			{
				// The key page asks the server for the keys held so far.
				Press("ui_ingame_roomInfo/collectKey/button");
				Player.RunUntil(() => ActivityInfoComponent.Instance.CollectKeyInfo.TotalKeyCount == features.KeyCount);
				FUIHelper.CloseAllWindows();

				// A key drops at each win: it flies to the key counter and counts there.
				int keys = features.KeyCount;
				FishTable table = server.FishTableOf(Me);
				UnityEngine.Input.Touch(new UnityEngine.Vector3(960, 0, 0), 20);
				Player.RunUntil(() => features.KeyCount > keys + 1, 25000);
				UnityEngine.Input.Touch(UnityEngine.Vector3.zero, 0);
				Player.RunUntil(() => table.Bullets.Count == 0, 30000);
				Player.RunUntil(() => ActivityInfoComponent.Instance.CollectKeyInfo.TotalKeyCount == features.KeyCount, 15000);
				Press("ui_ingame_roomInfo/collectKey/button");
				GTextField num = null;
				Player.RunUntil(() => (num = GRoot.inst.GetChildren().OfType<GComponent>().Select(w => (w.GetChild("CollectKeyMain") as GComponent)?.GetChild("Main") as GComponent)
						.FirstOrDefault(c => c != null)?.GetChild("Num") as GTextField) != null);
				Assert.Equal(features.KeyCount.ToString(), num.text);
				FUIHelper.CloseAllWindows();
			}
			finally
			{
				server.Settings.KeyWins = 5;
			}
		}

		[Fact]
		public void AShotThatLeavesTooLittleGoldForTheNextOpensTheReliefWindowAtTheTable()
		{
			EnterGame("Fish_BNCF");
			FishTable table = server.FishTableOf(Me);
			long gold = Me.Info.NGold;
			try
			{
				// Gold for one shot at the cannon's rate, relief gold left today.
				Me.Info.NGold = Self.InfoInGameUser.CurCannonScore;
				Self.InfoInGameUser.PlayerData.Gold = Me.Info.NGold;
				Assert.True(UserInfoComponent.Instance.UserInfo.JjjRemainedNum > 0);
				UnityEngine.Input.Touch(new UnityEngine.Vector3(960, 0, 0), 0.05f);
				Player.RunUntil(() => ETHotfix.Game.Scene.GetComponent<FUIReliefGoldComponent>()?.Window.IsShowing == true, 10000);
			}
			finally
			{
				Player.RunUntil(() => table.Bullets.Count == 0, 30000);
				Me.Info.NGold = gold;
			}
		}

		[Fact]
		public void AShotNeedsTheGoldOfItsRateAndNeverTakesGoldBelowZero()
		{
			InfoInGameUser user = new InfoInGameUser { PlayerData = new PlayerData { Gold = 10 }, CurCannonScore = 5 };
			Assert.True(user.IsCanFire());
			Assert.False(user.IsCanFire(3));
			user.FireReduceScore();
			user.FireReduceScore();
			Assert.Equal(0, user.PlayerData.Gold);
			Assert.False(user.IsCanFire());
			user.FireReduceScore();
			Assert.Equal(0, user.PlayerData.Gold);
			user.AddScore(12.0);
			user.FireReduceScore(20);
			Assert.Equal(12, user.PlayerData.Gold);
			Assert.False(new InfoInGameUser().IsCanFire());
		}
	}
}
