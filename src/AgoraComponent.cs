/*
 * Wraps a voice-chat RTC engine for the game. Awake creates the engine, subscribes logging
 * handlers to its callbacks and sets the log filter and channel profile, and the other methods are
 * thin calls into that same engine instance. Both JoinChannel overloads first mute the local
 * microphone, so a player enters a channel silent until MuteButtonTapped(false) is called. The
 * channel name and token from the two-argument join are kept in fields so the parameterless
 * overload can rejoin with them. Dispose leaves the channel before destroying the engine, because
 * LeaveChannel still goes through the rtcEngine reference.
 */
using agora_gaming_rtc;
using ETModel;
namespace ETHotfix
{
    public class AgoraComponent : Component
    {
        private IRtcEngine rtcEngine;
        private bool isMuted;
        private string channelName;
        private string token;

        public void Awake()
        {
            rtcEngine = IRtcEngine.GetEngine("YOUR_AGORA_APP_ID");

            // The handler's channelName parameter hides the field of the same name, so the logged
            // channel is the one the engine reports, not the stored one.
            rtcEngine.OnJoinChannelSuccess += delegate(string channelName, uint uid, int elapsed)
            {
                Log.Error(string.Format("joinChannel callback uid: {0}, channel: {1}", uid, channelName));
            };

            rtcEngine.OnLeaveChannel += delegate(RtcStats stats)
            {
                Log.Error(string.Format("onLeaveChannel callback duration {0}, tx: {1}, rx: {2}, tx kbps: {3}, rx kbps: {4}",
                    stats.duration, stats.txBytes, stats.rxBytes, stats.txKBitRate, stats.rxKBitRate));
            };
            rtcEngine.OnUserJoined += delegate(uint uid, int elapsed)
            {
                Log.Error(string.Format("onUserJoined callback uid {0} {1}", uid, elapsed));
            };
            rtcEngine.OnUserOffline += delegate(uint uid, USER_OFFLINE_REASON reason)
            {
                Log.Error(string.Format("onUserOffline callback uid {0} {1}", uid, reason));
            };
            rtcEngine.OnUserMutedAudio += delegate(uint uid, bool muted)
            {
                Log.Error(string.Format("onUserMuted callback uid {0} {1}", uid, muted));
            };
            rtcEngine.OnWarning += delegate (int warn, string msg)
            {
                string description = IRtcEngine.GetErrorDescription(warn);
                Log.Error(string.Format("onWarning callback {0} {1} {2}", warn, msg, description));
            };
            rtcEngine.OnError += delegate (int error, string msg)
            {
                string description = IRtcEngine.GetErrorDescription(error);
                Log.Error(string.Format("onError callback {0} {1} {2}", error, msg, description));
            };
            rtcEngine.OnRtcStats += delegate (RtcStats stats)
            {
                Log.Error(string.Format("onRtcStats callback duration {0}, tx: {1}, rx: {2}, tx kbps: {3}, rx kbps: {4}, tx(a) kbps: {5}, rx(a) kbps: {6} users {7}",
                    stats.duration, stats.txBytes, stats.rxBytes, stats.txKBitRate, stats.rxKBitRate, stats.txAudioKBitRate, stats.rxAudioKBitRate, stats.userCount));

                // Each stats callback also samples the audio-mixing duration and playback position
                // from the engine, so these values are logged at the same rate as the stats.
                int duration = rtcEngine.GetAudioMixingDuration();
                int currentPos = rtcEngine.GetAudioMixingCurrentPosition();
                Log.Error(string.Format("Mixing File Meta {0}, {1}", duration, currentPos));
            };
            rtcEngine.OnAudioRouteChanged += delegate (AUDIO_ROUTE route)
            {
                Log.Error(string.Format("onAudioRouteChanged {0}", route));
            };
            rtcEngine.OnRequestToken += delegate ()
            {
                Log.Error(string.Format("OnRequestToken"));
            };
            rtcEngine.OnConnectionInterrupted += delegate ()
            {
                Log.Error(string.Format("OnConnectionInterrupted"));
            };
            rtcEngine.OnConnectionLost += delegate ()
            {
                Log.Error(string.Format("OnConnectionLost"));
            };

            rtcEngine.OnVolumeIndication += delegate (AudioVolumeInfo[] speakers, int speakerNumber, int totalVolume)
            {
                // A single entry with uid 0 means only the local user is reported; that case gets
                // an extra summary line, and the loop below still logs the entry itself.
                if (speakerNumber == 1 && speakers[0].uid == 0)
                {
                    Log.Error(string.Format("onVolumeIndication only local {0}", totalVolume));
                }
                // The loop reads entries up to speakerNumber, not up to speakers.Length.
                for (int idx = 0; idx < speakerNumber; idx++)
                {
                    Log.Error(string.Format("{0} onVolumeIndication {1} {2}",
                        speakerNumber, speakers[idx].uid, speakers[idx].volume));
                }
            };


            // All four log levels are enabled together by OR-ing the flags.
            rtcEngine.SetLogFilter(LOG_FILTER.DEBUG | LOG_FILTER.INFO | LOG_FILTER.WARNING | LOG_FILTER.ERROR);
            rtcEngine.SetChannelProfile(CHANNEL_PROFILE.GAME_FREE_MODE);
        }

        public void MuteButtonTapped(bool isMuted)
        {
            Log.Debug("bool静音"+isMuted.ToString());
            // Permission is requested only when unmuting and not yet granted; muting never
            // prompts.
            if (!isMuted && !UnityEngine.Android.Permission.HasUserAuthorizedPermission("android.permission.RECORD_AUDIO"))
            {
                UnityEngine.Android.Permission.RequestUserPermission("android.permission.RECORD_AUDIO");
            }
            this.isMuted = isMuted;
            // Both calls are made so that muting stops microphone capture and also stops sending
            // the local stream; unmuting reverses both.
            int ret = rtcEngine.EnableLocalAudio(!isMuted);
            int ret2 = rtcEngine.MuteLocalAudioStream(isMuted);
        }

        public void JoinChannel(string channelName,string token)
        {
            // Joining always starts muted; MuteButtonTapped(false) must be called before the
            // player can talk.
            MuteButtonTapped(true);
            this.channelName = channelName;
            this.token = token;
          // The uid is the player id cast to uint, which keeps only its low 32 bits;
          // MuteRemoteAudioStream uses the same cast, so the ids match.
          int result=  rtcEngine.JoinChannelByKey(token, channelName, "extra", (uint)UserInfoComponent.Instance.UserInfo.NPlayerId);
            Log.Error("JoinChannel@:" + result.ToString());
        }
        public void JoinChannel()
        {
            MuteButtonTapped(true);
            // Reuses channelName and token from the last two-argument call; if there was no such
            // call, both fields are still null.
            int result = rtcEngine.JoinChannelByKey(token, channelName, "extra", (uint)UserInfoComponent.Instance.UserInfo.NPlayerId);
            Log.Error("JoinChannel@:" + result.ToString());
        }

        public void LeaveChannel()
        {
            rtcEngine.LeaveChannel();
        }

        public int MuteRemoteAudioStream(long playerId, bool mute)
        {
           return rtcEngine.MuteRemoteAudioStream((uint)playerId, mute);
        }

        public int MuteAllRemoteAudioStreams(bool mute)
        {
           return rtcEngine.MuteAllRemoteAudioStreams(mute);
        }

        public int EnableAudioVolumeIndication(int interval,int smooth,bool report_vad)
        {
           return rtcEngine.EnableAudioVolumeIndication(interval, smooth, report_vad);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            // The channel is left before the static Destroy so that the engine still exists for
            // that call.
            this.LeaveChannel();
            IRtcEngine.Destroy();
        }
    }
}
