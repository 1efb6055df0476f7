/*
 * Holds one game's summary: an id, a count used for ordering, and the stat values shown for it.
 * Records starts as an empty list, so it is never null after construction.
 */
using System.Collections.Generic;

namespace ETHotfix
{
	public class GameRecord
	{
		public int GameId { get; set; }
			
		public int Num { get; set; }
			
		public List<long> Records { get; set; }

		public GameRecord()
		{
			Records = new List<long>();
		}
	}
}
