/*
 * Three sign-in states numbered 0 to 2, with haveSignIn first.
 */
namespace ETHotfix
{
	public enum E_SevenSignInState
	{
		haveSignIn,
		canSignIn,
		NoSignIn,
	}
}
