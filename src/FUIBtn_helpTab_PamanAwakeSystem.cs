/*
 * Registers an ObjectSystem awake handler that passes the GObject given at creation on to
 * FUIBtn_helpTab_Paman.Awake.
 */
using FairyGUI;
using UnityEngine;
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
    public class FUIBtn_helpTab_PamanAwakeSystem : AwakeSystem<FUIBtn_helpTab_Paman,FairyGUI.GObject>
    {
        public override void Awake(FUIBtn_helpTab_Paman self,FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
}
