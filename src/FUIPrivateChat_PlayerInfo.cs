/*
 * Binds the "PrivateChat_PlayerInfo" object from the "Chat" package to a component exposing a name
 * text and three buttons. The awake system forwards the creation GObject to Awake. Awake records
 * the component in GObjectHelper and casts each named child to its FairyGUI type. This component
 * wraps no nested children, so Dispose only removes the record and nulls the fields.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPrivateChat_PlayerInfoAwakeSystem : AwakeSystem<FUIPrivateChat_PlayerInfo,GObject> {
        /// <summary>
        /// Sends the GObject received at creation to Awake.
        /// </summary>
        public override void Awake( FUIPrivateChat_PlayerInfo self, GObject go ) {
            self.Awake( go );
        }
    }

    public sealed class FUIPrivateChat_PlayerInfo : FUI
    {
        public const string UIPackageName = "Chat";
        public const string UIResName = "PrivateChat_PlayerInfo";

        public GComponent self;
        /// <summary>
        /// Text bound to the child named "name". It is a separate member from the component's Name
        /// property.
        /// </summary>
        public GTextField name;
        /// <summary>
        /// Plain FairyGUI buttons, not wrapper components, so they need no disposal of their own.
        /// </summary>
        public GButton Btn_GiveGift;
        public GButton Btn_DeleteChat;
        public GButton Btn_Add;
        private static GObject CreateGObject() {
            return UIPackage.CreateObject( UIPackageName, UIResName );
        }

        private static void CreateGObjectAsync( UIPackage.CreateObjectCallback result ) {
            UIPackage.CreateObjectAsync( UIPackageName, UIResName, result );
        }

        /// <summary>
        /// 通过代码创建
        /// </summary>
        public static FUIPrivateChat_PlayerInfo CreateInstance() {
            return ComponentFactory.Create<FUIPrivateChat_PlayerInfo, GObject>( CreateGObject(), false );
        }

        /// <summary>
        /// 异步方式创建
        /// </summary>
        public static ETTask<FUIPrivateChat_PlayerInfo> CreateInstanceAsync( Entity domain ) {
            var tcs = new ETTaskCompletionSource<FUIPrivateChat_PlayerInfo>();
            // The component is created inside the callback, after the object exists, and only then
            // does the task complete.
            CreateGObjectAsync( ( go ) => {
                tcs.SetResult( ComponentFactory.Create<FUIPrivateChat_PlayerInfo, GObject>( go, false ) );
            } );
            return tcs.Task;
        }

        public static FUIPrivateChat_PlayerInfo Create(GObject go) {
            return ComponentFactory.Create<FUIPrivateChat_PlayerInfo, GObject>( go, false );
        }

        /// <summary>
        /// 从对象池获取
        /// </summary>
        public static FUIPrivateChat_PlayerInfo GetFromPool( GObject go ) {
            // Reuses the component bound to this object when there is one, avoiding a second
            // wrapper for the same object.
            var component = GObjectHelper.Get<FUIPrivateChat_PlayerInfo>( go );
            component ??= Create( go );

            component.isFromFGUIPool = true;
            return component;
        }

        /// <summary>
        /// Awake 的时候调用
        /// </summary>
        public void Awake(GObject go ) {
            // Returning here leaves self and all four fields null.
            if( go == null )
                return;
                
            this.GObject = go;

            if( string.IsNullOrWhiteSpace( this.Name ) )
                this.Name = this.Id.ToString();

            self = (GComponent)go;
            // Records the pairing that GetFromPool reads back.
            GObjectHelper.Add( self, this );
            GComponent com = go.asCom;
            if (com != null) {
                GObject tmpObj;
                tmpObj = com.GetChild( "name" );
                name = (GTextField)tmpObj;
                tmpObj = com.GetChild( "Btn_GiveGift" );
                // Each cast requires the named child to be a button. A missing child gives null,
                // and a child of another type throws.
                Btn_GiveGift = (GButton)tmpObj;
                tmpObj = com.GetChild( "Btn_DeleteChat" );
                Btn_DeleteChat = (GButton)tmpObj;
                tmpObj = com.GetChild( "Btn_Add" );
                Btn_Add = (GButton)tmpObj;
            }

        }

        public override void Dispose() {
            if( this.IsDisposed )
                return;

            // Once disposed, further calls exit at the IsDisposed check. Here the base disposal
            // runs, then the record removal, which still needs self.
            base.Dispose();
            GObjectHelper.Remove( self);
            self = null;

            // Only references are cleared here: every field is a plain FairyGUI object with no
            // wrapper of its own.
            name = null;
            Btn_GiveGift = null;
            Btn_DeleteChat = null;
            Btn_Add = null;
        }
    }
}
