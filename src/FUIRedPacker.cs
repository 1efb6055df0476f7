/*
 * Exposes the "RedPacker" object from the "Chat" package as one component. It holds four
 * controllers, three graphs, a list, several text fields and an image, an icon button wrapper, two
 * buttons and two transitions. The awake system hands the creation GObject to Awake. Awake records
 * the component in GObjectHelper and looks up every member by its package name. GetFromPool reuses
 * a recorded component. Dispose disposes the icon wrapper and releases every other reference.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIRedPackerAwakeSystem : AwakeSystem<FUIRedPacker,GObject> {
        /// <summary>
        /// Forwards the creation GObject to Awake, which resolves all the members below.
        /// </summary>
        public override void Awake( FUIRedPacker self, GObject go ) {
            self.Awake( go );
        }
    }

    public sealed class FUIRedPacker : FUI
    {
        public const string UIPackageName = "Chat";
        public const string UIResName = "RedPacker";

        public GComponent self;
        /// <summary>
        /// Four controllers resolved by name in Awake. Any that the package lacks stay null.
        /// </summary>
        public Controller state;
        public Controller SeeControl;
        public Controller WinKing;
        public Controller RobState;
        /// <summary>
        /// Graph children cast from GetChild. A child of another type under these names makes the
        /// cast in Awake throw.
        /// </summary>
        public GGraph block;
        public GGraph block1;
        public GGraph block2;
        public GTextField name;
        public GTextField BlessingWords;
        /// <summary>
        /// The only nested wrapper in this component, so it is the only member Dispose calls
        /// Dispose on.
        /// </summary>
        public FUIBtn_Icon Btn_Icon;
        /// <summary>
        /// A FairyGUI list child. Its items are not wrapped here.
        /// </summary>
        public GList RedPackerList;
        public GTextField moneyText;
        public GTextField moneyProgress;
        public GTextField NumberText;
        public GTextField NumberProgress;
        public GImage moneyBg;
        public GTextField money;
        public GButton Btn_Luck;
        public GButton Btn_OpenRedPacker;
        /// <summary>
        /// Transitions looked up by name with GetTransition rather than GetChild, since they are
        /// not child objects.
        /// </summary>
        public Transition open;
        public Transition t1;
        private static GObject CreateGObject() {
            return UIPackage.CreateObject( UIPackageName, UIResName );
        }

        private static void CreateGObjectAsync( UIPackage.CreateObjectCallback result ) {
            UIPackage.CreateObjectAsync( UIPackageName, UIResName, result );
        }

        /// <summary>
        /// 通过代码创建
        /// </summary>
        public static FUIRedPacker CreateInstance() {
            return ComponentFactory.Create<FUIRedPacker, GObject>( CreateGObject(), false );
        }

        /// <summary>
        /// 异步方式创建
        /// </summary>
        public static ETTask<FUIRedPacker> CreateInstanceAsync( Entity domain ) {
            var tcs = new ETTaskCompletionSource<FUIRedPacker>();
            // The callback creates the component once the object is built, which is when the
            // returned task completes.
            CreateGObjectAsync( ( go ) => {
                tcs.SetResult( ComponentFactory.Create<FUIRedPacker, GObject>( go, false ) );
            } );
            return tcs.Task;
        }

        public static FUIRedPacker Create(GObject go) {
            return ComponentFactory.Create<FUIRedPacker, GObject>( go, false );
        }

        /// <summary>
        /// 从对象池获取
        /// </summary>
        public static FUIRedPacker GetFromPool( GObject go ) {
            // Looks up the component bound to this object in an earlier Awake and creates one only
            // when none is found.
            var component = GObjectHelper.Get<FUIRedPacker>( go );
            component ??= Create( go );

            component.isFromFGUIPool = true;
            return component;
        }

        /// <summary>
        /// Awake 的时候调用
        /// </summary>
        public void Awake(GObject go ) {
            // A null object leaves every member null.
            if( go == null )
                return;
                
            this.GObject = go;

            if( string.IsNullOrWhiteSpace( this.Name ) )
                this.Name = this.Id.ToString();

            self = (GComponent)go;
            // The record added here is what GetFromPool finds and what Dispose removes.
            GObjectHelper.Add( self, this );
            GComponent com = go.asCom;
            if (com != null) {
                GObject tmpObj;
                // Controllers come first, then the children, then the transitions. Each lookup is
                // by name, so the order does not change what is found.
                state = com.GetController( "state" );
                SeeControl = com.GetController( "SeeControl" );
                WinKing = com.GetController( "WinKing" );
                RobState = com.GetController( "RobState" );
                tmpObj = com.GetChild( "block" );
                block = (GGraph)tmpObj;
                tmpObj = com.GetChild( "block1" );
                block1 = (GGraph)tmpObj;
                tmpObj = com.GetChild( "block2" );
                block2 = (GGraph)tmpObj;
                tmpObj = com.GetChild( "name" );
                name = (GTextField)tmpObj;
                tmpObj = com.GetChild( "BlessingWords" );
                BlessingWords = (GTextField)tmpObj;
                tmpObj = com.GetChild( "Btn_Icon" );
                // The icon child becomes its own component through FUIBtn_Icon.Create.
                Btn_Icon = FUIBtn_Icon.Create( tmpObj ) ;
                tmpObj = com.GetChild( "RedPackerList" );
                // The cast requires the "RedPackerList" child to be a list. A missing child leaves
                // the field null.
                RedPackerList = (GList)tmpObj;
                tmpObj = com.GetChild( "moneyText" );
                moneyText = (GTextField)tmpObj;
                tmpObj = com.GetChild( "moneyProgress" );
                moneyProgress = (GTextField)tmpObj;
                tmpObj = com.GetChild( "NumberText" );
                NumberText = (GTextField)tmpObj;
                tmpObj = com.GetChild( "NumberProgress" );
                NumberProgress = (GTextField)tmpObj;
                tmpObj = com.GetChild( "moneyBg" );
                moneyBg = (GImage)tmpObj;
                tmpObj = com.GetChild( "money" );
                money = (GTextField)tmpObj;
                tmpObj = com.GetChild( "Btn_Luck" );
                Btn_Luck = (GButton)tmpObj;
                tmpObj = com.GetChild( "Btn_OpenRedPacker" );
                Btn_OpenRedPacker = (GButton)tmpObj;
                // Plays no transition; it only stores the references for callers to use.
                open = com.GetTransition( "open" );
                t1 = com.GetTransition( "t1" );
            }

        }

        public override void Dispose() {
            if( this.IsDisposed )
                return;

            // Base disposal runs before the GObjectHelper record for self is removed.
            base.Dispose();
            GObjectHelper.Remove( self);
            self = null;

            state = null;
            SeeControl = null;
            WinKing = null;
            RobState = null;
            block = null;
            block1 = null;
            block2 = null;
            name = null;
            BlessingWords = null;
            // The icon wrapper is disposed because Awake created it. All other members are only
            // set to null.
            Btn_Icon.Dispose();
            Btn_Icon = null;
            RedPackerList = null;
            moneyText = null;
            moneyProgress = null;
            NumberText = null;
            NumberProgress = null;
            moneyBg = null;
            money = null;
            Btn_Luck = null;
            Btn_OpenRedPacker = null;
            open = null;
            t1 = null;
        }
    }
}
