using System;
using System.Collections.Generic;
using UnityEngine;

namespace ETModel
{
	/// <summary>
	/// The fishing tables' text columns: "a|b|c" as its parts, and a point "x_y_z" as a Vector3.
	/// </summary>
	public static class StringListExtend
	{
		/// <summary>The parts of a separated string; empty parts are skipped.</summary>
		public static List<string> ToList(this string text, params char[] separators)
		{
			return new List<string>(text.Split(separators, StringSplitOptions.RemoveEmptyEntries));
		}

		/// <summary>"120_-40_0" gives (120, -40, 0); a missing coordinate is 0.</summary>
		public static Vector3 DecodeVector3_Int(this string text)
		{
			string[] parts = text.Split('_');
			float x = parts.Length > 0 ? int.Parse(parts[0]) : 0;
			float y = parts.Length > 1 ? int.Parse(parts[1]) : 0;
			float z = parts.Length > 2 ? int.Parse(parts[2]) : 0;
			return new Vector3(x, y, z);
		}
	}
}
