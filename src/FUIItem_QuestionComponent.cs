/*
 * One row in a security-question list. It shows a question's text on an alternating background
 * and, when the row changes, passes its QuestionConfig to the scene's FUIQuestionSetComponent.
 * Rows come from GetFromPool, and each needs SetData before a click, since OnClickItem sends the
 * stored config.
 */
using System;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_QuestionComponentAwakeSystem : AwakeSystem<FUIItem_QuestionComponent>
	{
		public override void Awake(FUIItem_QuestionComponent self)
		{
			self.Awake();
		}
	}

	/// <summary>
	/// 密保问题item.
	/// </summary>
	public class FUIItem_QuestionComponent : ItemPoolComponent<FUIItem_QuestionComponent>
	{
		private FUIItem_Question item;
		//当前item的配置
		private QuestionConfig localConfig;
		public void Awake()
		{
			this.item = GetParent<FUIItem_Question>();
			this.item.self.onChanged.Add(this.OnClickItem);
		}

		public void SetData(int index,QuestionConfig config)
		{
			// The row's name is set to the config Id as text, so the row can be identified by
			// question id.
			this.item.Name = config.Id.ToString();
			// An odd index gives state 0 and an even index gives state 1, for example 3 gives 0
			// and 4 gives 1, which stripes the rows.
			this.item.showRedBg.selectedIndex = Convert.ToBoolean(index % 2) ? 0 : 1;
			this.localConfig = config;
			this.item.content.text = QuestionLanguageId.GetQuestion(config.value);
		}
		
		/// <summary>
		/// 获取Item从对象池.
		/// </summary>
		public static FUIItem_QuestionComponent GetFromPool(GObject gObject, Component parent)
		{
			FUIItem_Question item = FUIItem_Question.GetFromPool(gObject);
			item.Parent = parent;
			// The parent is set on the pooled view before it is wrapped, so the component is
			// created under the given parent.
			return GetFromPool(item);
		}
		
		public void OnClickItem()
		{
			// This sends localConfig as set by the last SetData call.
			Game.Scene.GetComponent<FUIQuestionSetComponent>().SetQuestionInfo(this.localConfig);
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
            
			base.Dispose();
		}
	}
}
