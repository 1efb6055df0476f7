/*
 * An empty category for FishSssConfig rows, tagged "Fish_SSS".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_SSS")]
	public class FishSssConfigCategory : GameCategory<FishSssConfig>
	{
		
	}
}
