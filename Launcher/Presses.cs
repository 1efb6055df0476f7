using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using UnityEngine.LowLevel;

namespace Launcher
{
	/// <summary>
	/// The terminal's touch on the game objects that take touches through a listener (the NGUI screens
	/// of the fishing games): ExtUIEventListener and UIEventListener. An object is named by the path of
	/// names from its root object ("ui_ingame_tools/child/Container/tweener/return"); where siblings
	/// share a name, #k after it is the k-th of them, from 0 ("grid/cannon_rate_item#2").
	/// </summary>
	public static class Presses
	{
		/// <summary>Prints the path of every active object whose listener takes a touch, with the text of its labels.</summary>
		public static void List()
		{
			foreach (GameObject go in PlayerLoop.gameObjects.ToArray())
			{
				if (go.activeInHierarchy && Pressable(go))
				{
					List<string> texts = new List<string>();
					foreach (UILabel label in go.GetComponentsInChildren<UILabel>())
					{
						if (!string.IsNullOrEmpty(label.text))
						{
							texts.Add($"\"{label.text}\"");
						}
					}
					Console.WriteLine(texts.Count == 0 ? PathOf(go) : $"{PathOf(go)} {string.Join(" ", texts)}");
				}
			}
		}

		/// <summary>Touches the object at the path as a finger does: pressed, released, clicked.</summary>
		public static void Press(string path)
		{
			string wanted = path.Trim('/');
			GameObject found = null;
			foreach (GameObject go in PlayerLoop.gameObjects.ToArray())
			{
				if (go.activeInHierarchy && Pressable(go) && PathOf(go) == wanted)
				{
					found = go;
					break;
				}
			}
			if (found == null)
			{
				Console.WriteLine($"no active object to press at {path}");
				return;
			}
			// A touch reaches an object through its collider: none where it is turned off.
			foreach (Collider collider in found.GetComponents<Collider>())
			{
				if (!collider.enabled)
				{
					Console.WriteLine($"{path} does not take touches");
					return;
				}
			}
			foreach (ExtUIEventListener ext in found.GetComponents<ExtUIEventListener>())
			{
				ext.onPress?.Invoke(found, true);
				ext.onPress?.Invoke(found, false);
				ext.onClick?.Invoke(found);
				ext.onMaskClick?.Invoke(found);
			}
			foreach (UIEventListener ngui in found.GetComponents<UIEventListener>())
			{
				ngui.onClick?.Invoke(found);
			}
		}

		private static bool Pressable(GameObject go)
		{
			foreach (ExtUIEventListener ext in go.GetComponents<ExtUIEventListener>())
			{
				if (ext.onClick != null || ext.onMaskClick != null || ext.onPress != null)
				{
					return true;
				}
			}
			foreach (UIEventListener ngui in go.GetComponents<UIEventListener>())
			{
				if (ngui.onClick != null)
				{
					return true;
				}
			}
			return false;
		}

		private static string PathOf(GameObject go)
		{
			List<string> names = new List<string>();
			for (Transform t = go.transform; t != null; t = t.parent)
			{
				string name = t.name;
				if (t.parent != null)
				{
					int same = 0, index = 0;
					foreach (Transform sibling in t.parent)
					{
						if (sibling.name == name)
						{
							index = sibling == t ? same : index;
							++same;
						}
					}
					name = same > 1 ? $"{name}#{index}" : name;
				}
				names.Insert(0, name);
			}
			return string.Join("/", names);
		}
	}
}
