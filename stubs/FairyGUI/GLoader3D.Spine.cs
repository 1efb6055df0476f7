// Stand-in for FairyGUI.GLoader3D's Spine side (FairyGUI UI library): the loader's skeleton
// animation lives on a game object of its own, made when first asked for, part of the UI (it
// outlives the scenes).
using Spine.Unity;
using UnityEngine;

namespace FairyGUI
{
    public partial class GLoader3D
    {
        private SkeletonAnimation _spineAnimation;

        public SkeletonAnimation spineAnimation
        {
            get
            {
                if (this._spineAnimation == null)
                {
                    this._spineAnimation = new GameObject("GLoader3D").AddComponent<SkeletonAnimation>();
                    UnityEngine.Object.DontDestroyOnLoad(this._spineAnimation.gameObject);
                }
                return this._spineAnimation;
            }
        }
    }
}
