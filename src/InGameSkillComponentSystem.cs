/*
 * Registers framework systems that forward Awake and each LateUpdate tick to
 * InGameSkillComponent's own Awake and LateUpdate methods.
 */
using UnityEngine;
using ETModel;

namespace ETHotfix
{

	[ObjectSystem]
	public class InGameSkillComponentAwakeSystem : AwakeSystem<InGameSkillComponent>
	{
		public override void Awake(InGameSkillComponent self)
		{
			self.Awake();
		}
	}

	[ObjectSystem]
	public class InGameSkillComponentLateUpdate : LateUpdateSystem<InGameSkillComponent>
	{
		public override void LateUpdate(InGameSkillComponent self)
		{
			self.LateUpdate();
		}
	}

}
