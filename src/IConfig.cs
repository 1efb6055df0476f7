/*
 * A config entry contract that exposes a settable long Id.
 */
namespace ETHotfix
{
	public interface IConfig
	{
		long Id { get; set; }
	}
}
