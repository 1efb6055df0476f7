/*
 * Runs a full-screen window that resets the six-digit pay code once the user answers two security
 * questions picked at random from a caller-supplied list of question types. Awake builds the view,
 * compiles the digit pattern and hooks the confirm button. ShowView must run before a confirm
 * click so that the two chosen question types exist. On confirm, the answers and both code fields
 * are trimmed and checked for blanks, then for a mismatch, then for format. Only after all three
 * checks pass are the new code and the answers sent through PayCodeHelper.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using FairyGUI;

namespace ETHotfix
{
	public class FUIFindPayCodeComponent: Window_OneButton
	{
		private FUIFindPayCode main;
		private Regex regexPwd;
		private List<int> randomQuestionList;

		public void Awake()
		{
			CreateView();
			
			regexPwd = new Regex("^[0-9]{6}$");
			randomQuestionList = new List<int>();

			main.Btn_Sure.onClick.Add(OnClickSureButton);
		}

		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			main =  FUIFindPayCode.CreateInstance();
			main.Name = "FindPayCode";
			main.MakeFullScreenAndCenter();
			IsAnim = true;
			Window = main.AddComponent<FUIWindowComponent>();
			fuiComponent.Add(main);
		}
		
		/// <summary>
		/// Picks two distinct entries by removing each pick from the caller's list, so that list is
		/// changed in place and must hold at least two types. For example, types [3,5,8] with
		/// random indexes 1 then 0 give questions [5,3] and leave [8].
		/// </summary>
		public void ShowView(IList<int> types)
		{
			Init();
			
			// Replaced on every show so the pairing of questions and answers always matches the
			// questions currently on screen.
			randomQuestionList = new List<int>();
			
			Random rd = new Random();
			for (int i = 0; i < 2; i++)
			{
				int index = rd.Next(types.Count);
				randomQuestionList.Add(types[index]);
				types.RemoveAt(index);
			}

			main.Question_1.showText.text = QuestionLanguageId.GetQuestion(QuestionHelper.GetQuestionConfig(randomQuestionList[0]).value);
			main.Question_2.showText.text = QuestionLanguageId.GetQuestion(QuestionHelper.GetQuestionConfig(randomQuestionList[1]).value);
			
			Show();
		}

		private void Init()
		{
			// Clears all four inputs so a reopened window never shows the text from a previous
			// attempt.
			main.inputPassWordText.text = main.surePassWordText.text = "";
			main.Answer_1.setText.text = main.Answer_2.setText.text = "";
		}

		private void OnClickSureButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			string inputcode = main.inputPassWordText.text.Trim();
			string confirmcode = main.surePassWordText.text.Trim();
			
			// Answers are trimmed before the blank test, so input made only of spaces counts as
			// empty.
			if (string.IsNullOrWhiteSpace(main.Answer_1.setText.text.Trim()) || string.IsNullOrWhiteSpace(main.Answer_2.setText.text.Trim())
				|| string.IsNullOrWhiteSpace(inputcode) || string.IsNullOrWhiteSpace(confirmcode))
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.CantNull);
				return;
			}

			// The mismatch check runs before the pattern check, so two different invalid codes
			// report a mismatch rather than a format error.
			if (!inputcode.Equals(confirmcode))
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.TwoPasswordNoEqual);
				return;
			}

			if (!regexPwd.Match(inputcode).Success)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.GiveGiftPwdFormatWrong);
				return;
			}
			
			// Each question type is paired with the answer field under the question it labels, in
			// the order set by ShowView.
			AccountVerinfyInfo info = new AccountVerinfyInfo()
			{
				Type_1 = randomQuestionList[0],
				Info_1 = main.Answer_1.setText.text.Trim(),
				Type_2 = randomQuestionList[1],
				Info_2 = main.Answer_2.setText.text.Trim()
			};
			
            PayCodeHelper.RequestChangePayCodeByQuestionAsync(inputcode, info).Coroutine();
		}

		public override void OnOneButtonClick()
		{
		}

		public override void SetBaseWindow()
		{
			SetBaseWindow(main.BaseWindow);
		}

		public override void Dispose()
		{
			if (IsDisposed) return;

			base.Dispose();
			
		}
	}
}
