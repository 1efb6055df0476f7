using System;
using System.Collections.Generic;
using System.Globalization;
using FairyGUI;
using UnityEngine;

namespace Launcher
{
	/// <summary>
	/// The terminal in place of the screen: each line read is one command.
	/// tree                  prints the visible UI: type, name and text of each object
	/// click &lt;path&gt;          touches and clicks the object at the slash-separated name path
	/// text &lt;path&gt; &lt;value&gt;   types the value into the text field at the path
	/// link &lt;path&gt; &lt;id&gt;      taps the link with that id in the rich text at the path
	/// wait &lt;seconds&gt;        runs frames for that long before the next command
	/// touch &lt;x&gt; &lt;y&gt; [s]     holds the touch screen (the mouse button) down at a screen point, 0.1 s or s seconds
	/// pressable             lists the game objects that take touches through a listener (the NGUI screens)
	/// press &lt;path&gt;          touches the game object at the path of names from its root object (see Presses)
	/// hold &lt;path&gt; [s]       touches the object at the path, holds it 2 s or s seconds (a long press), then
	///                       lifts the touch: a click follows unless the program cancelled it
	/// pages &lt;path&gt;          prints the selected page of each controller of the component at the path and in it
	/// quit                  ends the program
	/// Objects without a name (such as windows) are passed through in paths; #n in a path is the
	/// n-th visible child counted from 0 (list items, named by their ids).
	/// </summary>
	public static class Terminal
	{
		private static readonly Queue<string> pending = new Queue<string>();
		private static float waitUntil = -1;
		private static GameObject runner;
		private static Action release;

		/// <summary>No command is still running or waiting to run.</summary>
		public static bool Idle => pending.Count == 0 && waitUntil < 0;

		public static void Run(string line)
		{
			if (!Idle)
			{
				pending.Enqueue(line);
				return;
			}
			Execute(line);
		}

		/// <summary>Runs the lines held back by a wait once it is over; called every frame.</summary>
		private static void Pump()
		{
			if (waitUntil >= 0 && Time.unscaledTime < waitUntil)
			{
				return;
			}
			waitUntil = -1;
			Action lift = release;
			release = null;
			lift?.Invoke();
			while (pending.Count > 0 && waitUntil < 0)
			{
				Execute(pending.Dequeue());
			}
		}

		private static void Execute(string line)
		{
			string[] words = line.Trim().Split(' ', 2);
			string rest = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0])
			{
				case "":
					break;
				case "quit":
					Application.Quit();
					break;
				case "tree":
					Print(GRoot.inst, 0);
					break;
				case "click":
					Click(rest);
					break;
				case "text":
					int space = rest.IndexOf(' ');
					Type(space < 0 ? rest : rest.Substring(0, space), space < 0 ? "" : rest.Substring(space + 1));
					break;
				case "link":
					int gap = rest.IndexOf(' ');
					Link(gap < 0 ? rest : rest.Substring(0, gap), gap < 0 ? "" : rest.Substring(gap + 1));
					break;
				case "wait":
					if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
					{
						Console.WriteLine("usage: wait <seconds>");
						break;
					}
					Wait(seconds);
					break;
				case "touch":
					string[] at = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
					if (at.Length < 2 || !float.TryParse(at[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
							|| !float.TryParse(at[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
					{
						Console.WriteLine("usage: touch <x> <y> [seconds]");
						break;
					}
					float hold = at.Length > 2 && float.TryParse(at[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float h) ? h : 0.1f;
					Input.Touch(new Vector3(x, y, 0), hold);
					break;
				case "pressable":
					Presses.List();
					break;
				case "press":
					Presses.Press(rest);
					break;
				case "hold":
					Hold(rest);
					break;
				case "pages":
					Pages(Find(rest), rest);
					break;
				default:
					Console.WriteLine($"unknown command: {words[0]}");
					break;
			}
		}

		private static void Print(GObject obj, int depth)
		{
			string text = obj is GComponent && !(obj is GButton) && !(obj is GLabel) ? null : obj.text;
			Console.WriteLine($"{new string(' ', depth * 2)}{obj.GetType().Name} {obj.name}{(string.IsNullOrEmpty(text) ? "" : $" \"{text}\"")}");
			if (obj is GComponent com)
			{
				foreach (GObject child in com.GetChildren())
				{
					if (child.internalVisible)
					{
						Print(child, depth + 1);
					}
				}
			}
		}

		/// <summary>Prints the selected page of each controller of the component and of the visible components in it (what a state looks like on screen).</summary>
		private static void Pages(GObject obj, string path)
		{
			if (obj is GComponent com)
			{
				foreach (Controller controller in com.Controllers)
				{
					Console.WriteLine($"{path} {controller.name}={controller.selectedIndex}");
				}
				foreach (GObject child in com.GetChildren())
				{
					if (child.internalVisible)
					{
						Pages(child, $"{path}/{child.name}");
					}
				}
			}
		}

		/// <summary>The visible object at the path under the root, or null.</summary>
		private static GObject Find(string path)
		{
			GObject obj = GRoot.inst;
			foreach (string name in path.Split('/', StringSplitOptions.RemoveEmptyEntries))
			{
				obj = (obj as GComponent) == null ? null : FindChild((GComponent)obj, name);
				if (obj == null)
				{
					Console.WriteLine($"no visible object at {path}");
					return null;
				}
			}
			return obj;
		}

		private static GObject FindChild(GComponent com, string name)
		{
			if (name.StartsWith("#") && int.TryParse(name.Substring(1), out int index))
			{
				GObject[] visible = Array.FindAll(com.GetChildren(), child => child.internalVisible);
				return index >= 0 && index < visible.Length ? visible[index] : null;
			}
			foreach (GObject child in com.GetChildren())
			{
				if (!child.internalVisible)
				{
					continue;
				}
				if (child.name == name)
				{
					return child;
				}
				if (string.IsNullOrEmpty(child.name) && child is GComponent nameless && FindChild(nameless, name) is GObject found)
				{
					return found;
				}
			}
			return null;
		}

		private static void Click(string path)
		{
			GObject obj = Find(path);
			if (obj == null)
			{
				return;
			}
			if (!obj.touchable)
			{
				Console.WriteLine($"{path} does not take touches");
				return;
			}
			obj.onTouchBegin.BubbleCall();
			obj.onTouchEnd.BubbleCall();
			obj.onClick.BubbleCall();
		}

		private static void Link(string path, string id)
		{
			GObject obj = Find(path);
			if (obj != null)
			{
				obj.onClickLink.Call(id);
			}
		}

		private static void Type(string path, string value)
		{
			GObject obj = Find(path);
			if (obj == null)
			{
				return;
			}
			if (!(obj is GTextInput input))
			{
				Console.WriteLine($"{path} is not a text input");
				return;
			}
			input.onFocusIn.Call();
			input.text = "";
			input.ReplaceSelection(value);
			input.onFocusOut.Call();
		}

		/// <summary>Touches the object, lets the seconds run, then lifts the touch and clicks unless Stage.CancelClick was called.</summary>
		private static void Hold(string rest)
		{
			int gap = rest.LastIndexOf(' ');
			float seconds = 2;
			string path = rest;
			if (gap > 0 && float.TryParse(rest.Substring(gap + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out float given))
			{
				path = rest.Substring(0, gap);
				seconds = given;
			}
			if (path.Length == 0)
			{
				Console.WriteLine("usage: hold <path> [seconds]");
				return;
			}
			GObject obj = Find(path);
			if (obj == null)
			{
				return;
			}
			if (!obj.touchable)
			{
				Console.WriteLine($"{path} does not take touches");
				return;
			}
			Stage.inst.clickCancelled = false;
			obj.onTouchBegin.BubbleCall();
			Wait(seconds);
			release = () =>
			{
				obj.onTouchEnd.BubbleCall();
				if (!Stage.inst.clickCancelled)
				{
					obj.onClick.BubbleCall();
				}
			};
		}

		/// <summary>Holds the next lines back for the seconds; the runner that lets them run then outlives scene loads.</summary>
		private static void Wait(float seconds)
		{
			if (runner == null)
			{
				runner = new GameObject("Terminal");
				UnityEngine.Object.DontDestroyOnLoad(runner);
				runner.AddComponent<TerminalRunner>();
			}
			waitUntil = Time.unscaledTime + seconds;
		}

		private class TerminalRunner : MonoBehaviour
		{
			private void Update()
			{
				Pump();
			}
		}
	}
}
