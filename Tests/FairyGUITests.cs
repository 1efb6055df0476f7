/*
 * Builds every generated UI binding and checks that each of its public fields for child objects,
 * controllers, transitions and nested bindings was filled. Bindings are found by reflection over
 * the hotfix assembly and their packages are loaded first. Failures are collected, so one run
 * reports them all.
 */
using System;
using System.Collections.Generic;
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
			// These are the component types T for which some class derives from AwakeSystem<T,
			// GObject>, whose awake takes the placeholder object.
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
					// Invoke wraps errors from CreateInstance in TargetInvocationException, so the
					// inner message is the one that tells what went wrong.
					failures.Add($"{type.Name}: {(e as TargetInvocationException)?.InnerException?.Message ?? e.Message}");
				}
			}
			// A floor on the count keeps the test from passing when reflection finds no bindings
			// at all.
			Assert.True(bound > 100, $"only {bound} bindings were built");
			Assert.True(failures.Count == 0, string.Join("\n", failures));
		}
	}
}
