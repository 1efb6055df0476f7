/*
 * Builds an opcode table on awake and on every load from the types that carry a MessageAttribute:
 * a two-way opcode/type map plus one prototype instance per opcode. Load empties both maps before
 * rescanning, so a reload replaces the entries instead of adding to them.
 */
using ETModel;
using System.Reflection;
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    [ObjectSystemAttribute]
    public class OpcodeTypeComponentAwakeSystem : AwakeSystem<OpcodeTypeComponent>
    {
        public override void Awake(OpcodeTypeComponent self)
        {
            self.Load();
        }
    }

    [ObjectSystemAttribute]
    public class OpcodeTypeComponentLoadSystem : LoadSystem<OpcodeTypeComponent>
    {
        public override void Load(OpcodeTypeComponent self)
        {
            self.Load();
        }
    }

	public class OpcodeTypeComponent : Component
    {
		private readonly DoubleMap<ushort, Type> opcodeTypes = new DoubleMap<ushort, Type>();

		private readonly Dictionary<ushort, object> typeMessages = new Dictionary<ushort, object>();

		public void Load()
        {
            //防止热重载报错
            this.opcodeTypes.Clear();
            this.typeMessages.Clear();

            foreach (Type type in Game.EventSystem.GetTypes())
			{
				// Passing false means inherited attributes are ignored; only the first attribute
				// declared on the type itself is used.
				object[] attrs = type.GetCustomAttributes(typeof(MessageAttribute), false);
				if (attrs.Length == 0)
				{
					continue;
				}

				MessageAttribute messageAttribute = attrs[0] as MessageAttribute;
				if (messageAttribute == null)
				{
					continue;
				}

				this.opcodeTypes.Add(messageAttribute.Opcode, type);
				// A second type with an opcode already present cannot be added: Dictionary.Add
				// throws ArgumentException for the duplicate key.
				this.typeMessages.Add(messageAttribute.Opcode, Activator.CreateInstance(type));
			}
		}

		public ushort GetOpcode(Type type)
		{
			return this.opcodeTypes.GetKeyByValue(type);
		}

		public Type GetType(ushort opcode)
		{
			return this.opcodeTypes.GetValueByKey(opcode);
		}

		public object GetInstance(ushort opcode)
		{
			// Returns the same prototype on every call and throws KeyNotFoundException for an
			// opcode Load did not register.
			return this.typeMessages[opcode];
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();
		}
	}
}
