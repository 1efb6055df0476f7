/*
 * Registers an awake system that passes the FUIWL_2MainComponent to
 * SlotsWL_2MianFSMComponent.Awake when that component is added.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class SlotsWL_2MianFSMComponentAwakeSystem:AwakeSystem<SlotsWL_2MianFSMComponent,FUIWL_2MainComponent>
	{
		public override void Awake(SlotsWL_2MianFSMComponent self,FUIWL_2MainComponent main)
		{
			self.Awake(main);
		}
	}
}
