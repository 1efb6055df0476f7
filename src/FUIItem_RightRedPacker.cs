/*
 * Models the "Item_RightRedPacker" object from the "Chat" package as a component holding two
 * nested button wrappers and a name text. The awake system sends the GObject given at creation to
 * Awake. Awake records the component in GObjectHelper and builds both wrappers from named
 * children. GetFromPool reuses an already recorded component for the same object. Dispose tears
 * down both wrappers and clears the record.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_RightRedPackerAwakeSystem : AwakeSystem<FUIItem_RightRedPacker,GObject> {
        /// <summary>
        /// Forwards the GObject that came with creation to Awake.
        /// </summary>
        public override void Awake( FUIItem_RightRedPacker self, GObject go ) {
            self.Awake( go );
        }
    }

    public sealed class FUIItem_RightRedPacker : FUI
    {
        public const string UIPackageName = "Chat";
        public const string UIResName = "Item_RightRedPacker";

        public GComponent self;
        public FUIBtn_Icon Btn_Icon;
        public GTextField name;
        /// <summary>
        /// A nested wrapper built in Awake from the child with the same name. Dispose disposes it.
        /// </summary>
        public FUIBtn_ListRightRedPacker Btn_ListRightRedPacker;
        private static GObject CreateGObject() {
            return UIPackage.CreateObject( UIPackageName, UIResName );
        }

        private static void CreateGObjectAsync( UIPackage.CreateObjectCallback result ) {
            UIPackage.CreateObjectAsync( UIPackageName, UIResName, result );
        }

        /// <summary>
        /// 通过代码创建
        /// </summary>
        public static FUIItem_RightRedPacker CreateInstance() {
            return ComponentFactory.Create<FUIItem_RightRedPacker, GObject>( CreateGObject(), false );
        }

        /// <summary>
        /// 异步方式创建
        /// </summary>
        public static ETTask<FUIItem_RightRedPacker> CreateInstanceAsync( Entity domain ) {
            var tcs = new ETTaskCompletionSource<FUIItem_RightRedPacker>();
            // The task resolves from inside the package callback, after the component has been
            // created around the finished object.
            CreateGObjectAsync( ( go ) => {
                tcs.SetResult( ComponentFactory.Create<FUIItem_RightRedPacker, GObject>( go, false ) );
            } );
            return tcs.Task;
        }

        public static FUIItem_RightRedPacker Create(GObject go) {
            return ComponentFactory.Create<FUIItem_RightRedPacker, GObject>( go, false );
        }

        /// <summary>
        /// 从对象池获取
        /// </summary>
        public static FUIItem_RightRedPacker GetFromPool( GObject go ) {
            // Returns the component recorded for this object by an earlier Awake, or creates one
            // when none is recorded.
            var component = GObjectHelper.Get<FUIItem_RightRedPacker>( go );
            component ??= Create( go );

            component.isFromFGUIPool = true;
            return component;
        }

        /// <summary>
        /// Awake 的时候调用
        /// </summary>
        public void Awake(GObject go ) {
            // No object means no binding: self, the wrappers and the text stay null.
            if( go == null )
                return;
                
            this.GObject = go;

            if( string.IsNullOrWhiteSpace( this.Name ) )
                this.Name = this.Id.ToString();

            self = (GComponent)go;
            // Must follow the cast so the record is keyed by the component that Dispose later
            // removes.
            GObjectHelper.Add( self, this );
            GComponent com = go.asCom;
            if (com != null) {
                GObject tmpObj;
                tmpObj = com.GetChild( "Btn_Icon" );
                Btn_Icon = FUIBtn_Icon.Create( tmpObj ) ;
                tmpObj = com.GetChild( "name" );
                name = (GTextField)tmpObj;
                tmpObj = com.GetChild( "Btn_ListRightRedPacker" );
                // Each wrapper is created through its type's Create, so both gain their own
                // GObjectHelper record the same way this component does.
                Btn_ListRightRedPacker = FUIBtn_ListRightRedPacker.Create( tmpObj ) ;
            }

        }

        public override void Dispose() {
            if( this.IsDisposed )
                return;

            base.Dispose();
            // Removing the record before clearing self keeps the key available for the removal.
            GObjectHelper.Remove( self);
            self = null;

            Btn_Icon.Dispose();
            Btn_Icon = null;
            name = null;
            // Both nested wrappers are disposed here, matching the two Create calls in Awake.
            Btn_ListRightRedPacker.Dispose();
            Btn_ListRightRedPacker = null;
        }
    }
}
