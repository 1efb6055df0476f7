/*
 * Keeps a per-account cache of avatar textures and delivers them through callbacks. Every GetPhoto
 * overload wraps its target in a PhotoInfo, and the core GetPhoto either serves a cached texture
 * at once or downloads it, caches it and then calls back. Uploads encode a texture as JPEG and
 * send it over the session; on success they cache it under the local player's id and mark the icon
 * as custom through UserInfoComponent. UserInfoComponent holds the logged-in player's data and
 * daily popup flags, derives time-limited states by comparing stored ticks with server time, and
 * its RefreshUserInfo updates one field and raises the matching refresh event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ETModel;
using FairyGUI;
using Google.Protobuf;
using UnityEngine;
using UnityEngine.Networking;

namespace ETHotfix
{
    public class PhotoManagerComponent:Component
    {
        /// <summary>
        /// Set in Awake; every static caller depends on Awake having run first.
        /// </summary>
        public static PhotoManagerComponent Instance { get; private set; }
        /// <summary>
        /// Filled by successful downloads and uploads. Nothing in this class removes entries, so a
        /// texture stays cached for the component's lifetime.
        /// </summary>
        Dictionary<long,UnityEngine.Texture> id_photos_dict{ get; set; }
        public void Awake()
        {
            id_photos_dict = new Dictionary<long, UnityEngine.Texture>();
            Instance = this; 
        }

        public void GetPhoto(long accountId, GLoader gLoader)
        {
            // The placeholder is shown first, because the texture may only arrive later from a
            // download.
            gLoader.url = PlayerHelper.GetIcon("9");
            GetPhoto(new PhotoInfo() {accountid = accountId, action = (iconinfo) =>
            {
                // Wider-than-tall textures fit by height, all others by width, e.g. 300x150 fits
                // by height and 150x300 by width.
                if ((float)iconinfo.uITexture.width / iconinfo.uITexture.height > 1f)
                {
                    gLoader.fill = FillType.ScaleMatchHeight;
                }
                else
                {
                    gLoader.fill = FillType.ScaleMatchWidth;
                }
                gLoader.texture = new NTexture(iconinfo.uITexture);
                
            }});
        }

        /// <summary>
        /// The index is carried through PhotoInfo and IconInfo unchanged; the callback receives
        /// only the texture and account id, and callers check those against the cell themselves.
        /// </summary>
        public void GetPhotoForVirtualList(long accountId, int index, Action<UnityEngine.Texture, long> _action){
            GetPhoto(new PhotoInfo(){accountid = accountId,Index = index,action = (iconInfo) =>
            {
                _action?.Invoke(iconInfo.uITexture, iconInfo.accountId);
            }});
        }

        public void GetPhoto(long accountId, UITexture texture, UISprite sprite)
        {
            // This sprite name is shown while waiting and is cleared once the texture is assigned.
            sprite.spriteName = "txk_bg_09";
            GetPhoto(new PhotoInfo() {accountid = accountId, action = (iconinfo) =>
            {
                texture.mainTexture = iconinfo.uITexture;
                sprite.spriteName = "";
            }});
        }
        
        public void GetPhoto(PhotoInfo photoInfo)
        {
            UnityEngine.Texture texture = id_photos_dict.DictGetValue(photoInfo.accountid);
            // Unity's bool conversion treats both a missing entry and a destroyed texture as
            // absent, so either case starts a fresh download.
            if (!texture)
            {
                // The download runs without being awaited. The callback fires only if it succeeds,
                // so on a failure the caller keeps whatever it showed before.
                DownLoadPhoto(photoInfo).Coroutine();
                return;
            }
            photoInfo.action?.Invoke(new IconInfo() {accountId = photoInfo.accountid, uITexture = texture, Index = photoInfo.Index});
        }

        async ETTask DownLoadPhoto(PhotoInfo photoInfo)
        {
            using (ETModel.UnityWebRequestAsync request = ETModel.ComponentFactory.Create<ETModel.UnityWebRequestAsync>())
            {
                try
                {
                    // The URL is built from the configured HeadIcon folder plus the account id
                    // with a .jpg extension.
                    await request.DownloadTextureAsync($"http://photos.example/{WebConfigComponent.Instance.WebConfig.HeadIcon}/{photoInfo.accountid}.jpg");
                    // Counts as success only when the request reports no error and the response
                    // text does not contain "error".
                    if(string.IsNullOrEmpty(request.Request.error)&& !request.Request.downloadHandler.text.Contains("error"))
                    {
                        UnityEngine.Texture texture = ((DownloadHandlerTexture)request.Request.downloadHandler).texture;
                        // The texture is cached before the callback runs. Two requests for the
                        // same id made before the first download finishes each start their own
                        // download, and the later one overwrites the cached entry.
                        id_photos_dict[photoInfo.accountid] = texture;
                        photoInfo.action?.Invoke(new IconInfo(){accountId = photoInfo.accountid, uITexture = texture,Index = photoInfo.Index});
                        return ;
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are logged at debug level and swallowed, and no callback is made.
                    Log.Debug("获取头像失败"+e);
                }
            }
        }

        public async ETTask UpLoadPhotoWithTexture(Texture2D texture)
        {
            byte[] buffer = new byte[]{};
            // Encodes at quality 25 to keep the upload small.
            JPGEncoder JPGEncoder =  new JPGEncoder(texture, 25.0f);
            JPGEncoder.doEncoding();
            buffer = JPGEncoder.GetBytes();
            // The reply is cast to Actor_ReturnWithState; State 0 means success.
            var photoResponse =  (Actor_ReturnWithState)await SessionComponent.Instance.Session.Call(new C2MH_Upload_Icon()
            {
                HeadIcon = WebConfigComponent.Instance.WebConfig.HeadIcon,
                Buffers = ByteString.CopyFrom(buffer)
            });
            if(photoResponse.State ==0)
            {
                Log.Error("上传成功");
                // Caching under the local id lets the next GetPhoto for this player skip the
                // download; UploadIconSuccess then sets the player's Pic to the id text, which is
                // the marker for a custom photo.
                id_photos_dict[UserInfoComponent.Instance.UserInfo.NPlayerId] = texture;
                UserInfoComponent.Instance.UploadIconSuccess();
            }
            else
            {
                Log.Error("上传失败");
            }
        }
        
        public Texture2D Base64StringToTexture2D(string base64)
        {
            byte[] imageBytes;
            // Starts as a 256x256 ARGB32 texture without mipmaps; LoadImage replaces its size and
            // pixels with those of the decoded image.
            Texture2D photo = new Texture2D(256, 256, TextureFormat.ARGB32, false);
            try
            {
                imageBytes = Convert.FromBase64String(base64);
                photo.LoadImage(imageBytes);
            }
            catch (Exception e)
            {
                // On invalid base64 or image data, the error is logged and the unchanged 256x256
                // texture is still returned to the caller.
                Debug.LogError(e.Message);
            }
            return photo;
        }
        
        public void UpLoadPhoto_IOS(string data)
        {
            // Takes a base64-encoded image string, decodes it into a texture and uploads it
            // without waiting.
            UpLoadPhotoWithTexture(this.Base64StringToTexture2D(data)).Coroutine();
        }


        public async ETTask UpLoadPhoto(string filePath)
        {
            using (ETModel.UnityWebRequestAsync request = ETModel.ComponentFactory.Create<ETModel.UnityWebRequestAsync>())
            {
                try
                {
                    if (Define.IsAndroid)
                    {
                        filePath = "file://"+filePath;
                    }
                    else if(Define.IsIos)
                    {
                        filePath = "file:///" + filePath;
                    }
                    await request.DownloadTextureAsync(filePath);
                    // The texture is taken from the handler while the request is still inside the
                    // using block; the upload then runs without being awaited.
                    Texture2D texture = ((DownloadHandlerTexture) request.Request.downloadHandler).texture;
                    UpLoadPhotoWithTexture(texture).Coroutine();
                    return ;
                }
                catch (Exception e)
                {
                    Log.Error("获取上传头像失败"+ e);
                }
            }
        }
    }

    /// <summary>
    /// A photo request: the account to fetch, the callback to run, and a list index carried through
    /// to the result.
    /// </summary>
    public class PhotoInfo
    {
        public long accountid { get; set; }

        public Action<IconInfo> action;

        public int Index;
    }

    /// <summary>
    /// What the callback receives: the account id, the texture and the index echoed back from the
    /// request.
    /// </summary>
    public class IconInfo
    {
        public long accountId;
        public UnityEngine.Texture uITexture;
        public int Index;
    }
    
    /// <summary>
    /// Forwards the framework's awake callback so that UserInfoComponent.Instance is set.
    /// </summary>
    [ObjectSystem]
    public class UserInfoComponentAwakeSystem : AwakeSystem<UserInfoComponent>
    {
        public override void Awake(UserInfoComponent self)
        {
            self.Awake();
        }
    }
    
    public class UserInfoComponent: Component
    {
        public static UserInfoComponent Instance
        {
            get;
            private set;
        }

        public UserInfo UserInfo { get; set; }
        public G2C_ConfigInfo configInfo { get; set; }
        public MH2C_Login_Query LoginQuery{ get; set; }
        public MH2C_EnterLobby_Query EnterLobbyQuery{ get; set; }
        public UserGiveGiftInfo UserGiveGiftInfo{ get; set; }
        
        /// <summary>
        /// 当天是否弹出过问卷，弹出过则为false
        /// </summary>
        public bool WhetherFirstVerify { get; set; }
        /// <summary>
        /// 弹出过问卷则为false
        /// </summary>
        public bool WhetherPopupQuestionSet{ get; set; }
        /// <summary>
        ///每周限定礼包 每日判断
        /// </summary>
        public bool WhetherPopupGiftBag{ get; set; }
        
        /// <summary>
        /// 领取在线奖励时间
        /// </summary>
        public long OnlineAwardTime { get; set; }
        
        /// <summary>
        /// 在线领取次数 第0次不显示次数
        /// </summary>
        public int OnlineRemainTimes { get; set; }
        
        /// <summary>
        /// 月卡礼包是否每天弹窗过
        /// </summary>
        public bool MonthlyCardDailyHavePopup { get; set; }
        
        /// <summary>
        /// 月卡钻石基金是否每天弹窗过
        /// </summary>
        public bool MonthlyCardMiniMunFundHavePopup { get; set; }

        /// <summary>
        /// 1 when the account is bound to Facebook, 0 otherwise.
        /// </summary>
        public int BindState
        {
            get
            {
                if (!UserInfo.IsBindingFacebook)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
        }
        
        /// <summary>
        /// 是否显示过更新公告 false为弹出，true为没弹出
        /// </summary>
        public bool LoginWhetherPopupUpdateNotice { get; set; }
        
        /// <summary>
        /// Clears the popup flags through Instance rather than this; it requires Awake to have run.
        /// </summary>
        public void Init()
        {
            Instance.WhetherFirstVerify = false;
            Instance.WhetherPopupQuestionSet = false;
            Instance.WhetherPopupGiftBag = false;
            Instance.MonthlyCardDailyHavePopup = false;
            Instance.MonthlyCardMiniMunFundHavePopup = false;
        }

        /// <summary>
        /// 是否可领取在线奖励
        /// </summary>
        public bool GetWhetherCanGetOnlineAward()
        {
            // If the HeartBeatComponent is missing, ?. yields null and the lifted comparison is
            // false, so the award reads as not yet claimable.
            return OnlineAwardTime < Game.Scene.GetComponent<HeartBeatComponent>()?.GetSeverUtcTicks();
        }
        
        /// <summary>
        /// 是否可购买限时礼包
        /// </summary>
        public bool GetWhetherCanBuyLimitGiftBag()
        {
            // The gift bag stays purchasable while its timestamp is still later than server time;
            // a missing heartbeat component gives false.
            return UserInfo.LimitTimeGiftBagTimestamp> Game.Scene.GetComponent<HeartBeatComponent>()?.GetSeverUtcTicks();
        }
        

        /// <summary>
        /// 礼包的购买状态
        /// </summary>
        public bool GetGiftBagState(EGiftBagType type)
        {
            // Treats GiftBag as bit flags, e.g. GiftBag 5 (binary 101) with a type value of 4
            // gives a non-zero result, so true.
            return (UserInfo.GiftBag & (int) type) != 0;
        }
        
        /// <summary>
        /// 是否已经买了月卡
        /// </summary>
        public bool GetIsHaveBuyMonthlyCard(EMonthltCardType cardType)
        {
            // Normal uses TimeStamp1 and Super uses TimeStamp2; every other type, Week_Card
            // included, falls through to TimeStamp3. A card counts as bought while its expiry
            // ticks are later than server time.
            if (cardType == EMonthltCardType.Normal_Card)
            {
                return UserInfo.TimeStamp1 > Game.Scene.GetComponent<HeartBeatComponent>()?.GetSeverUtcTicks();
            }else if (cardType == EMonthltCardType.Super_Card)
            {
                return UserInfo.TimeStamp2 > Game.Scene.GetComponent<HeartBeatComponent>()?.GetSeverUtcTicks();
            }
            else
            {
                return UserInfo.TimeStamp3 > Game.Scene.GetComponent<HeartBeatComponent>()?.GetSeverUtcTicks();
            }
        }

        /// <summary>
        /// These three fields only keep the results of the last IsCanGetMonthlyCardReward call.
        /// </summary>
        private bool isCanGetNormal;
        
        private bool isCanGetSuper;

        private bool isCanGetWeek;
        
        /// <summary>
        /// 月卡是否有奖励可以领取
        /// 可领取奖励显示在小红点上
        /// </summary>
        public bool IsCanGetMonthlyCardReward()
        {
            // A card counts only if it is bought and GetIsHaveGetMonthlyCardReward returns true
            // for it, i.e. its daily bit is clear.
            isCanGetNormal = GetIsHaveBuyMonthlyCard(EMonthltCardType.Normal_Card) && GetIsHaveGetMonthlyCardReward(EMonthltCardGetType.Normal_Card);
                             
            isCanGetSuper = GetIsHaveBuyMonthlyCard(EMonthltCardType.Super_Card) && GetIsHaveGetMonthlyCardReward(EMonthltCardGetType.Super_Card);
            
            isCanGetWeek = GetIsHaveBuyMonthlyCard(EMonthltCardType.Week_Card) && GetIsHaveGetMonthlyCardReward(EMonthltCardGetType.Week_Card);

            if (isCanGetNormal||isCanGetSuper||isCanGetWeek)
            {
                return true;
            }
            return false;
        }
        
        public bool WhetherPopupUpdateNotice()
        {
            // Keeps the last popup day as year_month_day of server time in local time, with no
            // zero padding (month 3 is written as "3"). It returns true at most once per such day,
            // saving the new day when it does.
            string value =  Game.Scene.GetComponent<PlayerPrefsComponent>().Load<string>("UpdateNoticePopup", "0");
            System.DateTime dt = new System.DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks(), DateTimeKind.Utc).ToLocalTime();
            string time = dt.Year.ToString() + "_" + dt.Month.ToString() + "_" + dt.Day.ToString();
            if (value.Equals(time))
            {
                return false;
            }
            Game.Scene.GetComponent<PlayerPrefsComponent>().Save<string>("UpdateNoticePopup", time);
            return true;
        }

        /// <summary>
        /// 月卡基金是否领取了
        /// </summary>
        public bool GetIsHaveGetMonthlyCardReward(EMonthltCardGetType cardType)
        {
            // True when the bit for cardType is clear, e.g. IsCanGetMonthlyCardDaily 2 with a
            // cardType value of 2 gives false.
            return (UserInfo.IsCanGetMonthlyCardDaily & (int)cardType) == 0;
        }

        /// <summary>
        /// 是否已经买了任意月卡
        /// </summary>
        public bool isHaveBuyMonthCard()
        {
            if (GetIsHaveBuyMonthlyCard(EMonthltCardType.Week_Card) ||
                GetIsHaveBuyMonthlyCard(EMonthltCardType.Normal_Card) ||
                GetIsHaveBuyMonthlyCard(EMonthltCardType.Super_Card))
            {
                return true;
            }
            return false;
        }

        public bool GetIsNewPlayer()
        {
            // True only for a player flagged as new whose level is still below the NewPlayer
            // limit.
            return UserInfo.IsNewPlayer && LvUpHelper.GetPlayerLv() < LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.NewPlayer);
        }

        public bool GetIsShowGiveGift()
        {
            // Below the GiveGift level limit, the result is the per-player saved flag keyed by the
            // player id, which defaults to false. At or above the limit it is always true.
            if (LvUpHelper.GetPlayerLv() < LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.GiveGift))
            {
                return Game.Scene.GetComponent<PlayerPrefsComponent>().Load<bool>("IsHaveShowGiveGift"+UserInfo.NPlayerId, false);
            }
            return true;
        }
        
        public void Awake()
        {
            Instance = this;
        }

        public void UploadIconSuccess()
        {
            // Setting the icon to the player's own id text marks it as an uploaded photo, which
            // the avatar setters then fetch by account id.
            this.RefreshUserInfo(EUpdateInfoType.Icon, UserInfo.NPlayerId.ToString());
        }

        public void RefreshUserInfo(EUpdateInfoType type, object value, bool isFromTable = false)
        {
            switch (type)
            {
                case EUpdateInfoType.NickName:
                    UserInfo.SName = (string) value;
                    Game.EventSystem.Run("RefreshName",UserInfo);
                    break;
                case EUpdateInfoType.Icon:
                    UserInfo.SPic = (string)value;
                    Game.EventSystem.Run("RefreshIcon",UserInfo);
                    break;
                case EUpdateInfoType.HeadFrame:
                    UserInfo.HeadFrame = (int)value;
                    Game.EventSystem.Run("RefreshIcon",UserInfo);
                    break;
                case EUpdateInfoType.Signature:
                    UserInfo.Signature = (string) value;
                    Game.EventSystem.Run("RefreshSignature",UserInfo);
                    break;
                case EUpdateInfoType.Gold:
                    // Gold is a delta added to the balance, not a new total; the event receives
                    // the delta and isFromTable.
                    UserInfo.NGold += (long) value;
                    Game.EventSystem.Run("RefreshGold", (long) value, isFromTable);
                    break;
                case EUpdateInfoType.Lv:
                    UserInfo.Exp = Convert.ToDouble(value);
                    Game.EventSystem.Run("RefreshLv",UserInfo);
                    break;
                case EUpdateInfoType.WhatsApp:
                    UserInfo.WhatsAppNum =(string) value;
                    Game.EventSystem.Run("RefreshWhatsApp", UserInfo.WhatsAppNum);
                    break;
                case EUpdateInfoType.Vip:
                    // The boxed long is unboxed first and then narrowed to int, so passing a boxed
                    // int here would throw.
                    UserInfo.VipExp = (int)((long)value);
                    Game.EventSystem.Run("RefreshVip", UserInfo);
                    break;
            } 
        }
    }

    public class UserGiveGiftInfo
    {
        public long ServiceCharge;
        public long RemainedGoldNum;
    }
}
