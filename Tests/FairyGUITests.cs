using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ETHotfix;
using ETModel;
using FairyGUI;
using Xunit;

namespace Tests
{
	public class FairyGUITests
	{
		private static void AddPackage(string type)
		{
			ETTask task = ETHotfix.Game.Scene.GetComponent<FUIPackageComponent>().AddPackageAsync(type);
			Player.RunUntil(() => task.IsCompleted);
		}

		[Fact]
		public void EveryBindingBindsEachChildOfItsPlaceholderWithItsType()
		{
			Player.Start();
			List<string> failures = new List<string>();
			int bound = 0;
			Type[] types = typeof(FUI).Assembly.GetTypes();
			HashSet<Type> awoken = new HashSet<Type>(types.Select(t => t.BaseType).Where(t => t != null && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(ETHotfix.AwakeSystem<,>) && t.GetGenericArguments()[1] == typeof(GObject)).Select(t => t.GetGenericArguments()[0]));
			List<Type> bindings = types.Where(t => t.IsSubclassOf(typeof(FUI)) && awoken.Contains(t) && t.GetField("UIPackageName") != null && t.GetField("UIResName") != null).ToList();
			// Bindings nest components of other packages, as the program's loaded packages allow.
			foreach (string packageName in bindings.Select(t => (string)t.GetField("UIPackageName").GetValue(null)).Distinct())
			{
				AddPackage(packageName.Replace('@', '/'));
			}
			foreach (Type type in bindings)
			{
				MethodInfo create = type.GetMethod("CreateInstance", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
				if (create == null)
				{
					continue;
				}
				try
				{
					FUI ui = (FUI)create.Invoke(null, null);
					foreach (FieldInfo field in type.GetFields().Where(f => typeof(GObject).IsAssignableFrom(f.FieldType) || f.FieldType == typeof(Controller) || f.FieldType == typeof(Transition) || typeof(FUI).IsAssignableFrom(f.FieldType)))
					{
						if (field.GetValue(ui) == null)
						{
							failures.Add($"{type.Name}.{field.Name} is not bound");
						}
					}
					ui.Dispose();
					++bound;
				}
				catch (Exception e)
				{
					failures.Add($"{type.Name}: {(e as TargetInvocationException)?.InnerException?.Message ?? e.Message}");
				}
			}
			Assert.True(bound > 100, $"only {bound} bindings were built");
			Assert.True(failures.Count == 0, string.Join("\n", failures));
		}

		[Fact]
		public void AListRendersItsItemsAndTakesThemBackToItsPool()
		{
			Player.Start();
			AddPackage("Tip");
			GList list = new GList { defaultItem = "ui://Tip/Item_Tip" };
			List<int> rendered = new List<int>();
			list.itemRenderer = (index, item) =>
			{
				rendered.Add(index);
				FUIItem_Tip.GetFromPool(item).content.text = "tip " + index;
			};

			list.numItems = 3;
			Assert.Equal(new[] { 0, 1, 2 }, rendered);
			GObject third = list.GetChildAt(2);
			Assert.Equal("tip 2", ((GComponent)third).GetChild("content").text);

			list.numItems = 1;
			Assert.Equal(1, list.numChildren);
			Assert.Null(third.parent);

			rendered.Clear();
			list.numItems = 3;
			Assert.Equal(new[] { 0, 1, 2 }, rendered);
			Assert.Contains(third, list.GetChildren());
		}

		[Fact]
		public void AControllerTellsOnlyAChangeOfPageMadeThroughSelectedIndex()
		{
			Controller controller = new Controller("state", new[] { "", "", "" });
			int changes = 0;
			controller.onChanged.Add(() => ++changes);

			controller.selectedIndex = 2;
			controller.selectedIndex = 2;
			controller.SetSelectedIndex(1);
			Assert.Equal(1, changes);
			Assert.Equal(1, controller.selectedIndex);
			Assert.Equal(2, controller.previsousIndex);
			Assert.ThrowsAny<Exception>(() => controller.selectedIndex = 3);
		}

		[Fact]
		public void ATransitionCallsBackAfterItsTimeAndAReplayCompletesThePlayBefore()
		{
			Player.Start();
			Transition transition = new Transition("t0", 0.5f);
			int done = 0;
			transition.Play(() => ++done);
			Player.Frames(10);
			Assert.Equal(0, done);
			Assert.True(transition.playing);
			Player.Frames(6);
			Assert.Equal(1, done);
			Assert.False(transition.playing);

			int replays = 0;
			transition.Play(2, 0, () => ++replays);
			transition.Play(() => ++replays);
			Assert.Equal(1, replays);
			transition.Stop();
			Player.Frames(20);
			Assert.Equal(1, replays);
		}

		[Fact]
		public void TheTerminalShowsClicksAndTypesByPathAndHoldsCommandsWhileWaiting()
		{
			Player.Start();
			AddPackage("InitLoad");
			// As FUIInitLoadComponent shows the init loading screen.
			FUIInitLoad initLoad = FUIInitLoad.CreateInstance();
			initLoad.Name = "TerminalInitLoad";
			initLoad.MakeFullScreenAndCenter();
			FUIComponent fuiComponent = ETHotfix.Game.Scene.GetComponent<FUIComponent>();
			fuiComponent.Add(initLoad, true);
			initLoad.readTip.text = "Loading";
			GTextInput input = new GTextInput { name = "input" };
			initLoad.self.AddChild(input);
			int clicks = 0;
			initLoad.GObject.onClick.Add(() => ++clicks);
			string typed = null;
			input.onChanged.Add(() => typed = input.text);
			StringWriter output = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(output);
			try
			{
				Launcher.Terminal.Run("click TerminalInitLoad/LoadingProgress");
				Assert.Equal(1, clicks);
				Launcher.Terminal.Run("text TerminalInitLoad/input 42");
				Assert.Equal("42", typed);

				Launcher.Terminal.Run("wait 0.2");
				Launcher.Terminal.Run("click TerminalInitLoad/readTip");
				Assert.False(Launcher.Terminal.Idle);
				Assert.Equal(1, clicks);
				Player.RunUntil(() => Launcher.Terminal.Idle);
				Assert.Equal(2, clicks);

				initLoad.readTip.visible = false;
				Launcher.Terminal.Run("click TerminalInitLoad/readTip");
				Launcher.Terminal.Run("tree");
			}
			finally
			{
				Console.SetOut(console);
				fuiComponent.Remove("TerminalInitLoad");
			}
			Assert.Equal(2, clicks);
			Assert.Contains("no visible object at TerminalInitLoad/readTip", output.ToString());
			string tree = output.ToString().Substring(output.ToString().IndexOf("GRoot"));
			Assert.Contains("\n  GComponent TerminalInitLoad\n    GProgressBar LoadingProgress\n    GGroup center\n    GTextInput input \"42\"", tree);
		}
	}
}
