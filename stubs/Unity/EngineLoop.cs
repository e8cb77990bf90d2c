// Stand-in for the Unity engine (UnityEngine): the frame loop of Unity's player, its main-thread context, and Reset.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    // A frame: Start for new behaviours, Update, invokes, coroutines, tweens, LateUpdate, end-of-frame coroutines, a scene
    // load if one was asked for, then the destroys that are due. Work posted to the main thread's context runs first.
    public static partial class EngineLoop
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<(Object target, float time)> destroys = new List<(Object, float)>();
        static readonly FrameContext context = new FrameContext();

        static EngineLoop()
        {
            Install();
        }

        internal sealed class Invocation
        {
            internal readonly MonoBehaviour owner;
            internal readonly string method;
            internal float time;
            internal readonly float repeatRate;

            internal Invocation(MonoBehaviour owner, string method, float time, float repeatRate)
            {
                this.owner = owner;
                this.method = method;
                this.time = time;
                this.repeatRate = repeatRate;
            }
        }

        // The root objects of the scene, in order.
        public static IReadOnlyList<GameObject> RootObjects => roots;

        // Runs one frame of deltaTime seconds.
        public static void RunFrame(float deltaTime)
        {
            // Unlike Unity's player loop, this frame has no FixedUpdate or physics step and
            // renders nothing. Time moves only by the deltaTime passed in, not by the clock.
            Install();
            Time.Advance(deltaTime);
            Input.BeginFrame();
            context.RunPosted();
            StartNew();
            Tick("Update");
            RunInvokes();
            RunCoroutines(false);
            DG.Tweening.DOTween.UpdateAll(Time.deltaTime, Time.unscaledDeltaTime);
            Tick("LateUpdate");
            RunCoroutines(true);
            SceneManager.FinishLoad();
            RunDestroys();
            behaviours.RemoveAll(b => b.destroyed);
        }

        // Start for the behaviours that have not had it; as in Unity, before the frame's Updates and input.
        internal static void StartNew()
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.awoken && !b.started && !b.destroyed && b.isActiveAndEnabled)
                {
                    b.started = true;
                    if (b.Send("Start") is IEnumerator routine)
                    {
                        b.StartCoroutine(routine);
                    }
                }
            }
        }

        // Destroys every object and clears all state: time, coroutines, tweens, the scene, input, cached views.
        public static void Reset()
        {
            Install();
            // until none is left: an OnDestroy may make new objects (a singleton asked for on the way out)
            while (roots.Count > 0)
            {
                GameObject root = roots[0];
                DestroyNow(root);
                roots.Remove(root);
            }
            Resources.Clear();
            roots.Clear();
            behaviours.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroys.Clear();
            context.Clear();
            DG.Tweening.DOTween.Clear();
            Time.Reset();
            Input.Reset();
            SceneManager.Reset();
            PlayerPrefs.Reset();
            Application.Reset();
            EventSystems.EventSystem.current = null;
        }

        static void Install()
        {
            if (SynchronizationContext.Current != context)
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
            context.thread = Thread.CurrentThread;
        }

        static void Tick(string message)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.started && !b.destroyed && b.isActiveAndEnabled)
                {
                    b.Send(message);
                }
            }
        }

        static void RunInvokes()
        {
            foreach (Invocation i in invokes.ToArray())
            {
                if (i.owner.destroyed)
                {
                    invokes.Remove(i);
                    continue;
                }
                if (Time.time < i.time || !invokes.Contains(i))
                {
                    continue;
                }
                if (i.repeatRate > 0)
                {
                    i.time += i.repeatRate;
                }
                else
                {
                    invokes.Remove(i);
                }
                if (MonoBehaviour.FindMethod(i.owner.GetType(), i.method, 0) == null)
                {
                    Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
                }
                i.owner.Send(i.method);
            }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.owner.destroyed)
                {
                    co.done = true;
                }
                if (endOfFrame ? co.atEndOfFrame && !co.done : co.Ready)
                {
                    co.Step();
                }
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void ScheduleDestroy(Object target, float time)
        {
            destroys.Add((target, time));
        }

        static void RunDestroys()
        {
            while (true)
            {
                var due = destroys.Where(d => d.time <= Time.time).ToList();
                if (due.Count == 0)
                {
                    return;
                }
                destroys.RemoveAll(d => d.time <= Time.time);
                foreach (var d in due)
                {
                    DestroyNow(d.target);
                }
            }
        }

        internal static void DestroyNow(Object target)
        {
            if (target is null || target.destroyed)
            {
                return;
            }
            if (target is GameObject go)
            {
                if (go.activeInHierarchy)
                {
                    go.PropagateActivation(false);
                }
                GameObject[] tree = go.Descendants(true).ToArray();
                foreach (GameObject g in tree)
                {
                    foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToArray())
                    {
                        mb.StopAllCoroutines();
                        if (mb.awoken)
                        {
                            mb.Send("OnDestroy");
                        }
                    }
                }
                if (go.transform.parent != null)
                {
                    go.transform.parent.children.Remove(go.transform);
                }
                roots.Remove(go);
                foreach (GameObject g in tree)
                {
                    g.destroyed = true;
                    foreach (Component c in g.components)
                    {
                        c.destroyed = true;
                    }
                }
            }
            else if (target is Transform)
            {
                Debug.LogError("Destroying the transform component is not allowed.");
            }
            else if (target is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    mb.Deactivate();
                    if (mb.awoken)
                    {
                        mb.Send("OnDestroy");
                    }
                }
                c.gameObject?.components.Remove(c);
                c.destroyed = true;
            }
            else
            {
                target.destroyed = true;
            }
        }

        // Post queues work into the next RunFrame, on the thread that runs the frames (Unity's main thread).
        sealed class FrameContext : SynchronizationContext
        {
            readonly ConcurrentQueue<(SendOrPostCallback callback, object state)> queue = new ConcurrentQueue<(SendOrPostCallback, object)>();
            internal Thread thread;

            public override void Post(SendOrPostCallback d, object state)
            {
                queue.Enqueue((d, state));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (Thread.CurrentThread == thread)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    ExceptionDispatchInfo error = null;
                    Post(_ =>
                    {
                        try
                        {
                            d(state);
                        }
                        catch (Exception e)
                        {
                            error = ExceptionDispatchInfo.Capture(e);
                        }
                        finally
                        {
                            done.Set();
                        }
                    }, null);
                    done.Wait();
                    error?.Throw();
                }
            }

            public override SynchronizationContext CreateCopy() => this;

            internal void RunPosted()
            {
                for (int n = queue.Count; n > 0 && queue.TryDequeue(out var work); n--)
                {
                    try
                    {
                        work.callback(work.state);
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                }
            }

            internal void Clear()
            {
                while (queue.TryDequeue(out _))
                {
                }
            }
        }
    }
}
