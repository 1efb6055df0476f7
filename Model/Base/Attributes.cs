using System;

namespace ETModel
{
	/// <summary>Marks a system class (AwakeSystem, UpdateSystem, …) for the EventSystem to register.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ObjectSystemAttribute : Attribute
	{
	}

	/// <summary>Marks a model-side event handler; Type is the event's name.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class EventAttribute : Attribute
	{
		public string Type { get; }

		public EventAttribute(string type)
		{
			this.Type = type;
		}
	}

	/// <summary>The opcode of a message class.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class MessageAttribute : Attribute
	{
		public ushort Opcode { get; }

		public MessageAttribute(ushort opcode)
		{
			this.Opcode = opcode;
		}
	}

	/// <summary>Marks a message handler class (AMHandler) for the message dispatcher.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class MessageHandlerAttribute : Attribute
	{
	}

	/// <summary>Names the scene a GameSceneBase class stands for.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class GameSceneAttribute : Attribute
	{
		public string Type { get; }

		public GameSceneAttribute(string type)
		{
			this.Type = type;
		}
	}

	/// <summary>Names the scene a LoaderBase class loads.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class LoaderAttribute : Attribute
	{
		public string Type { get; }

		public LoaderAttribute(string type)
		{
			this.Type = type;
		}
	}

	/// <summary>Names the popup an ActivePopupWindowBase class shows.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ActivePopupWindowAttribute : Attribute
	{
		public string Type { get; }

		public ActivePopupWindowAttribute(string type)
		{
			this.Type = type;
		}
	}

	/// <summary>Marks a per-game config row class; Type names its game.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class GameConfigAttribute : Attribute
	{
		public string Type { get; }

		public GameConfigAttribute(string type)
		{
			this.Type = type;
		}
	}
}
