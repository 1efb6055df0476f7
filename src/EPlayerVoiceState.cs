/*
 * Three voice states numbered from 0: NoSpeak, Mute and Speak.
 */
namespace ETHotfix
{
	public enum EPlayerVoiceState
	{
		NoSpeak = 0,
		Mute,
		Speak,
	}
}
