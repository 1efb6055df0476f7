/*
 * Named try-locks that never wait. Enter claims a name unless it is already held and stores a
 * cancellation source created with the timeout. When that token is cancelled, as Leave does, a
 * registered callback removes the name so it can be entered again.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public class MutexLockComponent : Component
    {
        private readonly Dictionary<string, ETCancellationTokenSource> dic = new Dictionary<string, ETCancellationTokenSource>();

        /// <summary>
        /// 进入锁，如果有锁返回false
        /// </summary>
        /// <returns></returns>
        public bool Enter(string name, int timeout = 100)
        {
            // A held name returns false at once, and the caller decides whether to retry.
            if (dic.ContainsKey(name))
            {
                return false;
            }
            ETCancellationTokenSource source = ETModel.ComponentFactory.Create<ETCancellationTokenSource, long>(timeout, true);
            source.Token.Register((object info) =>
            {
                dic.Remove(info.ToString());
            }, name);
            dic.Add(name, source);
            return true;
        }

        public void Leave(string name)
        {
            ETCancellationTokenSource source = null;
            if (dic.TryGetValue(name, out source))
            {
                source.Cancel();
            }
        }
    }
}
