/*
 * Builds the forgot-password window, which asks two security questions picked at random from the
 * caller's list and sends the answers together with a new password. Awake creates the view, the
 * password pattern and the sure-button handler. SetData must then be called with the account's
 * question types and id, because OnClickSureButton reads the two picked question types and
 * AccountId that SetData stores. The sure button checks the fields locally and only then hands the
 * request to QuestionHelper.RequestResetIDPwdAsync.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFindPasswordComponentAwakeSystem : AwakeSystem<FUIFindPasswordComponent>
	{
		public override void Awake(FUIFindPasswordComponent self)
		{
			self.Awake();
		}
	}

	/// <summary>
	/// 忘记密码.
	/// </summary>
	public class FUIFindPasswordComponent : Window_OneButton
	{
		private FUIFindPassword fuiFindPwd;
		
		private List<int> randomQuestionList;

		public long AccountId;
		
		private Regex regexPassword;
		
		public void Awake()
		{
			CreateView();
			// The password must hold at least one digit and one Latin letter and be 8 to 20
			// characters long, so "abc12345" passes while "abcdefgh" and "abc123" fail.
			this.regexPassword = new Regex("^(?=.*\\d)(?=.*[a-zA-Z]).{8,20}$");
			this.randomQuestionList = new List<int>();
			this.fuiFindPwd.Btn_Sure.onClick.Add(this.OnClickSureButton);
		}
		
		void CreateView()
		{
			var comp = Game.Scene.GetComponent<FUIComponent>();
			fuiFindPwd = FUIFindPassword.CreateInstance();
			fuiFindPwd.Name = "FindPassword";
			fuiFindPwd.MakeFullScreenAndCenter();
			Window = fuiFindPwd.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			comp.Add(fuiFindPwd, false);
		}

		public void SetData(IList<int> types,long accountId)
		{
			//重置一下list
			this.randomQuestionList = new List<int>();
			AccountId = accountId;
			Random ran = new Random();
			// Each pick is removed from the caller's list, so the two questions always differ.
			// This changes the caller's list, and the list must hold at least two types or the
			// indexing throws.
			for (int i = 0; i < 2; i++)
			{
				int index = ran.Next(types.Count);
				this.randomQuestionList.Add(types[index]);
				types.RemoveAt(index);
			}
			
			// The question and answer widgets are set to fixed states and all four inputs are
			// cleared, so a reopened window shows no earlier input.
			this.fuiFindPwd.Question_1.state.selectedIndex = 1;
			this.fuiFindPwd.Answer_1.state.selectedIndex = 0;
			this.fuiFindPwd.Question_1.showText.text = QuestionLanguageId.GetQuestion(QuestionHelper.GetQuestionConfig(this.randomQuestionList[0]).value);
			this.fuiFindPwd.Answer_1.setText.text = "";
			

			this.fuiFindPwd.Question_2.state.selectedIndex = 1;
			this.fuiFindPwd.Answer_2.state.selectedIndex = 0;
			this.fuiFindPwd.Question_2.showText.text =QuestionLanguageId.GetQuestion(QuestionHelper.GetQuestionConfig(this.randomQuestionList[1]).value);
			this.fuiFindPwd.Answer_2.setText.text = "";

			this.fuiFindPwd.inputPassWordText.text = "";
			this.fuiFindPwd.surePassWordText.text = "";

			Show();
		}

		public void OnClickSureButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			//自己填写的答案不能为空
			if (string.IsNullOrWhiteSpace(this.fuiFindPwd.Answer_1.setText.text.Trim())||
			    string.IsNullOrWhiteSpace(this.fuiFindPwd.Answer_2.setText.text.Trim())||
			    string.IsNullOrWhiteSpace(this.fuiFindPwd.inputPassWordText.text.Trim())||
			    string.IsNullOrWhiteSpace(this.fuiFindPwd.surePassWordText.text.Trim()))
			{
				// The checks run in order (empty, mismatch, format), and each one shows a single
				// tip and returns, so only the first failure is reported.
				FUITipComponent.Instance.ShowView(TipLanguageId.CantNull);
				return;
			}
			
			//密码不一样
			if (!this.fuiFindPwd.inputPassWordText.text.Trim().Equals(this.fuiFindPwd.surePassWordText.text.Trim()))
			{
				// The trimmed texts are compared, so surrounding spaces never cause a mismatch.
				FUITipComponent.Instance.ShowView(TipLanguageId.TwoPasswordNoEqual);
				return;
			}
			
			//密码格式
			if (!this.regexPassword.Match(this.fuiFindPwd.inputPassWordText.text.Trim()).Success)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.PasswordFormatWrong);
				return;
			}

			// Each answer is paired with the question type in the order it was shown: index 0 goes
			// with Answer_1 and index 1 with Answer_2.
			AccountVerinfyInfo info = new AccountVerinfyInfo();
			info.Type_1 = this.randomQuestionList[0];
			info.Info_1 = this.fuiFindPwd.Answer_1.setText.text.Trim();

			info.Type_2 = this.randomQuestionList[1];
			info.Info_2 = this.fuiFindPwd.Answer_2.setText.text.Trim();
			// The request is started with Coroutine and not awaited, so this handler returns
			// before any reply arrives.
			QuestionHelper.RequestResetIDPwdAsync(AccountId,info,this.fuiFindPwd.inputPassWordText.text.Trim()).Coroutine();
			
		}
		
		public override void Dispose()
		{
			// A second Dispose call returns here without running the base cleanup again.
			if (IsDisposed)
			{
				return;
			}
            
			base.Dispose();
		}
		
		/// <summary>
		/// The one-button callback is left empty because submission is wired to Btn_Sure in Awake.
		/// </summary>
		public override void OnOneButtonClick()
		{
		}
		
		public override void SetBaseWindow()
		{
			SetBaseWindow(fuiFindPwd.BaseWindow);
		}
	}
}
