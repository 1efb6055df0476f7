/*
 * Runs the window where a player picks three security questions and types an answer for each. Show
 * places the fourth, fifth and sixth question configs in the three slots and fills the pop-up list
 * with the rest. A slot button records which slot was clicked and opens the list. SetQuestionInfo,
 * given a chosen config, swaps that slot's question and rebuilds the list without the three chosen
 * ones. CurrentSelectTypeList holds the chosen Ids in slot order for the confirm request.
 * SetSuccessCallBack switches the window to a display page.
 */
using System;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
using Random = System.Random;

namespace ETHotfix
{
    /// <summary>
    /// FUI密码管理界面
    /// </summary>
    public class FUIQuestionSetComponent : Window_OneButton
    {
        private FUIQuestionSet fuiQuestionSet;

        //记录选择的是哪个挑战问题
        public int CurrentClickQuestionIndex;

        //问题描述列表
        public List<IConfig> questionList;

        //记录已选的挑战问题
        public List<int> CurrentSelectTypeList;
        /// <summary>
        /// The view and the lists are built before the handlers are bound. Each slot handler stores
        /// its slot index (0, 1 or 2) before opening the list, because SetQuestionInfo and the
        /// pop-up position both read that index.
        /// </summary>
        public void Awake()
        {
            CreateView();

            questionList = new List<IConfig>();
            CurrentSelectTypeList = new List<int>();
            CurrentClickQuestionIndex = 0;

            fuiQuestionSet.Question_1.Btn_OpenQuestion.onClick.Add(() =>
            {
                CurrentClickQuestionIndex = 0;
                OnClickOpenQuestionButton();
            });
            fuiQuestionSet.Question_2.Btn_OpenQuestion.onClick.Add(() =>
            {
                CurrentClickQuestionIndex = 1;
                OnClickOpenQuestionButton();
            });
            fuiQuestionSet.Question_3.Btn_OpenQuestion.onClick.Add(() =>
            {
                CurrentClickQuestionIndex = 2;
                OnClickOpenQuestionButton();
            });
            // Clicking the backdrop closes the pop-up without changing any slot.
            fuiQuestionSet.block.onClick.Add(()=>
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();
                SetSelectViewState(EQuestionSelectState.hide);
            });
            
            fuiQuestionSet.Btn_Sure.onClick.Add(OnClickSureButton);
            //设置列表虚拟化
            fuiQuestionSet.Question_List.SetVirtual();
            //绑定更新方法
            fuiQuestionSet.Question_List.itemRenderer = RenderViewForQuestion;
            //绑定选择了列表的具体某个选项后的回调方法
            fuiQuestionSet.Question_List.onClickItem.Add((context =>
            {
                // An onChanged event is dispatched on the clicked list object, so whatever listens
                // on that object handles the choice.
                MusicSoundComponent.Instance.PlayButtonClickSound();
                (context.data as GObject).DispatchEvent("onChanged");
            }));
        }

        public override void Show()
        {
            // SetData runs before the base Show, so the slots and the list are filled when the
            // window appears. Resetting state to page 0 undoes the page 1 that SetSuccessCallBack
            // selects.
            SetData();
            //设置初始显示状态
            fuiQuestionSet.state.selectedIndex = 0;

            base.Show();
        }

        public override void Hide()
        {
            // Clearing the chosen Ids on hide is paired with SetData rebuilding them on the next
            // Show.
            CurrentSelectTypeList.Clear();
            base.Hide();
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiQuestionSet = FUIQuestionSet.CreateInstance();
            fuiQuestionSet.Name = "QuestionSet";
            fuiQuestionSet.MakeFullScreenAndCenter();

            this.Window = fuiQuestionSet.AddComponent<FUIWindowComponent>();
            this.IsAnim = true;
            fuiComponent.Add(fuiQuestionSet, false);
        }

        public void OnClickOpenQuestionButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            SetSelectViewState(EQuestionSelectState.show);
        }

        //改变挑战问题选择界面显示状态
        public void SetSelectViewState(EQuestionSelectState state)
        {
            // The state value is cast to the controller index, so the EQuestionSelectState values
            // have to match the page order.
            fuiQuestionSet.QuestionControl.selectedIndex = (int) state;
            //每次弹出时都重新拉起列表滚动条
            fuiQuestionSet.Question_List.scrollPane.ScrollTop();
            //设置弹出挑战问题选择界面时选择框出现的位置
            fuiQuestionSet.QuestionPosControl.selectedIndex = CurrentClickQuestionIndex;
        }

        //确认进行挑战问题设置
        public void OnClickSureButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Answers are checked after trimming. Any blank answer stops with one tip, and then
            // any answer shorter than two characters stops with another, so " a " fails the length
            // check. CurrentSelectTypeList must hold three Ids by this point, which SetData fills
            // on Show.
            if (string.IsNullOrWhiteSpace(fuiQuestionSet.Answer_1.setText.text.Trim()) ||
                string.IsNullOrWhiteSpace(fuiQuestionSet.Answer_2.setText.text.Trim()) ||
                string.IsNullOrWhiteSpace(fuiQuestionSet.Answer_3.setText.text.Trim()))
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.CantNull);
                return;
            }

            if (fuiQuestionSet.Answer_1.setText.text.Trim().Length < 2
                || fuiQuestionSet.Answer_2.setText.text.Trim().Length < 2
                || fuiQuestionSet.Answer_3.setText.text.Trim().Length < 2)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.Tip_QuestionShort);
                return;
            }

            AccountVerinfyInfo Verifyinfo = new AccountVerinfyInfo
            {
                Type_1 = CurrentSelectTypeList[0],
                Info_1 = fuiQuestionSet.Answer_1.setText.text.Trim(),
                Type_2 = CurrentSelectTypeList[1],
                Info_2 = fuiQuestionSet.Answer_2.setText.text.Trim(),
                Type_3 = CurrentSelectTypeList[2],
                Info_3 = fuiQuestionSet.Answer_3.setText.text.Trim()
            };
            // The request runs as a coroutine, and the window reacts later through
            // SetSuccessCallBack or Hide in QuestionHelper.
            QuestionHelper.RequestSetAccountVerifyInfoAsync(Verifyinfo).Coroutine();
        }

        //设置列表更新方法
        private void RenderViewForQuestion(int index, GObject obj)
        {
            // Each visible list cell gets a pooled question item bound to this window and is given
            // the config at that index, so questionList has to line up with numItems.
            FUIItem_QuestionComponent
                .GetFromPool(obj, this)
                .SetData(index, questionList[index] as QuestionConfig);
        }

        //设置界面初始默认数据
        private void SetData()
        {
            // A fresh copy is taken because entries are removed below. At least six configs must
            // exist, since indexes 3 to 5 are the default questions.
            questionList = new List<IConfig>(QuestionHelper.GetAllQuestionConfig());
            CurrentSelectTypeList.Clear();
            fuiQuestionSet.Question_1.SetText.text = QuestionLanguageId.GetQuestion((questionList[3] as QuestionConfig).value);
            fuiQuestionSet.Question_2.SetText.text = QuestionLanguageId.GetQuestion((questionList[4] as QuestionConfig).value);
            fuiQuestionSet.Question_3.SetText.text = QuestionLanguageId.GetQuestion((questionList[5] as QuestionConfig).value);

            fuiQuestionSet.Answer_1.setText.text = "";
            fuiQuestionSet.Answer_2.setText.text = "";
            fuiQuestionSet.Answer_3.setText.text = "";

            CurrentSelectTypeList.Add((int) (questionList[3] as QuestionConfig).Id);
            CurrentSelectTypeList.Add((int) (questionList[4] as QuestionConfig).Id);
            CurrentSelectTypeList.Add((int) (questionList[5] as QuestionConfig).Id);
            //将已选中的问题从列表中删除
            questionList.RemoveAt(5);
            // Indexes are removed from highest to lowest (5, then 4, then 3), so no removal shifts
            // a later target. With ten configs, seven remain in the list.
            questionList.RemoveAt(4);
            questionList.RemoveAt(3);

            //刷新列表项目数量
            fuiQuestionSet.Question_List.numItems = questionList.Count;
        }

        //设置挑战问题信息
        public void SetQuestionInfo(QuestionConfig config)
        {
            // The list is rebuilt from all configs and the clicked slot gets the new Id. Then each
            // of the three chosen Ids removes its first match, so with ten configs seven remain in
            // the list.
            questionList = new List<IConfig>(QuestionHelper.GetAllQuestionConfig());
            SetSelectViewState(EQuestionSelectState.hide);
            // This relies on CurrentSelectTypeList already holding three entries from SetData,
            // since the slot index is written in place.
            CurrentSelectTypeList[CurrentClickQuestionIndex] = (int) config.Id;
            if (CurrentClickQuestionIndex == 0)
            {
                fuiQuestionSet.Question_1.SetText.text = QuestionLanguageId.GetQuestion(config.value);
            }

            if (CurrentClickQuestionIndex == 1)
            {
                fuiQuestionSet.Question_2.SetText.text = QuestionLanguageId.GetQuestion(config.value);
            }

            if (CurrentClickQuestionIndex == 2)
            {
                fuiQuestionSet.Question_3.SetText.text = QuestionLanguageId.GetQuestion(config.value);
            }

            for (int i = 0; i < CurrentSelectTypeList.Count; i++)
            {
                for (int j = 0; j < questionList.Count; j++)
                {
                    if ((questionList[j] as QuestionConfig).Id == CurrentSelectTypeList[i])
                    {
                        questionList.RemoveAt(j);
                        break;
                    }
                }
            }

            fuiQuestionSet.Question_List.numItems = questionList.Count;
        }
        public void SetSuccessCallBack(AccountVerinfyInfo info)
        {
            // Page 1 shows the saved questions and answers through the showText fields, using the
            // Ids from the sent info rather than the window's own selection.
            fuiQuestionSet.state.selectedIndex = 1;
            fuiQuestionSet.Question_1.showText.text =
                QuestionLanguageId.GetQuestion(QuestionHelper.GetQuestionConfig(info.Type_1).value);
            fuiQuestionSet.Question_2.showText.text =
                QuestionLanguageId.GetQuestion(QuestionHelper.GetQuestionConfig(info.Type_2).value);
            fuiQuestionSet.Question_3.showText.text =
                QuestionLanguageId.GetQuestion(QuestionHelper.GetQuestionConfig(info.Type_3).value);
            fuiQuestionSet.Answer_1.showText.text = info.Info_1;
            fuiQuestionSet.Answer_2.showText.text = info.Info_2;
            fuiQuestionSet.Answer_3.showText.text = info.Info_3;
        }
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            // After the window is disposed, the shared pool of question items that the list
            // rendered is disposed as well.
            base.Dispose();
            ItemPoolComponent<FUIItem_QuestionComponent>.DisposePool();
        }

        public override void OnOneButtonClick()
        {
        }

        public override void SetBaseWindow()
        {
            SetBaseWindow(fuiQuestionSet.BaseWindow);
        }
    }

    /// <summary>
    /// Forwards Awake of the question verification window to that component's own Awake method.
    /// </summary>
    [ObjectSystem]
    public class FUIQuestionVerifyComponentAwakeSystem : AwakeSystem<FUIQuestionVerifyComponent>
    {
        public override void Awake(FUIQuestionVerifyComponent self)
        {
            self.Awake();
        }
    }
}
