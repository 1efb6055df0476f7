namespace ETHotfix
{
	/// <summary>
	/// The download screen of the start; the Init scene removes it when it leaves. Nothing in the
	/// hotfix side shows or fills it.
	/// </summary>
	public class FUIDownloaderComponent : Component
	{
	}
}
