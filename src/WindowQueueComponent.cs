/*
 * Shows queued windows one at a time. Show enqueues a window with its arguments and displays it at
 * once only when the queue was empty. When the head window hides, Hide dequeues it and, after a
 * 200 ms wait, shows the next. HideAll drops pending entries, and Dispose hides every window still
 * queued.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public class WindowQueueComponent: Component
    {
        
        /// <summary>
        /// Two parallel queues kept in step: each window sits at the same position as its argument
        /// array.
        /// </summary>
        readonly Queue<IWindow> queue = new Queue<IWindow>();
        readonly Queue<object[]> objsQueue = new Queue<object[]>();

        public void Show(IWindow window, object[] objs)
        {
            queue.Enqueue(window);
            objsQueue.Enqueue(objs);
            // Only a window that becomes the head is shown now; the rest wait for the windows
            // before them to hide.
            if (queue.Count == 1)
            {
                if (objs == null)
                {
                    window.Show();
                }
                else
                {
                    window.Show(objs);
                }
            }
        }
        
        public void Hide(IWindow window)
        {
            if (queue.Count > 0)
            {
                // Only hiding the head window advances the queue; hiding any other queued window
                // leaves both queues as they are.
                if (queue.Peek() == window)
                {
                    queue.Dequeue();
                    objsQueue.Dequeue();
                    
                    if (queue.Count > 0)
                    {
                        Show().Coroutine();
                    }
                }
            }
        }

        public async ETVoid Show()
        {
            // Waits 200 ms before showing the next queued window, using null arguments to choose
            // the no-argument Show.
            await TimerComponent.Instance.WaitAsync(200);

            IWindow item = queue.Peek();
            object[] objItem = objsQueue.Peek();
            if (item != null)
            {
                if (objItem == null)
                {
                    item.Show();
                }
                else
                {
                    item.Show(objItem);
                }
            }
        }

        public void HideAll()
        {
            queue.Clear();
            objsQueue.Clear();
        }
        
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();

            while (queue.Count > 0)
            {
                queue.Dequeue().Hide();
            }
        }
    }
}
