/*
 * Turns the "Item_RightChat" object from the "Chat" package into a component with a controller, an
 * icon button wrapper, a name text and rich chat text. Creation always runs through
 * ComponentFactory.Create with the GObject, and the awake system forwards that object to Awake.
 * Awake stores it, registers the pairing in GObjectHelper for pooled reuse and fetches the
 * children by their package names. Dispose drops that registration and disposes the nested icon
 * wrapper.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_RightChatAwakeSystem : AwakeSystem<FUIItem_RightChat,GObject> {
        /// <summary>
        /// Hands the creation argument to Awake, which binds the object and its children.
        /// </summary>
        public override void Awake( FUIItem_RightChat self, GObject go ) {
            self.Awake( go );
        }
    }

    public sealed class FUIItem_RightChat : FUI
    {
        public const string UIPackageName = "Chat";
        public const string UIResName = "Item_RightChat";

        public GComponent self;
        public Controller playerTypeControl;
        public FUIBtn_Icon Btn_Icon;
        /// <summary>
        /// Bound to the child called "name". It is separate from the component's Name property,
        /// which Awake fills from the Id.
        /// </summary>
        public GTextField name;
        public GRichTextField ChatText;
        private static GObject CreateGObject() {
            return UIPackage.CreateObject( UIPackageName, UIResName );
        }

        private static void CreateGObjectAsync( UIPackage.CreateObjectCallback result ) {
            UIPackage.CreateObjectAsync( UIPackageName, UIResName, result );
        }

        /// <summary>
        /// 通过代码创建
        /// </summary>
        public static FUIItem_RightChat CreateInstance() {
            return ComponentFactory.Create<FUIItem_RightChat, GObject>( CreateGObject(), false );
        }

        /// <summary>
        /// 异步方式创建
        /// </summary>
        public static ETTask<FUIItem_RightChat> CreateInstanceAsync( Entity domain ) {
            var tcs = new ETTaskCompletionSource<FUIItem_RightChat>();
            // Awaiting code resumes only when FairyGUI reports the object built and the component
            // has been made around it.
            CreateGObjectAsync( ( go ) => {
                tcs.SetResult( ComponentFactory.Create<FUIItem_RightChat, GObject>( go, false ) );
            } );
            return tcs.Task;
        }

        public static FUIItem_RightChat Create(GObject go) {
            return ComponentFactory.Create<FUIItem_RightChat, GObject>( go, false );
        }

        /// <summary>
        /// 从对象池获取
        /// </summary>
        public static FUIItem_RightChat GetFromPool( GObject go ) {
            // Reuse path: an object already bound in Awake returns its existing component, so
            // pooled list items never get a second wrapper.
            var component = GObjectHelper.Get<FUIItem_RightChat>( go );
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

            // A blank Name falls back to the Id as text, so Id 42 becomes "42".
            if( string.IsNullOrWhiteSpace( this.Name ) )
                this.Name = this.Id.ToString();

            self = (GComponent)go;
            // Registers self so GetFromPool can map this object back to this component.
            GObjectHelper.Add( self, this );
            GComponent com = go.asCom;
            if (com != null) {
                GObject tmpObj;
                playerTypeControl = com.GetController( "playerTypeControl" );
                tmpObj = com.GetChild( "Btn_Icon" );
                // The icon child is wrapped by FUIBtn_Icon.Create and owned by this component
                // until Dispose.
                Btn_Icon = FUIBtn_Icon.Create( tmpObj ) ;
                tmpObj = com.GetChild( "name" );
                name = (GTextField)tmpObj;
                tmpObj = com.GetChild( "ChatText" );
                ChatText = (GRichTextField)tmpObj;
            }

        }

        public override void Dispose() {
            if( this.IsDisposed )
                return;

            // Once IsDisposed is true, later calls return early. Cleanup order then matters: the
            // base disposal first, then the lookup removal using self, then the field resets.
            base.Dispose();
            GObjectHelper.Remove( self);
            self = null;

            playerTypeControl = null;
            // Only the nested wrapper needs disposing; the controller and text fields are just
            // references into the same object tree.
            Btn_Icon.Dispose();
            Btn_Icon = null;
            name = null;
            ChatText = null;
        }
    }
}
