namespace ETHotfix
{
	/// <summary>
	/// The base of the hotfix framework's objects; BeginInit and EndInit bracket filling one from data.
	/// </summary>
	public abstract class Object : ISupportInitialize
	{
		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}
	}
}
