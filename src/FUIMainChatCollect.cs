/*
 * Represents the "MainChatCollect" object from the "Chat" package: three controllers plus a nested
 * ChatCollect wrapper. Creation passes the GObject through ComponentFactory.Create to the awake
 * system and on to Awake. Awake records the component in GObjectHelper for pooled lookup and
 * resolves the controllers and child by name. Dispose removes the record, disposes the nested
 * wrapper and clears the controller references.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIMainChatCollectAwakeSystem : AwakeSystem<FUIMainChatCollect,GObject> {
        /// <summary>
        /// Passes the creation GObject to Awake.
        /// </summary>
        public override void Awake( FUIMainChatCollect self, GObject go ) {
            self.Awake( go );
        }
    }

    public sealed class FUIMainChatCollect : FUI
    {
        public const string UIPackageName = "Chat";
        public const string UIResName = "MainChatCollect";

        public GComponent self;
        public Controller state;
        /// <summary>
        /// Controllers fetched by name from the component. Each stays null if the package does not
        /// define it.
        /// </summary>
        public Controller RedDotControl;
        public Controller RedPackerTips;
        public FUIChatCollect ChatCollect;
        private static GObject CreateGObject() {
            return UIPackage.CreateObject( UIPackageName, UIResName );
        }

        private static void CreateGObjectAsync( UIPackage.CreateObjectCallback result ) {
            UIPackage.CreateObjectAsync( UIPackageName, UIResName, result );
        }

        /// <summary>
        /// 通过代码创建
        /// </summary>
        public static FUIMainChatCollect CreateInstance() {
            return ComponentFactory.Create<FUIMainChatCollect, GObject>( CreateGObject(), false );
        }

        /// <summary>
        /// 异步方式创建
        /// </summary>
        public static ETTask<FUIMainChatCollect> CreateInstanceAsync( Entity domain ) {
            var tcs = new ETTaskCompletionSource<FUIMainChatCollect>();
            // The completion source finishes only when the package calls back, so the awaited
            // value is always a built component.
            CreateGObjectAsync( ( go ) => {
                tcs.SetResult( ComponentFactory.Create<FUIMainChatCollect, GObject>( go, false ) );
            } );
            return tcs.Task;
        }

        public static FUIMainChatCollect Create(GObject go) {
            return ComponentFactory.Create<FUIMainChatCollect, GObject>( go, false );
        }

        /// <summary>
        /// 从对象池获取
        /// </summary>
        public static FUIMainChatCollect GetFromPool( GObject go ) {
            // An object already bound in Awake gets its recorded component back; otherwise a new
            // one is created and bound.
            var component = GObjectHelper.Get<FUIMainChatCollect>( go );
            component ??= Create( go );

            // The flag is set on both the reused and the newly created component.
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

            // A blank Name defaults to the Id in text form, e.g. Id 7 gives "7".
            if( string.IsNullOrWhiteSpace( this.Name ) )
                this.Name = this.Id.ToString();

            self = (GComponent)go;
            // Lets GetFromPool map the object back to this component later.
            GObjectHelper.Add( self, this );
            GComponent com = go.asCom;
            if (com != null) {
                GObject tmpObj;
                state = com.GetController( "state" );
                RedDotControl = com.GetController( "RedDotControl" );
                RedPackerTips = com.GetController( "RedPackerTips" );
                tmpObj = com.GetChild( "ChatCollect" );
                // The ChatCollect child is wrapped by its own component, owned here until Dispose.
                ChatCollect = FUIChatCollect.Create( tmpObj ) ;
            }

        }

        public override void Dispose() {
            if( this.IsDisposed )
                return;

            // After the base disposal, the record must be removed before self is cleared.
            base.Dispose();
            GObjectHelper.Remove( self);
            self = null;

            state = null;
            RedDotControl = null;
            RedPackerTips = null;
            // The nested wrapper is disposed explicitly; the controllers are only dereferenced.
            ChatCollect.Dispose();
            ChatCollect = null;
        }
    }
}
