/*
 * Wraps the "Item_RoomChat" object from the "Chat" package, which contains a "state" controller
 * and two nested chat items, one left and one right. The awake system passes the created GObject
 * to Awake. Awake registers the component in GObjectHelper and wraps both nested items through
 * their own Create methods. The pool path reuses a registered component. Dispose disposes both
 * nested items together with this one.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_RoomChatAwakeSystem : AwakeSystem<FUIItem_RoomChat,GObject> {
        /// <summary>
        /// Delivers the GObject from creation to Awake.
        /// </summary>
        public override void Awake( FUIItem_RoomChat self, GObject go ) {
            self.Awake( go );
        }
    }

    public sealed class FUIItem_RoomChat : FUI
    {
        public const string UIPackageName = "Chat";
        public const string UIResName = "Item_RoomChat";

        public GComponent self;
        /// <summary>
        /// The "state" controller of the room item. It is null if the package has no controller by
        /// that name.
        /// </summary>
        public Controller state;
        public FUIItem_LeftChat Item_LeftChat;
        public FUIItem_RightChat Item_RightChat;
        private static GObject CreateGObject() {
            return UIPackage.CreateObject( UIPackageName, UIResName );
        }

        private static void CreateGObjectAsync( UIPackage.CreateObjectCallback result ) {
            UIPackage.CreateObjectAsync( UIPackageName, UIResName, result );
        }

        /// <summary>
        /// 通过代码创建
        /// </summary>
        public static FUIItem_RoomChat CreateInstance() {
            return ComponentFactory.Create<FUIItem_RoomChat, GObject>( CreateGObject(), false );
        }

        /// <summary>
        /// 异步方式创建
        /// </summary>
        public static ETTask<FUIItem_RoomChat> CreateInstanceAsync( Entity domain ) {
            var tcs = new ETTaskCompletionSource<FUIItem_RoomChat>();
            // The result is set only inside the callback, so awaiting code sees a finished
            // component.
            CreateGObjectAsync( ( go ) => {
                tcs.SetResult( ComponentFactory.Create<FUIItem_RoomChat, GObject>( go, false ) );
            } );
            return tcs.Task;
        }

        public static FUIItem_RoomChat Create(GObject go) {
            return ComponentFactory.Create<FUIItem_RoomChat, GObject>( go, false );
        }

        /// <summary>
        /// 从对象池获取
        /// </summary>
        public static FUIItem_RoomChat GetFromPool( GObject go ) {
            // Reuse of a previously bound object yields its existing component, keeping one
            // component per object.
            var component = GObjectHelper.Get<FUIItem_RoomChat>( go );
            component ??= Create( go );

            component.isFromFGUIPool = true;
            return component;
        }

        /// <summary>
        /// Awake 的时候调用
        /// </summary>
        public void Awake(GObject go ) {
            // A null object leaves the component unbound, with both nested items null.
            if( go == null )
                return;
                
            this.GObject = go;

            if( string.IsNullOrWhiteSpace( this.Name ) )
                this.Name = this.Id.ToString();

            self = (GComponent)go;
            // Ties this component to its object so GetFromPool can find it again.
            GObjectHelper.Add( self, this );
            GComponent com = go.asCom;
            if (com != null) {
                GObject tmpObj;
                state = com.GetController( "state" );
                tmpObj = com.GetChild( "Item_LeftChat" );
                // Both nested items are wrapped at once, whatever the state controller shows, so
                // each keeps its own component for the item's lifetime.
                Item_LeftChat = FUIItem_LeftChat.Create( tmpObj ) ;
                tmpObj = com.GetChild( "Item_RightChat" );
                Item_RightChat = FUIItem_RightChat.Create( tmpObj ) ;
            }

        }

        public override void Dispose() {
            if( this.IsDisposed )
                return;

            // Base disposal runs first, then the lookup removal while self is still set.
            base.Dispose();
            GObjectHelper.Remove( self);
            self = null;

            state = null;
            // The left and right items are disposed here because Awake created a wrapper for each.
            Item_LeftChat.Dispose();
            Item_LeftChat = null;
            Item_RightChat.Dispose();
            Item_RightChat = null;
        }
    }
}
