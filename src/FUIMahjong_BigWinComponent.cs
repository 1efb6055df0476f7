/*
 * Shows the big-win celebration: a spine banner, one of three particle effects, and a gold amount
 * that counts up from zero and then pulses. SetData picks a tier from the win multiple, resets the
 * flags and starts the tier's sounds and music. It then runs either Play, whose counting and loop
 * time scale with the tier and which a token can cut short, or PlayGameBackWin, a fixed-length
 * version used while SlotsGamePlayBackComponent exists. The skip button cancels the token, snaps
 * the amount to its total and finishes through AutoHide. Each ending path hides the particles and,
 * if the window is still showing, resolves BigWinTcs on the main component's FSM and hides.
 */
using System;
using System.Threading;
using DG.Tweening;
using ETModel;
using FairyGUI;
using Spine.Unity;
using UnityEngine;


namespace ETHotfix
{
    /// <summary>
    /// Forwards the framework's awake call, so the view, effects and bone follower are built when
    /// the component is created.
    /// </summary>
    [ObjectSystem]
    public class FUIMahjong_BigWinComponentAwakeSystem : AwakeSystem<FUIMahjong_BigWinComponent>
    {
        public override void Awake(FUIMahjong_BigWinComponent self)
        {
            self.Awake();
        }
    }

    public class FUIMahjong_BigWinComponent : WindowComponent
    {
        private FUIMahjong_BigWin Main;

        /// <summary>
        /// Tier chosen in SetData; it selects the particles, the sounds and the spine animation
        /// name prefix.
        /// </summary>
        public E_MahjongWinType type;

        /// <summary>
        /// Set only once the spine loop starts, so the skip button is ignored during the intro.
        /// </summary>
        private bool isCanClickSkip;
        /// <summary>
        /// Set when the count-up tween completes, at which point the closing sound has already
        /// played; a skip click is then ignored.
        /// </summary>
        private bool isComplete;
        /// <summary>
        /// 输赢倍数
        /// </summary>
        public int multiple;

        public long Gold;
        
        /// <summary>
        /// Count-up tween; the token registration in Play kills it when the token is cancelled.
        /// </summary>
        private Tweener tweener_score;
        
        private GoWrapper Wrapper_1;
        private GoWrapper Wrapper_2;
        private GoWrapper Wrapper_3;
        
        public ParticleSystem particleSystem_1;
        public ParticleSystem particleSystem_2;
        public ParticleSystem particleSystem_3;

        /// <summary>
        /// Created fresh in each SetData; only Play observes its token, and OnClickHide cancels it.
        /// </summary>
        public CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// 骨骼插件
        /// </summary>
        private FUIBoneFollowComponent BoneFollowComponent;

        public void Awake()
        {
            CreateView();

            Main.Btn_SkipWin.self.onClick.Add(OnClickHide);
            
            SetParticle();
            
            // Follows bones of the banner spine; SetBoneFollow attaches the gold text before each
            // run starts it.
            BoneFollowComponent = Main.AddComponent<FUIBoneFollowComponent, SkeletonAnimation>(Main.Spine.spineAnimation);
        }

        private void CreateView()
        {
            var fuiComponent = Game.Scene.GetComponent<FUIComponent>();

            Main = FUIMahjong_BigWin.CreateInstance();
            Main.Name = "Mahjong_BigWin";
            Main.MakeFullScreenAndCenter();

            Window = Main.AddComponent<FUIWindowComponent>();
            
            IsAnim = false;
            
            fuiComponent.Add(Main, false);
        }

        private void SetBoneFollow()
        {
            BoneFollowComponent.SetBone(Main.Gold, "board", false, true);
        }

        public void SetData(long gold,int multiple)
        {
            // Flags and tween are reset so that a window reused for another win starts again from
            // the intro state.
            isCanClickSkip = false;
            tweener_score = null;
            isComplete = false;

            this.Gold = gold;
            this.multiple = multiple;
            
            cancellationTokenSource = new CancellationTokenSource();
            
            // The tier is the multiple divided by 15, capped at 4. A multiple of 37 gives 2, 14
            // gives 0, and 90 gives 6, which becomes 4. The value is then cast to E_MahjongWinType
            // as a raw number.
            type = (E_MahjongWinType)(multiple / 15 > 4 ? 4 : multiple / 15);
            
            Main.Gold.visible = false;
            // PlayScaleAnim leaves the text at 1.3 times scale, so it is reset here before the
            // next showing.
            Main.Gold.SetScale(1, 1);
            
            Show();
            
            SetParticleSystem(type); 

            // Only the sensational tier adds a looping sound; every ending path stops it by name.
            if (type != E_MahjongWinType.mapa_bigwin_sensational)
            {
                MusicSoundComponent.Instance.PlaySound("sound_mahjong_bigwin_show");
            }
            else
            {
                MusicSoundComponent.Instance.PlaySound("sound_mahjong_sensationalWinShow");
                MusicSoundComponent.Instance.PlayLoopSound("sound_mahjong_sensationalWinLoop");
            }
            
            MusicSoundComponent.Instance.PlayMusic(GetStartMusic(type));
            
            // While a replay component exists, the fixed-timing sequence runs instead of Play.
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                PlayGameBackWin().Coroutine();
                return;
            }

            
            Play(cancellationTokenSource.Token).Coroutine();
        }

        public void SetParticle()
        {
            var gameObject = GiftBagHelper.GetEffectAssect("bigWin_lower");
            // Each effect prefab needs a child named root that carries the ParticleSystem. The
            // GoWrapper lets FairyGUI display the Unity object inside the matching placeholder.
            particleSystem_1 = gameObject.gameObject.transform.Find("root").GetComponent<ParticleSystem>();
            Wrapper_1 = new GoWrapper(gameObject);
            Main.bigWin_lower.SetNativeObject(Wrapper_1);
            
            var gameObject1 = GiftBagHelper.GetEffectAssect("bigWin_mid");
            particleSystem_2 = gameObject1.gameObject.transform.Find("root").GetComponent<ParticleSystem>();
            Wrapper_2 = new GoWrapper(gameObject1);
            Main.bigWin_mid.SetNativeObject(Wrapper_2);

            var gameObject2 = GiftBagHelper.GetEffectAssect("bigWin_high");
            particleSystem_3 = gameObject2.gameObject.transform.Find("root").GetComponent<ParticleSystem>();
            Wrapper_3 = new GoWrapper(gameObject2);
            Main.bigWin_high.SetNativeObject(Wrapper_3);
        }

        private async ETVoid PlayGameBackWin()
        {
            Main.Gold.text = "";
            
            Main.Spine.visible = true;
            
            // In replay the amount counts from 0 to Gold over a fixed 1.5 seconds, whatever the
            // tier.
            double baseScore = 0;
            //https://github.com/Demigiant/dotween 官方文档
            //https://github.com/PrimeTimeTom/DOTween.Modules 官方文档
            tweener_score = DOTween.To(() => baseScore, (value) => GoldHelper.SetGold(Main.Gold, (long)value), Gold, 1.5f).SetEase(Ease.Linear);
            // Completion marks the run as finished and replaces the win music with the tier's
            // closing sound.
            tweener_score.onComplete = () =>
            {
                isComplete = true;
                MusicSoundComponent.Instance.StopMusic();
                MusicSoundComponent.Instance.StopLoopSound("sound_mahjong_sensationalWinLoop");
                MusicSoundComponent.Instance.PlaySound(GetCloseSound(type));
            };

            // Spine animation names are the tier name followed by _in, _loop or _out.
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0,type.ToString() + "_in",false);

            // The 600 ms waits let the intro play before the gold text appears and before the loop
            // starts.
            await SlotsHelper.WaitUntilCancel(600);
            Main.Gold.visible = true;
            
            SetBoneFollow();
            BoneFollowComponent.Start();

            await SlotsHelper.WaitUntilCancel(600);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0,type.ToString() + "_loop",true);

            isCanClickSkip = true;
            
            // The 1.5 s count-up ends during this 1300 ms wait, which runs from 1.2 s to 2.5 s
            // after the start.
            await SlotsHelper.WaitUntilCancel(1300);
            BoneFollowComponent.Finished();
            PlayScaleAnim().Coroutine();
            // The 1600 ms wait covers the 1500 ms of pulses in PlayScaleAnim before the text is
            // hidden.
            await SlotsHelper.WaitUntilCancel(1600);
            Main.Gold.visible = false;
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0,type.ToString() + "_out",false);
            
            await SlotsHelper.WaitUntilCancel(600);
            CloseParticleSystem(type);
            
            await SlotsHelper.WaitUntilCancel(300);

            // Only a window that is still showing resolves the FSM's wait and hides.
            if (Window.IsShowing)
            {
                Game.Scene.GetComponent<FUIMahjong_MainComponent>()?.FSMComponent.BigWinTcs.TrySetResult();
                Hide();
            }
        }

        private async ETVoid Play(CancellationToken cancellationToken)
        {
            Main.Gold.text = "";
            
            Main.Spine.visible = true;

            double baseScore = 0;
            //https://github.com/Demigiant/dotween 官方文档
            //https://github.com/PrimeTimeTom/DOTween.Modules 官方文档
            
            cancellationToken.Register(() => { tweener_score?.Kill(); });
            
            // The count-up length in seconds is the tier value times 10: a tier cast from 2 counts
            // for 20 s, and a tier of 0 gives a zero-length count.
            tweener_score = DOTween.To(() => baseScore, (value) => GoldHelper.SetGold(Main.Gold, (long)value), Gold, (int)type * 10).SetEase(Ease.Linear);
            tweener_score.onComplete = () =>
            {
                isComplete = true;
                MusicSoundComponent.Instance.StopMusic();
                MusicSoundComponent.Instance.StopLoopSound("sound_mahjong_sensationalWinLoop");
                MusicSoundComponent.Instance.PlaySound(GetCloseSound(type));
            };

            Main.Spine.spineAnimation.AnimationState.SetAnimation(0,type.ToString() + "_in",false);

            await SlotsHelper.Wait(600,cancellationToken);
            Main.Gold.visible = true;
            SetBoneFollow();
            BoneFollowComponent.Start();
            
            await SlotsHelper.Wait(600,cancellationToken);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0,type.ToString() + "_loop",true);

            // From here on a skip click is accepted.
            isCanClickSkip = true;
            
            //连胜特效持续时间
            await SlotsHelper.Wait((int)type * 10000,cancellationToken);
            BoneFollowComponent.Finished();
            PlayScaleAnim().Coroutine();
            await SlotsHelper.Wait(1600,cancellationToken);
            Main.Gold.visible = false;
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0,type.ToString() + "_out",false);

            await SlotsHelper.Wait(600,cancellationToken);
            CloseParticleSystem(type);
            await SlotsHelper.Wait(300,cancellationToken);

            if (Window.IsShowing)
            {
                Game.Scene.GetComponent<FUIMahjong_MainComponent>()?.FSMComponent.BigWinTcs.TrySetResult();
                Hide();
            }
        }

        /// <summary>
        /// Pulses the gold text three times: up to 1.3 times in 100 ms, then back in 400 ms, 1500
        /// ms in all. It ends grown to 1.3, and callers wait 1600 ms before hiding the text.
        /// </summary>
        private async ETVoid PlayScaleAnim()
        {
            for (int i = 0; i < 3; i++)
            {
                Main.Gold.TweenScale(Vector2.one * 1.3f, 0.1f).SetEase(EaseType.Linear);
                await SlotsHelper.WaitUntilCancel(100);
                Main.Gold.TweenScale(Vector2.one, 0.4f).SetEase(EaseType.Linear);
                await SlotsHelper.WaitUntilCancel(400);
            }
            Main.Gold.TweenScale(Vector2.one * 1.3f, 0.1f).SetEase(EaseType.Linear);
        }

        private void OnClickHide()
        {
            // Clicks count only during the loop and before the count-up has completed; otherwise
            // the normal sequence closes the window.
            if (isComplete || !isCanClickSkip) return;
            // Cancelling kills the tween through the registration in Play and passes the
            // cancellation to Play's waits.
            cancellationTokenSource?.Cancel();
            GoldHelper.SetGold(Main.Gold, Gold);
            // Cleared so that a second click cannot start another AutoHide.
            isCanClickSkip = false;
            MusicSoundComponent.Instance.StopMusic();
            MusicSoundComponent.Instance.StopLoopSound("sound_mahjong_sensationalWinLoop");
            MusicSoundComponent.Instance.PlaySound(GetCloseSound(type));
            AutoHide().Coroutine();
        }

        /// <summary>
        /// Repeats the closing part of Play without a token, so a skipped window still pulses,
        /// plays the out animation and resolves the FSM.
        /// </summary>
        private async ETVoid AutoHide()
        {
            BoneFollowComponent.Finished();
            PlayScaleAnim().Coroutine();
            await SlotsHelper.WaitUntilCancel(1600);
            Main.Gold.visible = false;
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0,type.ToString() + "_out",false);
            
            await SlotsHelper.WaitUntilCancel(600);
            CloseParticleSystem(type);
            await SlotsHelper.WaitUntilCancel(300);
            if (Window.IsShowing)
            {
                Game.Scene.GetComponent<FUIMahjong_MainComponent>()?.FSMComponent.BigWinTcs.TrySetResult();
                Hide();
            }
        }

        /// <summary>
        /// Shows only the effect for the tier: nice uses the lower one, mega the middle one, and
        /// super and sensational share the high one. Any other value leaves visibility unchanged.
        /// </summary>
        private void SetParticleSystem(E_MahjongWinType type)
        {
            switch (type)
            {
                case E_MahjongWinType.mapa_bigwin_nice:
                    Main.bigWin_high.visible = false;
                    Main.bigWin_mid.visible = false;
                    Main.bigWin_lower.visible = true;
                    break;
                case E_MahjongWinType.mapa_bigwin_mega:
                    Main.bigWin_high.visible = false;
                    Main.bigWin_mid.visible = true;
                    Main.bigWin_lower.visible = false;
                    break;
                case E_MahjongWinType.mapa_bigwin_super:
                case E_MahjongWinType.mapa_bigwin_sensational:
                    Main.bigWin_high.visible = true;
                    Main.bigWin_mid.visible = false;
                    Main.bigWin_lower.visible = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Hides just the effect that SetParticleSystem showed for the same tier.
        /// </summary>
        private void CloseParticleSystem(E_MahjongWinType type)
        {
            switch (type)
            {
                case E_MahjongWinType.mapa_bigwin_nice:
                    Main.bigWin_lower.visible = false;
                    break;
                case E_MahjongWinType.mapa_bigwin_mega:
                    Main.bigWin_mid.visible = false;
                    break;
                case E_MahjongWinType.mapa_bigwin_super:
                case E_MahjongWinType.mapa_bigwin_sensational:
                    Main.bigWin_high.visible = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns null for any tier outside the four named ones; GetCloseSound below does the
        /// same.
        /// </summary>
        private string GetStartMusic(E_MahjongWinType type)
        {
            switch (type)
            {
                case E_MahjongWinType.mapa_bigwin_nice:
                    return "bg_mahjong_niceWin";
                case E_MahjongWinType.mapa_bigwin_mega:
                    return "bg_mahjong_megaWin";
                case E_MahjongWinType.mapa_bigwin_super:
                    return "bg_mahjong_superWin";
                case E_MahjongWinType.mapa_bigwin_sensational:
                    return "bg_mahjong_sensationalWin";
            }

            return null;
        }
        
        private string GetCloseSound(E_MahjongWinType type)
        {
            switch (type)
            {
                case E_MahjongWinType.mapa_bigwin_nice:
                    return "sound_mahjong_niceWinEnd";
                case E_MahjongWinType.mapa_bigwin_mega:
                    return "sound_mahjong_megaWinEnd";
                case E_MahjongWinType.mapa_bigwin_super:
                    return "sound_mahjong_superWinEnd";
                case E_MahjongWinType.mapa_bigwin_sensational:
                    return "sound_mahjong_sensationalWinEnd";
            }

            return null;
        }
        
    }
}
