// Stand-ins for Unity's coroutine types (Unity engine): Coroutine and the yield instructions, resumed
// by PlayerLoop in frame order.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current => null;

        public bool MoveNext() => this.keepWaiting;

        public virtual void Reset()
        {
        }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        private readonly float until;

        public WaitForSecondsRealtime(float time)
        {
            this.until = Time.realtimeSinceStartup + time;
        }

        public override bool keepWaiting => Time.realtimeSinceStartup < this.until;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        private object waitingOn;
        private float resumeAt;
        private int yieldFrame = -1;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
            this.stack.Push(routine);
        }

        internal void Stop()
        {
            this.done = true;
        }

        /// <summary>Whether the current wait still holds in this phase of the frame.</summary>
        private bool Waiting(bool endOfFrame)
        {
            switch (this.waitingOn)
            {
                case null:
                    return endOfFrame || Time.frameCount == this.yieldFrame;
                case WaitForEndOfFrame _:
                    return !endOfFrame;
                case WaitForSeconds _:
                    return endOfFrame || Time.frameCount == this.yieldFrame || Time.time < this.resumeAt;
                case Coroutine other:
                    return !other.done;
                case CustomYieldInstruction custom:
                    return custom.keepWaiting;
                case AsyncOperation operation:
                    return !operation.isDone;
                default:
                    return endOfFrame || Time.frameCount == this.yieldFrame;
            }
        }

        internal void Step(bool endOfFrame)
        {
            if (this.done)
            {
                return;
            }
            if (this.owner == null || !this.owner.gameObject.activeInHierarchy)
            {
                this.done = true;
                return;
            }
            if (this.yieldFrame >= 0 && this.Waiting(endOfFrame))
            {
                return;
            }
            while (this.stack.Count > 0)
            {
                IEnumerator top = this.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (System.Exception e)
                {
                    Debug.LogException(e);
                    this.done = true;
                    return;
                }
                if (!more)
                {
                    this.stack.Pop();
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested && !(current is CustomYieldInstruction))
                {
                    this.stack.Push(nested);
                    continue;
                }
                this.waitingOn = current;
                this.yieldFrame = Time.frameCount;
                if (current is WaitForSeconds wait)
                {
                    this.resumeAt = Time.time + wait.seconds;
                }
                return;
            }
            this.done = true;
        }
    }
}
