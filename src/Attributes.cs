using System;

namespace ETHotfix
{
	/// <summary>Marks a hotfix system class (AwakeSystem, UpdateSystem, …) for the EventSystem.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ObjectSystemAttribute : Attribute
	{
	}

	/// <summary>Marks a hotfix event handler; Type is the event's name.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class EventAttribute : Attribute
	{
		public string Type { get; }

		public EventAttribute(string type)
		{
			this.Type = type;
		}
	}

	/// <summary>Marks a hotfix message handler (AMHandler) for the MessageDispatcherComponent.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class MessageHandlerAttribute : Attribute
	{
	}

	/// <summary>Keeps a component out of the editor's hierarchy view; nothing else.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class HideInHierarchy : Attribute
	{
	}

	/// <summary>Names the game a GameEntityBase class stands for.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class GameEntityAttribute : Attribute
	{
		public string Type { get; }

		public GameEntityAttribute(string type)
		{
			this.Type = type;
		}
	}

	/// <summary>Marks a GlobalCacheBase class for the GlobalCacheComponent.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class GlobalCacheAttribute : Attribute
	{
	}

	/// <summary>Names the red dot a RedDot class computes.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class RedDotAttribute : Attribute
	{
		public string Type { get; }

		public RedDotAttribute(string type)
		{
			this.Type = type;
		}
	}

	/// <summary>Gives the login type (LoginSdkType) a sign-in SDK class serves.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class LoginSdkAttribute : Attribute
	{
		public int Type { get; }

		public LoginSdkAttribute(int type)
		{
			this.Type = type;
		}

		public LoginSdkAttribute(LoginSdkType type) : this((int)type)
		{
		}
	}

	/// <summary>Names the store a pay SDK class serves.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class PaySdkAttribute : Attribute
	{
		public string Type { get; }

		public PaySdkAttribute(string type)
		{
			this.Type = type;
		}
	}

	/// <summary>Names the reconnection state a ReconnectionBase class stands for.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ReconnectionAttribute : Attribute
	{
		public string Type { get; }

		public ReconnectionAttribute(string type)
		{
			this.Type = type;
		}
	}
}
