/*
 * Holds one audio volume report: the per-speaker volume array, the speaker count and the total
 * volume, as passed to the constructor.
 */
using agora_gaming_rtc;

namespace ETHotfix
{
	public class AgoraInfo
	{
		public AudioVolumeInfo[] speakers { get; set; }
		
		public int speakerNumber { get; set; }
		
		public int totalVolume { get; set; }

		public AgoraInfo(AudioVolumeInfo[] speakers, int speakerNumber, int totalVolume)
		{
			this.speakers = speakers;
			this.speakerNumber = speakerNumber;
			this.totalVolume = totalVolume;
		}
	}
}
