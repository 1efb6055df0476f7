using System;
using Facebook.Unity;

namespace ETModel
{
	/// <summary>Hands the Facebook SDK's answers to the hotfix code that set the actions.</summary>
	public static class FacebookHelper
	{
		public static Action<IResult> LoginResult;
		public static Action<IResult> BindeResult;
		public static Action<IGraphResult> InfoResult;

		public static void HandleLoginResult(IResult result)
		{
			LoginResult?.Invoke(result);
		}

		public static void HandleBindResult(IResult result)
		{
			BindeResult?.Invoke(result);
		}

		public static void HandleInfoResult(IGraphResult result)
		{
			InfoResult?.Invoke(result);
		}
	}
}
