// Stand-in for Spine (Spine, Spine.Unity): skeleton animations as plain state, each a nominal second long.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class Skeleton
    {
        public float ScaleX { get; set; } = 1;
        public float ScaleY { get; set; } = 1;

        public void SetToSetupPose()
        {
        }

        public void SetBonesToSetupPose()
        {
        }

        public void SetSlotsToSetupPose()
        {
        }
    }

    public class Animation
    {
        public Animation(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public float Duration => 1;
    }

    public class TrackEntry
    {
        internal int completions;
        internal float delay;

        public Animation Animation { get; internal set; }
        public int TrackIndex { get; internal set; }
        public bool Loop { get; set; }
        public float TrackTime { get; set; }
        public float TimeScale { get; set; } = 1;

        public event AnimationState.TrackEntryDelegate Start;
        public event AnimationState.TrackEntryDelegate Complete;
        public event AnimationState.TrackEntryDelegate End;

        internal void OnStart() => Start?.Invoke(this);
        internal void OnComplete() => Complete?.Invoke(this);
        internal void OnEnd() => End?.Invoke(this);

        public override string ToString() => Animation?.Name ?? "<none>";
    }

    // Each animation lasts a nominal second: Complete fires then (every second while it loops), and the next queued
    // animation starts. The owning component advances it in its Update.
    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        readonly Dictionary<int, TrackEntry> current = new Dictionary<int, TrackEntry>();
        readonly Dictionary<int, Queue<TrackEntry>> queued = new Dictionary<int, Queue<TrackEntry>>();

        public float TimeScale { get; set; } = 1;

        public event TrackEntryDelegate Start;
        public event TrackEntryDelegate Complete;
        public event TrackEntryDelegate End;

        public TrackEntry GetCurrent(int trackIndex) => current.TryGetValue(trackIndex, out TrackEntry e) ? e : null;

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            if (queued.TryGetValue(trackIndex, out Queue<TrackEntry> q))
            {
                q.Clear();
            }
            var entry = new TrackEntry { Animation = new Animation(animationName), TrackIndex = trackIndex, Loop = loop };
            Begin(trackIndex, entry);
            return entry;
        }

        // Starts after the current animation ends (or after delay seconds of it, if delay > 0).
        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            var entry = new TrackEntry { Animation = new Animation(animationName), TrackIndex = trackIndex, Loop = loop, delay = delay };
            if (GetCurrent(trackIndex) == null)
            {
                Begin(trackIndex, entry);
                return entry;
            }
            if (!queued.TryGetValue(trackIndex, out Queue<TrackEntry> q))
            {
                queued[trackIndex] = q = new Queue<TrackEntry>();
            }
            q.Enqueue(entry);
            return entry;
        }

        public void ClearTrack(int trackIndex)
        {
            TrackEntry old = GetCurrent(trackIndex);
            current.Remove(trackIndex);
            queued.Remove(trackIndex);
            if (old != null)
            {
                old.OnEnd();
                End?.Invoke(old);
            }
        }

        public void ClearTracks()
        {
            foreach (int track in new List<int>(current.Keys))
            {
                ClearTrack(track);
            }
        }

        void Begin(int trackIndex, TrackEntry entry)
        {
            TrackEntry old = GetCurrent(trackIndex);
            current[trackIndex] = entry;
            if (old != null)
            {
                old.OnEnd();
                End?.Invoke(old);
            }
            entry.OnStart();
            Start?.Invoke(entry);
        }

        public void Update(float delta)
        {
            foreach (int track in new List<int>(current.Keys))
            {
                TrackEntry e = GetCurrent(track);
                if (e == null)
                {
                    continue;
                }
                e.TrackTime += delta * TimeScale * e.TimeScale;
                while (e.TrackTime >= e.Animation.Duration * (e.completions + 1) && (e.Loop || e.completions == 0))
                {
                    e.completions++;
                    e.OnComplete();
                    Complete?.Invoke(e);
                }
                if (queued.TryGetValue(track, out Queue<TrackEntry> q) && q.Count > 0 && GetCurrent(track) == e)
                {
                    TrackEntry next = q.Peek();
                    if (e.TrackTime >= (next.delay > 0 ? next.delay : e.Animation.Duration))
                    {
                        Begin(track, q.Dequeue());
                    }
                }
            }
        }
    }
}

namespace Spine.Unity
{
    public class SkeletonRenderer : MonoBehaviour
    {
        [NonSerialized] Skeleton skeletonValue;

        public Skeleton skeleton => skeletonValue ??= new Skeleton();
        public Skeleton Skeleton => skeleton;
    }

    public class SkeletonAnimation : SkeletonRenderer
    {
        public bool loop;
        public float timeScale = 1;
        [SerializeField] string animationName = "";
        [NonSerialized] AnimationState state;

        public AnimationState AnimationState
        {
            get
            {
                if (state == null)
                {
                    state = new AnimationState();
                    if (!string.IsNullOrEmpty(animationName))
                    {
                        state.SetAnimation(0, animationName, loop);
                    }
                }
                return state;
            }
        }

        // Setting it plays that animation on track 0 (with the current loop), unless it is already playing.
        public string AnimationName
        {
            get => AnimationState.GetCurrent(0)?.Animation.Name;
            set
            {
                if (AnimationName == value)
                {
                    return;
                }
                animationName = value;
                if (string.IsNullOrEmpty(value))
                {
                    AnimationState.ClearTrack(0);
                }
                else
                {
                    AnimationState.SetAnimation(0, value, loop);
                }
            }
        }

        void Update()
        {
            AnimationState.Update(Time.deltaTime * timeScale);
        }
    }

    public class SkeletonGraphic : UnityEngine.UI.MaskableGraphic
    {
        public string startingAnimation = "";
        public bool startingLoop;
        public float timeScale = 1;
        [NonSerialized] AnimationState state;
        [NonSerialized] Skeleton skeletonValue;

        public Skeleton Skeleton => skeletonValue ??= new Skeleton();

        public AnimationState AnimationState
        {
            get
            {
                if (state == null)
                {
                    state = new AnimationState();
                    if (!string.IsNullOrEmpty(startingAnimation))
                    {
                        state.SetAnimation(0, startingAnimation, startingLoop);
                    }
                }
                return state;
            }
        }

        void Update()
        {
            AnimationState.Update(Time.deltaTime * timeScale);
        }
    }
}
