/*
 * Runs the seven-day sign-in page. Awake wraps every child in the signInItems group as a pooled
 * item, and item i stands for day i + 1 and config entry i. Init fills the items and turns the
 * button on again. A click sends one request through WealHelper, which updates IsSignIn and
 * SignInDays and then calls back into SignInSuccessCallBack to refill the items.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class Weal_SignInComponentAwakeSystem : AwakeSystem<Weal_SignInComponent, FUIWeal_SignIn>
	{
		public override void Awake(Weal_SignInComponent self, FUIWeal_SignIn a)
		{
			self.Awake(a);
		}
	}

	public class Weal_SignInComponent : Component
	{
		private FUIWeal_SignIn fui_SignIn;
		private List<FUIItem_WealSignInComponent> SignIn_Items;
		private bool isCanClick;

		public void Awake(FUIWeal_SignIn signIn)
		{
			fui_SignIn = signIn;
			SignIn_Items = new List<FUIItem_WealSignInComponent>();
			// Items are added in child order, and that order has to match the config order that
			// SetData indexes with i.
			for (int i = 0; i < fui_SignIn.self.numChildren; i++)
			{
				if (fui_SignIn.self.GetChildAt(i).group == fui_SignIn.signInItems)
				{
					SignIn_Items.Add(FUIItem_WealSignInComponent.GetFromPool(fui_SignIn.self.GetChildAt(i), Parent));
				}
			}
			fui_SignIn.button_get.onClick.Add(OnClickGetButton);
		}

		public void Init()
		{
			SetData();
			isCanClick = true;
		}

		private void SetData()
		{
			// The looping spine clip is named "animation" plus SignInDays and is shown only while
			// today is still unsigned.
			fui_SignIn.spine_anim.visible = !UserInfoComponent.Instance.UserInfo.IsSignIn;
			if (!UserInfoComponent.Instance.UserInfo.IsSignIn)
			{
				PlaySpine(UserInfoComponent.Instance.UserInfo.SignInDays);
			}
			fui_SignIn.stateControl.selectedIndex = UserInfoComponent.Instance.UserInfo.IsSignIn ? 1 : 0;
			var signInConfig = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(SevenSignInConfig));
			for (int i = 0; i < SignIn_Items.Count; i++)
			{
				if (UserInfoComponent.Instance.UserInfo.IsSignIn)
				{
					// After signing in, SignInDays 1 marks every item as signed. Otherwise, with
					// SignInDays 3, items 0 and 1 show as signed and items 2 to 6 as not signed.
					if (UserInfoComponent.Instance.UserInfo.SignInDays == 1)
					{
						SignIn_Items[i].SetData(E_SevenSignInState.haveSignIn, (signInConfig[i] as SevenSignInConfig).AwardContent);
					}
					else if (i + 1 < UserInfoComponent.Instance.UserInfo.SignInDays)
					{
						SignIn_Items[i].SetData(E_SevenSignInState.haveSignIn, (signInConfig[i] as SevenSignInConfig).AwardContent);
					}
					else
					{
						SignIn_Items[i].SetData(E_SevenSignInState.NoSignIn, (signInConfig[i] as SevenSignInConfig).AwardContent);
					}
				}
				else
				{
					// Before signing in, SignInDays 3 gives days 1–2 as signed, day 3 as can-sign
					// and days 4–7 as not signed.
					if (i + 1 < UserInfoComponent.Instance.UserInfo.SignInDays)
					{
						SignIn_Items[i].SetData(E_SevenSignInState.haveSignIn, (signInConfig[i] as SevenSignInConfig).AwardContent);
					}
					if (i + 1 == UserInfoComponent.Instance.UserInfo.SignInDays)
					{
						SignIn_Items[i].SetData(E_SevenSignInState.canSignIn, (signInConfig[i] as SevenSignInConfig).AwardContent);
					}
					if (i + 1 > UserInfoComponent.Instance.UserInfo.SignInDays)
					{
						SignIn_Items[i].SetData(E_SevenSignInState.NoSignIn, (signInConfig[i] as SevenSignInConfig).AwardContent);
					}
				}
			}
		}

		public void PlaySpine(int day)
		{
			fui_SignIn.spine_anim.spineAnimation.Initialize(true);
			fui_SignIn.spine_anim.spineAnimation.AnimationState.SetAnimation(0, "animation" + day, true);
		}

		public void SignInSuccessCallBack()
		{
			SetData();
		}

		public void OnClickGetButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Only Init sets isCanClick back to true, and SignInSuccessCallBack does not, so the
			// button sends at most one request per Init.
			if (isCanClick)
			{
				isCanClick = false;
				WealHelper.RequestSignInAsync().Coroutine();
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			// Disposes the shared pool that the sign-in items were taken from.
			ItemPoolComponent<FUIItem_WealSignInComponent>.DisposePool();
			base.Dispose();
		}
	}
}
