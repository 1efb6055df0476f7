/*
 * An event handler with Handle overloads that take zero to three untyped object arguments.
 */
namespace ETHotfix
{
	public interface IEvent
	{
		void Handle();
		void Handle(object a);
		void Handle(object a, object b);
		void Handle(object a, object b, object c);
	}
}
