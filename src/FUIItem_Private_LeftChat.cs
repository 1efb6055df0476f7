/*
 * Wraps the "Item_Private_LeftChat" object from the FairyGUI "Chat" package in a component and
 * exposes its controller, icon button and two text fields. Every creation path hands a GObject to
 * ComponentFactory.Create. Awake binds that object, records the component against it through
 * GObjectHelper and looks up the children by name. GetFromPool reuses a component already recorded
 * for an object. Dispose removes that record and drops the child references.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;

namespace ETHotfix
{
    public sealed class FUIItem_Private_LeftChat : FUI
    {
        public const string UIPackageName = "Chat";
        public const string UIResName = "Item_Private_LeftChat";

        public GComponent self;
        public Controller playerTypeControl;
        public FUIBtn_Icon Btn_Icon;
        public GTextField time;
        public GRichTextField ChatText;
        private static GObject CreateGObject() {
            return UIPackage.CreateObject( UIPackageName, UIResName );
        }

        /// <summary>
        /// Returns at once; the package calls the callback later, once the object has been created.
        /// </summary>
        private static void CreateGObjectAsync( UIPackage.CreateObjectCallback result ) {
            UIPackage.CreateObjectAsync( UIPackageName, UIResName, result );
        }

        /// <summary>
        /// 通过代码创建
        /// </summary>
        public static FUIItem_Private_LeftChat CreateInstance() {
            return ComponentFactory.Create<FUIItem_Private_LeftChat, GObject>( CreateGObject(), false );
        }

        /// <summary>
        /// 异步方式创建
        /// </summary>
        public static ETTask<FUIItem_Private_LeftChat> CreateInstanceAsync( Entity domain ) {
            var tcs = new ETTaskCompletionSource<FUIItem_Private_LeftChat>();
            // The task stays pending until this callback runs, so an awaiting caller resumes only
            // after both the object and its component exist.
            CreateGObjectAsync( ( go ) => {
                tcs.SetResult( ComponentFactory.Create<FUIItem_Private_LeftChat, GObject>( go, false ) );
            } );
            return tcs.Task;
        }

        public static FUIItem_Private_LeftChat Create(GObject go) {
            return ComponentFactory.Create<FUIItem_Private_LeftChat, GObject>( go, false );
        }

        /// <summary>
        /// 从对象池获取
        /// </summary>
        public static FUIItem_Private_LeftChat GetFromPool( GObject go ) {
            // A GObject that has been through Awake is recorded by GObjectHelper.Add, so a reused
            // object gets its earlier component back rather than a second one.
            var component = GObjectHelper.Get<FUIItem_Private_LeftChat>( go );
            component ??= Create( go );

            component.isFromFGUIPool = true;
            return component;
        }

        /// <summary>
        /// Awake 的时候调用
        /// </summary>
        public void Awake(GObject go ) {
            if( go == null )
                return;
                
            this.GObject = go;

            // Only a blank name is replaced. For example, Id 1001 gives the name "1001", and a
            // name that is already set is kept.
            if( string.IsNullOrWhiteSpace( this.Name ) )
                this.Name = this.Id.ToString();

            // The explicit cast throws if the object is not a GComponent. It must come before Add,
            // because self is the key the record is stored under.
            self = (GComponent)go;
            GObjectHelper.Add( self, this );
            GComponent com = go.asCom;
            if (com != null) {
                GObject tmpObj;
                playerTypeControl = com.GetController( "playerTypeControl" );
                tmpObj = com.GetChild( "Btn_Icon" );
                // The icon child gets its own wrapper component, which this class disposes in
                // Dispose.
                Btn_Icon = FUIBtn_Icon.Create( tmpObj ) ;
                tmpObj = com.GetChild( "time" );
                // Child names must match the names in the package. A missing child leaves the
                // field null, and a child of another type makes the cast throw.
                time = (GTextField)tmpObj;
                tmpObj = com.GetChild( "ChatText" );
                ChatText = (GRichTextField)tmpObj;
            }

        }

        public override void Dispose() {
            // Repeated Dispose calls stop here, so the cleanup runs only once.
            if( this.IsDisposed )
                return;

            base.Dispose();
            // Must run before self is cleared on the next line, since self is the key that was
            // recorded in Awake.
            GObjectHelper.Remove( self);
            self = null;

            playerTypeControl = null;
            Btn_Icon.Dispose();
            Btn_Icon = null;
            time = null;
            ChatText = null;
        }
    }
}
