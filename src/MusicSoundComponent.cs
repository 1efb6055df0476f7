/*
 * A singleton audio manager on the "Global" GameObject, with a looping music source, a looping
 * game-music source and a one-shot sound source, plus pooled extra sources for stoppable and
 * looping sounds. Clips come from a common bundle and from per-game bundles, and GetAudioClip
 * caches every clip it finds. Music names need a "bg_" prefix and sound names a "sound_" prefix.
 * Mute and volume are loaded from PlayerPrefsComponent in Awake and saved whenever they are set. A
 * lookup that misses the common bundle reads gameBundleName, so LoadGameAudioResources must have
 * run first.
 */
using ETModel;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class MusicSoundComponentAwakeSystem : AwakeSystem<MusicSoundComponent>
    {
        public override void Awake(MusicSoundComponent self)
        {
            self.Awake();
        }
    }
    public class MusicSoundComponent : Component
    {
        /// <summary>
        /// Assigned in Awake, so it is null until the component exists and then points to the
        /// latest one created.
        /// </summary>
        public static MusicSoundComponent Instance { get; private set; }
        private AudioSource mMusicAudioSource;
        private AudioSource mSoundAudioSource;
        private AudioSource mGame_MusicAudioSource;
        /// <summary>
        /// Clips found in the common bundle; UnloadGameAudioResources does not clear them.
        /// </summary>
        private readonly Dictionary<string, AudioClip> commonClips = new Dictionary<string, AudioClip>();
        /// <summary>
        /// Clips found in game bundles; UnloadGameAudioResources clears them.
        /// </summary>
        private readonly Dictionary<string, AudioClip> gameClips = new Dictionary<string, AudioClip>();

        /// <summary>
        /// Bundle paths from the last LoadGameAudioResources call, in load order; null after
        /// unloading.
        /// </summary>
        private string[] gameBundleName;
        private string commonBundleName = "audio.unity3d";

        /// <summary>
        /// Active stoppable sources for each name, in start order; after a clip's length,
        /// RecyleAudioSource returns the oldest one to the pool.
        /// </summary>
        private readonly Dictionary<string, List<AudioSource>> AudioSourceCanStopDic = new Dictionary<string, List<AudioSource>>();
        private readonly Dictionary<string, List<AudioSource>> AudioSourceLoopDic = new Dictionary<string, List<AudioSource>>();
        /// <summary>
        /// Idle stoppable sources, reused before any new one is added to global.
        /// </summary>
        private readonly List<AudioSource> AudioSourceCanStopList = new List<AudioSource>();
        /// <summary>
        /// Idle loop sources, filled by RecyleLoopAudioSources.
        /// </summary>
        private readonly List<AudioSource> AudioSourceLoopList = new List<AudioSource>();
        private GameObject global;

        public void Awake()
        {
            Instance = this;
            global = GameObject.Find("Global");
            // All three sources sit on one GameObject, and the loop flags set below decide their
            // roles.
            mMusicAudioSource = global.AddComponent<AudioSource>();
            mSoundAudioSource = global.AddComponent<AudioSource>();
            mGame_MusicAudioSource = global.AddComponent<AudioSource>();
            mMusicAudioSource.loop = true;
            mGame_MusicAudioSource.loop = true;
            mSoundAudioSource.loop = false;
            // These setters use the sources, so they must run after the sources are created; each
            // one also saves its value back.
            PlayerPrefsComponent component = Game.Scene.GetComponent<PlayerPrefsComponent>();
            MusicVolume = component.Load<float>("MusicVolume", 1f);
            SoundVolume = component.Load<float>("SoundVolume", 1f);
            MusicMute = component.Load<bool>("MusicMute", false);
            SoundMute = component.Load<bool>("SoundMute", false);
        }

        public void StopAllSound()
        {
            StopSound();
            StopCanStopSound();
            StopAllLoopSound();
        }
        public void StopCanStopSound()
        {
            List<string> audios = new List<string>();
            foreach (var name in AudioSourceCanStopDic.Keys)
            {
                audios.Add(name);
            }
            foreach (var name in audios)
            {
                StopCanStopSound(name);
            }
        }
        public void StopAllLoopSound()
        {
            // Keys are copied first because StopLoopSound removes emptied entries from
            // AudioSourceLoopDic, which would break the enumeration.
            List<string> audios = new List<string>();
            foreach (var name in AudioSourceLoopDic.Keys)
            {
                audios.Add(name);
            }
            foreach (var name in audios)
            {
                StopLoopSound(name);
            }
        }

        //加载公共音效资源
        public async ETTask LoadCommonAudioResources()
        {
            try
            {
                // If GetAssetBundle throws, the error is logged at debug level and the bundle is
                // loaded asynchronously; otherwise nothing is loaded.
                ETModel.Game.Scene.GetComponent<ResourcesComponent>().GetAssetBundle(commonBundleName);
            }
            catch (System.Exception err)
            {
                Log.Debug(err.ToString());
                await ETModel.Game.Scene.GetComponent<ResourcesComponent>().LoadBundleAsync(commonBundleName);
            }
        }
#pragma warning disable
        //加载游戏音效资源
        public List<ETTask> LoadGameAudioResources(params string[] gameName)
        {
            // Replaces the earlier bundle list without unloading it. The returned tasks are not
            // awaited here, so callers must await them before game clips can be found.
            gameBundleName = new string[gameName.Length];
            var list = new List<ETTask>();
            for (int i = 0; i < gameName.Length; i++)
            {
                // For example, "Fish" becomes "fish/audio.unity3d".
                string name = gameName[i].ToLower() + "/audio.unity3d";
                list.Add(ETModel.Game.Scene.GetComponent<ResourcesComponent>().LoadBundleAsync(name));
                gameBundleName[i] = name;
            }
            return list;
        }
#pragma warning restore
        //释放游戏音效资源
        public void UnloadGameAudioResources()
        {
            // Throws if called again after an unload with no new load in between, because
            // gameBundleName is then null.
            for (int i = 0; i < gameBundleName.Length; i++)
            {
                if (!string.IsNullOrWhiteSpace(gameBundleName[i]))
                {
                    ETModel.Game.Scene.GetComponent<ResourcesComponent>().UnloadBundle(gameBundleName[i]);
                }
            }
            gameClips.Clear();
            gameBundleName = null;
        }

        public AudioClip GetAudioClip(string audioName)
        {
            // Text after '#' is dropped, so "sound_hit#2" looks up and caches "sound_hit".
            audioName = GetAudioName(audioName);
            if (gameClips.ContainsKey(audioName))
            {
                return gameClips[audioName];
            }
            if (commonClips.ContainsKey(audioName))
            {
                return commonClips[audioName];
            }

            UnityEngine.Object prefab = null;
            AudioData data = null;

            // The lookup order is the game cache, the common cache, the common bundle, then each
            // game bundle in load order; the first hit is cached so later calls skip the bundle
            // search.
            if (ETModel.Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(commonBundleName, audioName, out prefab))
            {
                // The asset must be a GameObject with AudioData, and its audioClip is what gets
                // cached and returned.
                data = ((GameObject)prefab).GetComponent<AudioData>();
                commonClips.Add(audioName, data.audioClip);
                return data.audioClip;
            }
            for (int i = 0; i < gameBundleName.Length; i++)
            {
                if (string.IsNullOrWhiteSpace(gameBundleName[i])) continue;
                if (ETModel.Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(gameBundleName[i], audioName, out prefab))
                {
                    data = ((GameObject)prefab).GetComponent<AudioData>();
                    gameClips.Add(audioName, data.audioClip);
                    return data.audioClip;
                }
            }
            
            // Logs the game bundle list and the name, then returns null, which the play methods
            // treat as nothing to play.
            Log.Error("没有找到AudioClip:" + JsonHelper.ToJson(gameBundleName) + " " + audioName);
            return null;
        }

        //播放背景音乐
        public void PlayMusic(string audioName)
        {
            try
            {
                // A name without "bg_" throws inside the try, so the error is only logged and
                // nothing plays.
                if (!audioName.StartsWith("bg_"))
                {
                    throw new System.Exception($"PlayMusic方法只能播放bg_开头的audioName:{gameBundleName} {audioName}");
                }
                AudioClip clip = GetAudioClip(audioName);
                if (clip != null)
                {
                    // Assigning a new clip and calling Play replaces the current track on the
                    // music source.
                    mMusicAudioSource.clip = clip;
                    mMusicAudioSource.Play();
                }
            }
            catch (System.Exception err)
            {
                Log.Error(err);
            }
        }
        //播放背景音乐
        public void PlayGameMusic(string audioName)
        {
            try
            {
                // Accepts "bg_" or "sound_" and plays on a separate looping source, so it runs
                // alongside PlayMusic's track.
                if (!audioName.StartsWith("bg_") && !audioName.StartsWith("sound_"))
                {
                    throw new System.Exception($"PlayMusic_2方法只能播放bg_或者sound开头的audioName:{gameBundleName} {audioName}");
                }
                AudioClip clip = GetAudioClip(audioName);
                if (clip != null)
                {
                    mGame_MusicAudioSource.clip = clip;
                    mGame_MusicAudioSource.Play();
                }
            }
            catch (System.Exception err)
            {
                Log.Error(err);
            }
        }

        public void StopMusic()
        {
            mMusicAudioSource.Stop();
        }

        public void StopGameMusic()
        {
            mGame_MusicAudioSource.Stop();
        }

        public void PlayButtonClickSound() {
            PlaySound("sound_uibutton_click");
        }

        //播放音效
        public float PlaySound(string audioName, float timeScale = 1)
        {
            try
            {
                if (!audioName.StartsWith("sound_"))
                {
                    throw new System.Exception($"PlaySound方法只能播放sound_开头的audioName:{gameBundleName} {audioName}");
                }
                AudioClip clip = GetAudioClip(audioName);
                if (clip != null)
                {
                    // Pitch is set on the shared source and so also affects one-shots still
                    // playing on it. Returns the clip length in seconds, or 0 on failure.
                    mSoundAudioSource.pitch = timeScale;
                    mSoundAudioSource.PlayOneShot(clip);
                    return clip.length;
                }
            }
            catch (System.Exception err)
            {
                Log.Error(err);
            }
            return 0;
        }

        private string GetAudioName(string audioName)
        {
            // Split always yields at least one element, so a name without '#' comes back
            // unchanged.
            var audios = audioName.Split('#');
            return audios[0];
        }
        //播放音效
        public float PlayCanStopSound(string audioName, float timeScale = 1)
        {
            try
            {
                if (!audioName.StartsWith("sound_"))
                {
                    throw new System.Exception($"PlaySound方法只能播放sound_开头的audioName:{gameBundleName} {audioName}");
                }
                AudioClip clip = GetAudioClip(audioName);
                if (clip != null)
                {
                    AudioSource source = null;

                    List<AudioSource> list = null;


                    // The dictionary is keyed by the full name including any '#' suffix, so
                    // "sound_hit#1" and "sound_hit#2" are tracked and stopped separately while
                    // sharing one clip.
                    if (!AudioSourceCanStopDic.TryGetValue(audioName, out list))
                    {
                        list = new List<AudioSource>();
                        AudioSourceCanStopDic.Add(audioName, list);
                    }

                    // Pooled sources are used first. New ones are added to global and never
                    // destroyed, so the pool grows to the peak number of stoppable sounds playing
                    // at once.
                    if (AudioSourceCanStopList.Count > 0)
                    {
                        source = AudioSourceCanStopList[0];
                        AudioSourceCanStopList.RemoveAt(0);
                    }
                    else
                    {
                        source = global.AddComponent<AudioSource>();
                        source.loop = false;
                    }

                    list.Add(source);

                    // Mute and volume are copied from the current sound settings on every play.
                    source.mute = SoundMute;
                    source.volume = SoundVolume;
                    source.pitch = timeScale;
                    source.PlayOneShot(clip);
                    // After the clip length, the oldest source listed under this name goes back to
                    // the pool; stopping it earlier does not return it sooner.
                    RecyleAudioSource(audioName, clip.length).Coroutine(); ;
                    return clip.length;
                }
            }
            catch (System.Exception err)
            {
                Log.Error(err);
            }
            return 0;
        }
        //播放音效
        public float PlayLoopSound(string audioName)
        {
            try
            {
                if (!audioName.StartsWith("sound_"))
                {
                    throw new System.Exception($"PlaySound方法只能播放sound_开头的audioName:{gameBundleName} {audioName}");
                }
                AudioClip clip = GetAudioClip(audioName);
                if (clip != null)
                {
                    AudioSource source = null;

                    List<AudioSource> list = null;


                    if (!AudioSourceLoopDic.TryGetValue(audioName, out list))
                    {
                        list = new List<AudioSource>();
                        AudioSourceLoopDic.Add(audioName, list);
                    }

                    if (AudioSourceLoopList.Count > 0)
                    {
                        source = AudioSourceLoopList[0];
                        AudioSourceLoopList.RemoveAt(0);
                    }
                    else
                    {
                        // New loop sources get loop set here; pooled ones still have it from when
                        // they were created.
                        source = global.AddComponent<AudioSource>();
                        source.loop = true;
                    }

                    list.Add(source);

                    source.mute = SoundMute;
                    source.volume = SoundVolume;
                    source.clip = clip;
                    source.Play();
                    // Returns the length of one pass, though the clip repeats until StopLoopSound.
                    return clip.length;
                }
            }
            catch (System.Exception err)
            {
                Log.Error(err);
            }
            return 0;
        }

        private async ETVoid RecyleAudioSource(string audioName, float time)
        {
            // Waits the clip length in milliseconds; a 1.5 s clip waits 1500 ms. Sources for one
            // name share a clip length, so the oldest one is the one that has finished.
            await ETModel.TimerComponent.Instance.WaitAsync((long)(time * 1000));
            List<AudioSource> list;
            if (AudioSourceCanStopDic.TryGetValue(audioName, out list))
            {
                AudioSource source = list[0];
                list.RemoveAt(0);
                AudioSourceCanStopList.Add(source);
                if (list.Count == 0)
                {
                    AudioSourceCanStopDic.Remove(audioName);
                }
            }
        }

        public void StopAndPlaySound(string aduioName)
        {
            // Stopping the shared source first cuts every one-shot on it before the new sound
            // starts.
            mSoundAudioSource.Stop();
            PlaySound(aduioName);
        }

        public void StopSound()
        {
            mSoundAudioSource.Stop();
        }

        public void StopCanStopSound(string audioName)
        {
            List<AudioSource> list = null;
            if (AudioSourceCanStopDic.TryGetValue(audioName, out list))
            {
                // Every source under the name stops, but each stays listed until its timer returns
                // it to the pool.
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].Stop();
                }
            }
        }

        public void StopLoopSound(string audioName)
        {
            List<AudioSource> list = null;
            if (AudioSourceLoopDic.TryGetValue(audioName, out list))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].Stop();
                }
            }
            RecyleLoopAudioSources(audioName); //资源调整
        }

        private void RecyleLoopAudioSources(string audioName)
        {
            List<AudioSource> list;
            if (AudioSourceLoopDic.TryGetValue(audioName, out list))
            {
                // Moves the oldest listed source back to the loop pool and removes the name's
                // entry once its list is empty.
                AudioSource source = list[0];
                list.RemoveAt(0);
                AudioSourceLoopList.Add(source);
                if (list.Count == 0)
                {
                    AudioSourceLoopDic.Remove(audioName);
                }
            }
        }

        /// <summary>
        /// The getter reads only the music source; the setter saves the flag and applies it to both
        /// the music and game-music sources.
        /// </summary>
        public bool MusicMute
        {
            get
            {
                return mMusicAudioSource.mute;
            }
            set
            {
                PlayerPrefsComponent component = Game.Scene.GetComponent<PlayerPrefsComponent>();
                component.Save("MusicMute", value);
                mMusicAudioSource.mute = value;
                mGame_MusicAudioSource.mute = value;
            }
        }
        /// <summary>
        /// Applies to the one-shot source and to every active loop and stoppable source; idle
        /// pooled sources pick it up on their next play.
        /// </summary>
        public bool SoundMute
        {
            get
            {
                return mSoundAudioSource.mute;
            }
            set
            {
                PlayerPrefsComponent component = Game.Scene.GetComponent<PlayerPrefsComponent>();
                component.Save("SoundMute", value);
                mSoundAudioSource.mute = value;
                MuteAllLoopSound(value);
                MuteCanStopSound(value);
            }
        }

        /// <summary>
        /// Changes the music volume without saving it, unlike the MusicVolume setter.
        /// </summary>
        public void SetMusicVolume(float value)
        {
            mMusicAudioSource.volume = value;
        }

        /// <summary>
        /// The setter saves the value and applies it only to the PlayMusic source; game music keeps
        /// its own volume.
        /// </summary>
        public float MusicVolume
        {
            get
            {
                return mMusicAudioSource.volume;
            }
            set
            {
                PlayerPrefsComponent component = Game.Scene.GetComponent<PlayerPrefsComponent>();
                component.Save("MusicVolume", value);
                mMusicAudioSource.volume = value;
            }
        }
        /// <summary>
        /// The setter changes only the main sound source; pooled sources read it on their next
        /// play, and active ones keep their old volume.
        /// </summary>
        public float SoundVolume
        {
            get
            {
                return mSoundAudioSource.volume;
            }
            set
            {
                PlayerPrefsComponent component = Game.Scene.GetComponent<PlayerPrefsComponent>();
                component.Save("SoundVolume", value);
                mSoundAudioSource.volume = value;
            }
        }
        public void MuteAllLoopSound(bool isMute)
        {
            // Keys are copied before iterating, the same as in the stop methods.
            List<string> audios = new List<string>();
            foreach (var name in AudioSourceLoopDic.Keys)
            {
                audios.Add(name);
            }
            foreach (var name in audios)
            {
                MuteLoopSound(name, isMute);
            }
        }
        public void MuteLoopSound(string audioName, bool value)
        {
            List<AudioSource> list = null;
            if (AudioSourceLoopDic.TryGetValue(audioName, out list))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].mute = value;
                }
            }
        }
        public void MuteCanStopSound(bool isMute)
        {
            List<string> audios = new List<string>();
            foreach (var name in AudioSourceCanStopDic.Keys)
            {
                audios.Add(name);
            }
            foreach (var name in audios)
            {
                MuteCanStopSound(name, isMute);
            }
        }
        public void MuteCanStopSound(string audioName, bool value)
        {
            List<AudioSource> list = null;
            if (AudioSourceCanStopDic.TryGetValue(audioName, out list))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].mute = value;
                }
            }
        }
    }
}
