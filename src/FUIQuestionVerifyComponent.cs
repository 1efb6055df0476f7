/*
 * Runs the login check where two of an account's security questions are asked. SetData stores the
 * account and the saved login info, draws two different question types at random, clears both
 * answer fields and opens the window itself. The confirm button requires both answers to be
 * non-blank, then sends them trimmed, with their types and the account, to the verified login
 * request.
 */
using System.Collections.Generic;
using ETModel;
using Random = System.Random;

namespace ETHotfix
{
    /// <summary>
    /// FUI验证问题窗口
    /// </summary>
    public class FUIQuestionVerifyComponent : Window_OneButton
    {
        private FUIQuestionVerify fuiQuestionVerify;
        /// <summary>
        /// Holds the two drawn question types in the order of the two answer fields.
        /// </summary>
        private List<int> randomQuestionList;

        //试图登录的AccountId
        private long AccountId;
        /// <summary>
        /// Kept from SetData so the confirm click can send the login again with it.
        /// </summary>
        private LoginSaveInfo loginSaveInfo;

        public void Awake()
        {
            CreateView();

            randomQuestionList = new List<int>();
        }

        //设置挑战问题
        //随机挑战问题
        public void SetData(long accountId, IList<int> types, LoginSaveInfo info)
        {
            AccountId = accountId;
            loginSaveInfo = info;
            randomQuestionList = new List<int>();
            // Each pick removes its type from the caller's list, so the two questions differ.
            // types needs at least two entries and loses the picked ones. For example, with [4, 7,
            // 9] and draws of 1 and then 0, the questions are 7 and 4 and the list ends as [9].
            Random random = new Random();
            for (int i = 0; i < 2; i++)
            {
                int RandomIndex = random.Next(types.Count);
                randomQuestionList.Add(types[RandomIndex]);
                types.RemoveAt(RandomIndex);
            }

            //默认单个选项的状态为输入
            fuiQuestionVerify.Question_1.state.selectedIndex = 1;
            fuiQuestionVerify.Answer_1.state.selectedIndex = 0;
            fuiQuestionVerify.Question_1.showText.text =
                QuestionLanguageId.GetQuestion(QuestionHelper.GetQuestionConfig(randomQuestionList[0]).value);
            fuiQuestionVerify.Answer_1.setText.text = "";
            fuiQuestionVerify.Question_2.state.selectedIndex = 1;
            fuiQuestionVerify.Answer_2.state.selectedIndex = 0;
            fuiQuestionVerify.Question_2.showText.text =
                QuestionLanguageId.GetQuestion(QuestionHelper.GetQuestionConfig(randomQuestionList[1]).value);
            fuiQuestionVerify.Answer_2.setText.text = "";

            //打开窗口
            base.Show();
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiQuestionVerify = FUIQuestionVerify.CreateInstance();
            fuiQuestionVerify.Name = "QuestionVerify";
            fuiQuestionVerify.MakeFullScreenAndCenter();

            this.Window = fuiQuestionVerify.AddComponent<FUIWindowComponent>();
            this.IsAnim = true;
            fuiComponent.Add(fuiQuestionVerify, false);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
        }

        //点击确认按钮事件
        public override void OnOneButtonClick()
        {
            // Only blankness is checked here, with no minimum length.
            MusicSoundComponent.Instance.PlayButtonClickSound();
            //验证输入内容是否为空
            if (string.IsNullOrWhiteSpace(fuiQuestionVerify.Answer_1.setText.text.Trim()) ||
                string.IsNullOrWhiteSpace(fuiQuestionVerify.Answer_2.setText.text.Trim()))
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.CantNull);
                return;
            }

            //保存玩家输入信息
            AccountVerinfyInfo accountVerifyInfo = new AccountVerinfyInfo();
            // Type_1 and Type_2 follow randomQuestionList, which matches the order the questions
            // were shown in.
            accountVerifyInfo.AccountId = AccountId;
            accountVerifyInfo.Type_1 = randomQuestionList[0];
            accountVerifyInfo.Info_1 = fuiQuestionVerify.Answer_1.setText.text.Trim();
            accountVerifyInfo.Type_2 = randomQuestionList[1];
            accountVerifyInfo.Info_2 = fuiQuestionVerify.Answer_2.setText.text.Trim();

            //发送账户登录请求
            LoginHelper.OnLoginWithVeriftAsync(loginSaveInfo, accountVerifyInfo).Coroutine();
        }

        public override void SetBaseWindow()
        {
            SetBaseWindow(fuiQuestionVerify.BaseWindow);
        }
    }
}
