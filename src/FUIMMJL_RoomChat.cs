/*
 * Wraps the room chat overlay: eight speech bubble slots, pos0 through pos7, each a nested
 * FUIItem_BubbleChat wrapper, plus the changPos and clockPos transitions. An ET awake system
 * forwards the creation GObject to Awake. Awake registers the wrapper with GObjectHelper and
 * creates one nested wrapper per slot from the child with the matching name. Dispose unregisters
 * the overlay, disposes all eight slot wrappers and clears the transitions, so the overlay owns
 * its slots' lifetimes.
 */
using FairyGUI;
using UnityEngine.Playables;
using ETModel;
using System.Threading.Tasks;

namespace ETHotfix
{
	/// <summary>
	/// Found by ET through ObjectSystem, this forwards the creation argument into Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIMMJL_RoomChatAwakeSystem : AwakeSystem<FUIMMJL_RoomChat, GObject> {
		public override void Awake(FUIMMJL_RoomChat self, GObject go) { 
			self.Awake(go);
		 }
	} 
	public sealed class FUIMMJL_RoomChat : FUI
	{
		public const string UIPackageName = "mmjl@MmjlGame";
		/// <summary>
		/// Together with UIPackageName, this selects the template both creation paths instantiate.
		/// </summary>
		public const string UIResName = "MMJL_RoomChat";
		public GComponent self;
		public FUIItem_BubbleChat pos0;
		public FUIItem_BubbleChat pos1;
		public FUIItem_BubbleChat pos2;
		public FUIItem_BubbleChat pos3;
		public FUIItem_BubbleChat pos4;
		public FUIItem_BubbleChat pos5;
		public FUIItem_BubbleChat pos6;
		public FUIItem_BubbleChat pos7;
		public Transition changPos;
		public Transition clockPos;
	
	private static GObject CreateGObject()
	{
			return UIPackage.CreateObject(UIPackageName, UIResName);
	}
	
	private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
	{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
	}

		public static FUIMMJL_RoomChat CreateInstance()
		{
			return ComponentFactory.Create<FUIMMJL_RoomChat, GObject>(CreateGObject());
		}

		/// <summary>
		/// The domain parameter is not consulted. The task resolves once FairyGUI reports the
		/// created object.
		/// </summary>
		public static ETTask<FUIMMJL_RoomChat> CreateInstanceAsync(Entity domain)
		 {
		      ETTaskCompletionSource<FUIMMJL_RoomChat> tcs = new ETTaskCompletionSource<FUIMMJL_RoomChat>();
		      CreateGObjectAsync((go) => 
		      {
		         	tcs.SetResult(ComponentFactory.Create<FUIMMJL_RoomChat, GObject>(go));    
		      });
		      return tcs.Task;
		 }

		public static FUIMMJL_RoomChat Create(GObject go)
		{
			return ComponentFactory.Create<FUIMMJL_RoomChat, GObject>(go);
		}
		
		/// <summary>
		/// Returns the wrapper already registered for go, or a fresh one, marked isFromFGUIPool.
		/// </summary>
		public static FUIMMJL_RoomChat GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIMMJL_RoomChat>(go);
			if (ui == null)
			{
				ui = FUIMMJL_RoomChat.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}	

		public void Awake(GObject go)
		{
			// Returns without binding when go is null.
			if (go == null)
			{
				return;
			}
			GObject=go;
			// Falls back to the Id when Name is blank.
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
			// The cast throws if go is not a GComponent.
			self = (GComponent)go;
			// Registration here is what GetFromPool later queries and Dispose removes.
			GObjectHelper.Add(self,this);
			var goCom = go.asCom;
			// The eight slots and two transitions are resolved only for component objects.
			// Otherwise they all stay null.
			if (goCom != null)
			{
				// Each slot wrapper is built from its own named child, so each is bound and
				// registered independently of the overlay.
				this.pos0 = FUIItem_BubbleChat.Create(goCom.GetChild("pos0"));
				this.pos1 = FUIItem_BubbleChat.Create(goCom.GetChild("pos1"));
				this.pos2 = FUIItem_BubbleChat.Create(goCom.GetChild("pos2"));
				this.pos3 = FUIItem_BubbleChat.Create(goCom.GetChild("pos3"));
				this.pos4 = FUIItem_BubbleChat.Create(goCom.GetChild("pos4"));
				this.pos5 = FUIItem_BubbleChat.Create(goCom.GetChild("pos5"));
				this.pos6 = FUIItem_BubbleChat.Create(goCom.GetChild("pos6"));
				this.pos7 = FUIItem_BubbleChat.Create(goCom.GetChild("pos7"));
				// Transitions come from their own lookup, separate from the child lookups above.
				changPos=goCom.GetTransition("changPos");
				clockPos=goCom.GetTransition("clockPos");
			}
		}
		
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}		
			// The overlay is torn down before its slot wrappers.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			// Each of the eight slot wrappers created in Awake is disposed, then its reference is
			// cleared.
			this.pos0.Dispose();
			this.pos0 = null;
			this.pos1.Dispose();
			this.pos1 = null;
			this.pos2.Dispose();
			this.pos2 = null;
			this.pos3.Dispose();
			this.pos3 = null;
			this.pos4.Dispose();
			this.pos4 = null;
			this.pos5.Dispose();
			this.pos5 = null;
			this.pos6.Dispose();
			this.pos6 = null;
			this.pos7.Dispose();
			this.pos7 = null;
			// The transitions are not disposed, only dereferenced.
			changPos=null;
			clockPos=null;
		}
		
	}
}
