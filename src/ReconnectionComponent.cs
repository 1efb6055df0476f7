/*
 * State machine for reconnection: Awake instantiates every type marked with ReconnectionAttribute,
 * keyed by its name, and EnterState switches to a named state and runs that state's EnterState.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class ReconnectionComponentAwakeSystem : AwakeSystem<ReconnectionComponent>
	{
		public override void Awake(ReconnectionComponent self)
		{
			self.Awake();
		}
	}

	public class ReconnectionComponent : Component
	{
		public string CurrentReconnectionState = "Normal";
		private readonly Dictionary<string, ReconnectionBase> dic = new Dictionary<string, ReconnectionBase>();

		public void Awake()
		{
			dic.Clear();

			List<Type> types = Game.EventSystem.GetTypes();

			foreach (Type type in types)
			{
				object[] attrs = type.GetCustomAttributes(typeof(ReconnectionAttribute), false);

				if (attrs.Length == 0)
				{
					continue;
				}

				ReconnectionAttribute attribute = attrs[0] as ReconnectionAttribute;

				// Each state type needs a parameterless constructor; two types with the same name
				// make Dictionary.Add throw.
				object obj = Activator.CreateInstance(type);

				ReconnectionBase iReconnection = obj as ReconnectionBase;

				dic.Add(attribute.Type, iReconnection);

			}
		}

		public void EnterState(string state)
		{
			// Unknown names are ignored, and CurrentReconnectionState keeps its old value.
			if (dic.ContainsKey(state))
			{
				CurrentReconnectionState = state;
				dic[state].EnterState();
			}
		}

		public void Excute()
		{
			this.EnterState("Wait");
		}
	}
}
