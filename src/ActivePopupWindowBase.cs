/*
 * Base class for one link in the popup chain. RequestWindow returns this when the link showed a
 * popup, or returns Next to pass control on. The scene's ActivePopupWindowComponent is fetched on
 * first use and then cached.
 */
namespace ETHotfix
{
    public abstract class ActivePopupWindowBase
    {
        public ActivePopupWindowBase Next { get; set; }
        public abstract ActivePopupWindowBase RequestWindow();

        private ActivePopupWindowComponent activePopupWindowComponent;
        protected ActivePopupWindowComponent ActivePopupWindowComponent
        {
            get
            {
                if (activePopupWindowComponent == null)
                {
                    activePopupWindowComponent = Game.Scene.GetComponent<ActivePopupWindowComponent>();
                }
                return activePopupWindowComponent;
            }
        }


        /// <summary>
        /// Stops the chain from advancing when the current popup window is hidden.
        /// </summary>
        protected void BreakLink()
        {
            ActivePopupWindowComponent.BreakLink();
        }
    }
}
