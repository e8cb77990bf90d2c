// Stand-in for the Unity engine (UnityEngine): Behaviour, MonoBehaviour (messages, coroutines, Invoke) and the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool enabledValue = true;

        public bool enabled
        {
            get => enabledValue;
            set
            {
                if (enabledValue == value)
                {
                    return;
                }
                enabledValue = value;
                if (this is MonoBehaviour mb && go != null && go.activeInHierarchy && mb.awoken)
                {
                    if (value)
                    {
                        mb.Activate();
                    }
                    else
                    {
                        mb.Disable();
                    }
                }
            }
        }

        public bool isActiveAndEnabled => enabledValue && go != null && go.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken;
        [NonSerialized] internal bool started;
        [NonSerialized] internal bool live;

        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        // Finds a method by name, public or not, on the class or its bases, as Unity finds its messages.
        internal static MethodInfo FindMethod(Type type, string name, int parameterCount)
        {
            lock (methods)
            {
                if (!methods.TryGetValue((type, name, parameterCount), out MethodInfo found))
                {
                    for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                    {
                        found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                            .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameterCount);
                    }
                    methods[(type, name, parameterCount)] = found;
                }
                return found;
            }
        }

        internal object Send(string message, params object[] args)
        {
            MethodInfo m = FindMethod(GetType(), message, args.Length);
            if (m == null)
            {
                return null;
            }
            try
            {
                return m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return null;
            }
        }

        internal bool Has(string message) => FindMethod(GetType(), message, 0) != null;

        // The object became active in the hierarchy, or the behaviour was enabled.
        internal void Activate()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            if (enabled && !live && !destroyed && go.activeInHierarchy)
            {
                live = true;
                Send("OnEnable");
            }
        }

        internal void Disable()
        {
            if (live)
            {
                live = false;
                Send("OnDisable");
            }
        }

        // The object became inactive: OnDisable, and its coroutines stop.
        internal void Deactivate()
        {
            Disable();
            StopAllCoroutines();
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
            {
                return null;
            }
            if (!go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine, null);
            EngineLoop.coroutines.Add(co);
            co.Step();
            return co;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = FindMethod(GetType(), methodName, 1) ?? FindMethod(GetType(), methodName, 0);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            ParameterInfo[] parameters = m.GetParameters();
            object[] args = new object[parameters.Length];
            if (args.Length == 1)
            {
                Type t = parameters[0].ParameterType;
                args[0] = value != null && t.IsPrimitive && value.GetType() != t ? Convert.ChangeType(value, t) : value;
            }
            var routine = (IEnumerator)m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            Coroutine co = StartCoroutine(routine);
            if (co != null)
            {
                co.methodName = methodName;
            }
            return co;
        }

        public void StopCoroutine(Coroutine routine)
        {
            // The coroutine is stopped whichever behaviour owns it, whereas Unity stops only a
            // coroutine running on the MonoBehaviour that StopCoroutine is called on.
            if (routine != null)
            {
                routine.done = true;
            }
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine co in EngineLoop.coroutines.Where(c => c.owner == this && c.Root == routine))
            {
                co.done = true;
            }
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine co in EngineLoop.coroutines.Where(c => c.owner == this && c.methodName == methodName))
            {
                co.done = true;
            }
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in EngineLoop.coroutines.Where(c => c.owner == this))
            {
                co.done = true;
            }
        }

        public void Invoke(string methodName, float time)
        {
            EngineLoop.invokes.Add(new EngineLoop.Invocation(this, methodName, Time.time + time, 0));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.invokes.Add(new EngineLoop.Invocation(this, methodName, Time.time + time, repeatRate));
        }

        public void CancelInvoke()
        {
            EngineLoop.invokes.RemoveAll(i => i.owner == this);
        }

        public void CancelInvoke(string methodName)
        {
            EngineLoop.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
        }

        public bool IsInvoking(string methodName) => EngineLoop.invokes.Any(i => i.owner == this && i.method == methodName);
    }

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

    // A running coroutine: a stack of iterators (a yielded IEnumerator runs nested) and what it waits for.
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal string methodName;
        internal bool done;
        internal bool atEndOfFrame;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        readonly IEnumerator root;
        float resumeTime;
        int resumeFrame;
        Coroutine waitFor;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner;
            this.methodName = methodName;
            root = routine;
            stack.Push(routine);
        }

        internal IEnumerator Root => root;

        internal bool Ready => !done && !atEndOfFrame && Time.time >= resumeTime && Time.frameCount >= resumeFrame && (waitFor == null || waitFor.done);

        // Runs the routine up to its next yield that waits.
        internal void Step()
        {
            waitFor = null;
            atEndOfFrame = false;
            while (!done)
            {
                if (owner.destroyed)
                {
                    done = true;
                    return;
                }
                IEnumerator top = stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    done = true;
                    return;
                }
                if (!more)
                {
                    stack.Pop();
                    done = stack.Count == 0;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                resumeFrame = Time.frameCount + 1;
                switch (y)
                {
                    case WaitForSeconds w:
                        resumeTime = Time.time + w.seconds;
                        resumeFrame = 0;
                        break;
                    case WaitForEndOfFrame _:
                        atEndOfFrame = true;
                        resumeFrame = 0;
                        break;
                    case Coroutine c:
                        waitFor = c;
                        break;
                }
                return;
            }
        }
    }
}
