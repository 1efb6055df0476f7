/*
 * Registers the awake system that forwards FUIDFDC_2JpMain's GObject to the instance's Awake.
 */
using FairyGUI;
using DG.Tweening;
using UnityEngine;


namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_2JpMainAwakeSystem : AwakeSystem<FUIDFDC_2JpMain,GObject>
	{
	    public override void Awake(FUIDFDC_2JpMain self,GObject go)
	    {
	        self.Awake(go);
	    }
	}
}
