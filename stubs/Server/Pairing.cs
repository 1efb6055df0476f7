// Stand-in for the game server: which response type answers a request by default, as the code pairs
// them: C2X_Name -> X2C_Name (else X2C_Name_Response), the first of these that is a response; and
// the few requests whose answer the code names otherwise (the casts after their Call).
using System;
using System.Collections.Generic;
using ETHotfix;

namespace Server
{
	public static class Pairing
	{
		private static readonly Dictionary<string, string> named = new Dictionary<string, string>
		{
			["C2MH_Rank_Gold"] = "MH2C_Rank_Info",
			["C2MH_Rank_TotalWin"] = "MH2C_Rank_Info",
			["C2MH_Rank_MaxWin"] = "MH2C_Rank_Info",
			["C2MH_Rank_Activity"] = "MH2C_Rank_Info",
			["C2MH_Upload_Icon"] = "Actor_ReturnWithState",
		};

		public static Type ResponseTypeOf(Type request, Func<string, Type> typeOf)
		{
			List<string> names = new List<string>();
			if (named.TryGetValue(request.Name, out string name))
			{
				names.Add(name);
			}
			if (request.Name.StartsWith("C2"))
			{
				string rest = request.Name.Substring(2);
				int bar = rest.IndexOf('_');
				string from = bar < 0 ? rest : rest.Substring(0, bar);
				string answer = from + "2C" + rest.Substring(from.Length);
				names.Add(answer);
				names.Add(answer + "_Response");
			}
			foreach (string candidate in names)
			{
				Type type = typeOf(candidate);
				if (type != null && typeof(IResponse).IsAssignableFrom(type))
				{
					return type;
				}
			}
			return null;
		}
	}
}
