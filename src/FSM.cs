/*
 * FSM<T> holds one current IState<T> and calls its Enter, Exit and Loop hooks, passing a
 * caller-supplied T to Enter and Exit.
 */
namespace ETHotfix
{
    public class FSM<T>
    {
        public IState<T> m_State { get; private set; }

        /// <summary>
        /// Passing the current instance again does nothing; otherwise it exits the old state,
        /// stores the new one, then enters it, and null clears the state.
        /// </summary>
        public void SetState(IState<T> state, T t)
        {
            if (m_State == state)
                return;

            if (m_State != null)
                m_State.Exit(t);

            m_State = state;

            if (m_State != null)
                m_State.Enter(t);
        }

        /// <summary>
        /// Stores the state without calling Enter, so Enter does not run for this first state.
        /// </summary>
        public void InitState(IState<T> state)
        {
            m_State = state;
        }

        public void DoLoop(float deltaTime)
        {
            if (m_State != null)
                m_State.Loop(deltaTime);
        }
    }

    public class IState<T>
    {
        public virtual void Enter(T param)
        {

        }

        public virtual void Exit(T param)
        {

        }

        public virtual void Loop(float deltaTime)
        {

        }
    }
}
