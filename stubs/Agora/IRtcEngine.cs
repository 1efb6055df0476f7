// Stand-in for the Agora voice SDK (agora_gaming_rtc): an engine with no voice service behind it. A
// join succeeds locally on the next frame with no one else in the channel; nothing is sent or heard.
namespace agora_gaming_rtc
{
    public enum LOG_FILTER
    {
        OFF = 0,
        DEBUG = 0x080f,
        INFO = 0x000f,
        WARNING = 0x000e,
        ERROR = 0x000c,
        CRITICAL = 0x0008,
    }

    public enum CHANNEL_PROFILE
    {
        COMMUNICATION = 0,
        LIVE_BROADCASTING = 1,
        GAME_FREE_MODE = 2,
    }

    public enum AUDIO_ROUTE
    {
        DEFAULT = -1,
        HEADSET = 0,
        EARPIECE = 1,
        SPEAKERPHONE = 3,
    }

    public enum USER_OFFLINE_REASON
    {
        QUIT = 0,
        DROPPED = 1,
        BECOME_AUDIENCE = 2,
    }

    public struct RtcStats
    {
        public uint duration;
        public uint txBytes;
        public uint rxBytes;
        public ushort txKBitRate;
        public ushort rxKBitRate;
        public ushort txAudioKBitRate;
        public ushort rxAudioKBitRate;
        public uint userCount;
    }

    public struct AudioVolumeInfo
    {
        public uint uid;
        public uint volume;
    }

    public delegate void OnJoinChannelSuccessHandler(string channelName, uint uid, int elapsed);
    public delegate void OnLeaveChannelHandler(RtcStats stats);
    public delegate void OnUserJoinedHandler(uint uid, int elapsed);
    public delegate void OnUserOfflineHandler(uint uid, USER_OFFLINE_REASON reason);
    public delegate void OnUserMutedAudioHandler(uint uid, bool muted);
    public delegate void OnSDKWarningHandler(int warn, string msg);
    public delegate void OnSDKErrorHandler(int error, string msg);
    public delegate void OnRtcStatsHandler(RtcStats stats);
    public delegate void OnAudioRouteChangedHandler(AUDIO_ROUTE route);
    public delegate void OnRequestTokenHandler();
    public delegate void OnConnectionInterruptedHandler();
    public delegate void OnConnectionLostHandler();
    public delegate void OnVolumeIndicationHandler(AudioVolumeInfo[] speakers, int speakerNumber, int totalVolume);

    public class IRtcEngine
    {
        private static IRtcEngine engine;
        private string channel;
        private float joinedAt;

        public OnJoinChannelSuccessHandler OnJoinChannelSuccess;
        public OnLeaveChannelHandler OnLeaveChannel;
        public OnUserJoinedHandler OnUserJoined;
        public OnUserOfflineHandler OnUserOffline;
        public OnUserMutedAudioHandler OnUserMutedAudio;
        public OnSDKWarningHandler OnWarning;
        public OnSDKErrorHandler OnError;
        public OnRtcStatsHandler OnRtcStats;
        public OnAudioRouteChangedHandler OnAudioRouteChanged;
        public OnRequestTokenHandler OnRequestToken;
        public OnConnectionInterruptedHandler OnConnectionInterrupted;
        public OnConnectionLostHandler OnConnectionLost;
        public OnVolumeIndicationHandler OnVolumeIndication;

        private IRtcEngine()
        {
        }

        /// <summary>The one engine of the process, made on first call.</summary>
        public static IRtcEngine GetEngine(string appId)
        {
            // appId is not used: Agora's engine is set up with it, but here every call hands back
            // the same engine whatever id is passed.
            return engine ?? (engine = new IRtcEngine());
        }

        public static void Destroy()
        {
            // Only drops the reference, with no callback fired; Agora's Destroy also releases the
            // native engine. The next GetEngine makes a fresh engine with no handlers attached.
            engine = null;
        }

        public static string GetErrorDescription(int code)
        {
            // Agora returns the SDK's own description for the code; here the text only repeats the
            // number.
            return code == 0 ? "no error" : "error " + code;
        }

        public int SetLogFilter(LOG_FILTER filter)
        {
            // Like every setter and query after it, this applies nothing and always returns 0
            // (success), where Agora reports failures as negative codes.
            return 0;
        }

        public int SetChannelProfile(CHANNEL_PROFILE profile)
        {
            return 0;
        }

        public int EnableLocalAudio(bool enabled)
        {
            return 0;
        }

        public int MuteLocalAudioStream(bool mute)
        {
            return 0;
        }

        public int MuteRemoteAudioStream(uint uid, bool mute)
        {
            return 0;
        }

        public int MuteAllRemoteAudioStreams(bool mute)
        {
            return 0;
        }

        public int EnableAudioVolumeIndication(int interval, int smooth, bool report_vad)
        {
            return 0;
        }

        public int GetAudioMixingDuration()
        {
            return 0;
        }

        public int GetAudioMixingCurrentPosition()
        {
            return 0;
        }

        /// <summary>Joins on the next frame; -2 (invalid argument) without a channel name.</summary>
        public int JoinChannelByKey(string channelKey, string channelName, string info, uint uid)
        {
            if (string.IsNullOrEmpty(channelName))
            {
                return -2;
            }
            this.channel = channelName;
            this.joinedAt = UnityEngine.Time.unscaledTime;
            UnityEngine.FrameUpdater.Add(() =>
            {
                if (this.channel == channelName)
                {
                    // The uid is reported exactly as passed: Agora answers a uid of 0 with one it
                    // assigns, but here the handler gets 0. channelKey and info are ignored, and
                    // OnUserJoined never fires.
                    this.OnJoinChannelSuccess?.Invoke(channelName, uid, 0);
                }
                return false;
            });
            return 0;
        }

        public int LeaveChannel()
        {
            if (this.channel == null)
            {
                return 0;
            }
            this.channel = null;
            RtcStats stats = new RtcStats { duration = (uint)(UnityEngine.Time.unscaledTime - this.joinedAt), userCount = 1 };
            this.OnLeaveChannel?.Invoke(stats);
            return 0;
        }
    }
}
