/*
 * Binds the "Item_Private_RightChat" object from the "Chat" package to a component holding its
 * controller, icon button, time text and rich chat text. The awake system passes the GObject given
 * at creation to Awake. Awake stores the object, records the component against it in GObjectHelper
 * and resolves the children by name. Any of the creation paths, or GetFromPool, ends in that same
 * Awake. Dispose reverses the record and releases the references.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// Passes the GObject given to ComponentFactory.Create on to the component's own Awake, where
    /// all the binding happens.
    /// </summary>
    [ObjectSystem]
    public class FUIItem_Private_RightChatAwakeSystem : AwakeSystem<FUIItem_Private_RightChat,GObject> {
        public override void Awake( FUIItem_Private_RightChat self, GObject go ) {
            self.Awake( go );
        }
    }

    public sealed class FUIItem_Private_RightChat : FUI
    {
        public const string UIPackageName = "Chat";
        public const string UIResName = "Item_Private_RightChat";

        public GComponent self;
        public Controller playerTypeControl;
        public FUIBtn_Icon Btn_Icon;
        public GTextField time;
        public GRichTextField ChatText;
        private static GObject CreateGObject() {
            return UIPackage.CreateObject( UIPackageName, UIResName );
        }

        /// <summary>
        /// Asynchronous creation: the callback fires only when the package has built the object.
        /// </summary>
        private static void CreateGObjectAsync( UIPackage.CreateObjectCallback result ) {
            UIPackage.CreateObjectAsync( UIPackageName, UIResName, result );
        }

        /// <summary>
        /// 通过代码创建
        /// </summary>
        public static FUIItem_Private_RightChat CreateInstance() {
            return ComponentFactory.Create<FUIItem_Private_RightChat, GObject>( CreateGObject(), false );
        }

        /// <summary>
        /// 异步方式创建
        /// </summary>
        public static ETTask<FUIItem_Private_RightChat> CreateInstanceAsync( Entity domain ) {
            // The completion source bridges the package callback into an awaitable task. The
            // domain argument plays no part in creation.
            var tcs = new ETTaskCompletionSource<FUIItem_Private_RightChat>();
            CreateGObjectAsync( ( go ) => {
                tcs.SetResult( ComponentFactory.Create<FUIItem_Private_RightChat, GObject>( go, false ) );
            } );
            return tcs.Task;
        }

        public static FUIItem_Private_RightChat Create(GObject go) {
            return ComponentFactory.Create<FUIItem_Private_RightChat, GObject>( go, false );
        }

        /// <summary>
        /// 从对象池获取
        /// </summary>
        public static FUIItem_Private_RightChat GetFromPool( GObject go ) {
            // Looks up the component recorded for this object. If there is none, one is created,
            // and its Awake records it for the next lookup.
            var component = GObjectHelper.Get<FUIItem_Private_RightChat>( go );
            component ??= Create( go );

            // Marks the component as coming from the FairyGUI pool, even when it was freshly
            // created on the line above.
            component.isFromFGUIPool = true;
            return component;
        }

        /// <summary>
        /// Awake 的时候调用
        /// </summary>
        public void Awake(GObject go ) {
            // A null object skips all binding, leaving every field null.
            if( go == null )
                return;
                
            this.GObject = go;

            if( string.IsNullOrWhiteSpace( this.Name ) )
                this.Name = this.Id.ToString();

            self = (GComponent)go;
            // Recording the component against its object is what lets GetFromPool find it again
            // later.
            GObjectHelper.Add( self, this );
            GComponent com = go.asCom;
            if (com != null) {
                GObject tmpObj;
                playerTypeControl = com.GetController( "playerTypeControl" );
                tmpObj = com.GetChild( "Btn_Icon" );
                // Wrapped in its own component, which must be disposed along with this one.
                Btn_Icon = FUIBtn_Icon.Create( tmpObj ) ;
                tmpObj = com.GetChild( "time" );
                time = (GTextField)tmpObj;
                tmpObj = com.GetChild( "ChatText" );
                // A child of a different type in the package makes this cast throw.
                ChatText = (GRichTextField)tmpObj;
            }

        }

        public override void Dispose() {
            if( this.IsDisposed )
                return;

            // Base disposal runs first. The GObjectHelper record is then removed while self still
            // refers to the object.
            base.Dispose();
            GObjectHelper.Remove( self);
            self = null;

            playerTypeControl = null;
            // The nested wrapper is disposed explicitly because it was created in Awake; the plain
            // FairyGUI fields below are only dereferenced.
            Btn_Icon.Dispose();
            Btn_Icon = null;
            time = null;
            ChatText = null;
        }
    }
}
