/*
 * Engine awake hook that passes the main UI component to SlotsWLMianFSMComponent.Awake.
 */
using System.Threading;
using System.Timers;
using ETModel;
using Timer = System.Timers.Timer;

namespace ETHotfix
{
	[ObjectSystem]
	public class SlotsWLMianFSMComponentAwakeSystem : AwakeSystem<SlotsWLMianFSMComponent, FUIWLMainComponent>
	{
		public override void Awake(SlotsWLMianFSMComponent self, FUIWLMainComponent main)
		{
			self.Awake(main);
		}
	}
}
