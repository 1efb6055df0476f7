// Stand-in for UnityEngine.AsyncOperation (Unity engine): a loading operation that a coroutine can wait on.
using System;

namespace UnityEngine
{
    public partial class AsyncOperation : YieldInstruction
    {
        private bool finished;

        public bool isDone => this.finished;

        public float progress => this.finished ? 1f : 0f;

        public event Action<AsyncOperation> completed;

        /// <summary>Marks the operation done and tells the listeners.</summary>
        internal void Finish()
        {
            this.finished = true;
            this.completed?.Invoke(this);
        }
    }
}
