/*
 * Wraps the Report component from the PersonalDetails package. It holds two nested wrappers,
 * BaseWindow and Btn_Icon, plus two text fields, a question list and a text input. Construction
 * runs from a factory method through ComponentFactory.Create and the AwakeSystem into Awake, which
 * registers the wrapper and fills each member from the child of the same name. Dispose releases
 * the nested wrappers and clears every other reference.
 */
using ETModel;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using System.Collections.Generic;


namespace ETHotfix
{
	[ObjectSystem]
	public class FUIReportAwakeSystem : AwakeSystem<FUIReport, GObject>
	{
		public override void Awake(FUIReport self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIReport: FUI
	{
		public const string UIPackageName = "PersonalDetails";
	    public const string UIResName = "Report";
	    
	    public FairyGUI.GComponent self;
		public FUIWindow_OneButton BaseWindow;
		public FUIBtn_Icon Btn_Icon;
		public FairyGUI.GTextField PlayerName;
		public FairyGUI.GTextField PlayerID;
		public FairyGUI.GList QuestionsList;
		public FairyGUI.GTextInput ProblemDescription;
			
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIReport CreateInstance()
		{
			return ComponentFactory.Create<FUIReport, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIReport> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIReport> tcs = new ETTaskCompletionSource<FUIReport>();

			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIReport, GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIReport Create(GObject go)
		{
			return ComponentFactory.Create<FUIReport, GObject>(go, false);
		}
		
		public static FUIReport GetFromPool(FairyGUI.GObject go)
		{
		    FUIReport fui =  GObjectHelper.Get<FUIReport>(go);
			if (fui == null)
			{
				fui = FUIReport.Create(go);
			}

			// Whether it was found or newly made, the wrapper is flagged as coming from the
			// FairyGUI pool before it is returned.
			fui.isFromFGUIPool = true;
			return fui;
		}
		
		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}

			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

		    self = (FairyGUI.GComponent) go;
		    GObjectHelper.Add(self, this);

		    var com = go.asCom;
			if (com != null)
			{
					// BaseWindow and Btn_Icon are full wrappers of their own, each created and
					// awakened through its type's Create with the child object.
					this.BaseWindow = FUIWindow_OneButton.Create((com.GetChild("BaseWindow")));
					Btn_Icon = FUIBtn_Icon.Create((com.GetChild("Btn_Icon")));
					PlayerName = (FairyGUI.GTextField)com.GetChild("PlayerName");
					PlayerID = (FairyGUI.GTextField)com.GetChild("PlayerID");
					QuestionsList = (FairyGUI.GList)com.GetChild("QuestionsList");
					// ProblemDescription must be a GTextInput child; a child of any other type
					// makes this cast throw.
					ProblemDescription = (FairyGUI.GTextInput)com.GetChild("ProblemDescription");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			GObjectHelper.Remove(self);
		    self = null;

				// The two nested wrappers belong to this one, so they are disposed before their
				// fields are cleared. The FairyGUI fields are simply set to null.
				this.BaseWindow.Dispose();
				this.BaseWindow = null;
			Btn_Icon.Dispose();
			Btn_Icon = null;
			PlayerName = null;
			PlayerID = null;
			QuestionsList = null;
			ProblemDescription = null;
			
		}
	}
}
