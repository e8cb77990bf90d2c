// Stand-in for the Unity engine (UnityEngine.Events): UnityEvent and UnityAction, lists of listeners called in order.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> listeners = new List<Delegate>();

        public void RemoveAllListeners()
        {
            listeners.Clear();
        }

        protected void Add(Delegate call)
        {
            if (call != null)
            {
                listeners.Add(call);
            }
        }

        protected void Remove(Delegate call)
        {
            listeners.Remove(call);
        }

        // The listeners at the time of the call; one added or removed by a listener counts from the next call.
        protected Delegate[] Calls => listeners.ToArray();
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => Add(call);
        public void RemoveListener(UnityAction call) => Remove(call);

        public void Invoke()
        {
            foreach (Delegate d in Calls)
            {
                ((UnityAction)d)();
            }
        }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => Add(call);
        public void RemoveListener(UnityAction<T0> call) => Remove(call);

        public void Invoke(T0 arg0)
        {
            foreach (Delegate d in Calls)
            {
                ((UnityAction<T0>)d)(arg0);
            }
        }
    }
}
