// Stand-in for Spine (Spine, Spine.Unity): skeleton animations as plain state, each a nominal second long.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Spine
{
    public class Skeleton
    {
        /// <summary>
        /// The body is empty in this stub, so the skeleton is left as it is, unlike Spine, which
        /// resets each slot's attachment and color and the draw order to the setup pose.
        /// </summary>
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
        /// <summary>
        /// Every animation lasts one second in this stub, whatever its name, while in Spine the
        /// duration comes from the animation's keyframes in the skeleton data.
        /// </summary>
        public float Duration => 1;
    }

    public class TrackEntry
    {
        internal int completions;
        internal float delay;

        public Animation Animation { get; internal set; }
        public bool Loop { get; set; }
        public float TrackTime { get; set; }

        public event AnimationState.TrackEntryDelegate Complete;

        internal void OnComplete() => Complete?.Invoke(this);

        public override string ToString() => Animation.Name;
    }

    // Each animation lasts a nominal second: Complete fires then (every second while it loops), and the next queued
    // animation starts. The owning component advances it in its Update.
    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        readonly Dictionary<int, TrackEntry> current = new Dictionary<int, TrackEntry>();
        readonly Dictionary<int, Queue<TrackEntry>> queued = new Dictionary<int, Queue<TrackEntry>>();

        public event TrackEntryDelegate Complete;

        public TrackEntry GetCurrent(int trackIndex) => current.TryGetValue(trackIndex, out TrackEntry e) ? e : null;

        /// <summary>
        /// Any name is accepted in this stub and no mixing happens, while Spine looks the name up
        /// in the skeleton data and throws when it is not found.
        /// </summary>
        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            queued.Remove(trackIndex);
            var entry = new TrackEntry { Animation = new Animation(animationName), Loop = loop };
            current[trackIndex] = entry;
            return entry;
        }

        // Starts after the current animation ends (or after delay seconds of it, if delay > 0).
        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            if (GetCurrent(trackIndex) == null)
            {
                return SetAnimation(trackIndex, animationName, loop);
            }
            var entry = new TrackEntry { Animation = new Animation(animationName), Loop = loop, delay = delay };
            if (!queued.TryGetValue(trackIndex, out Queue<TrackEntry> q))
            {
                queued[trackIndex] = q = new Queue<TrackEntry>();
            }
            q.Enqueue(entry);
            return entry;
        }

        public void ClearTrack(int trackIndex)
        {
            current.Remove(trackIndex);
            queued.Remove(trackIndex);
        }

        public void Update(float delta)
        {
            foreach (int track in current.Keys.ToArray())
            {
                TrackEntry e = current[track];
                e.TrackTime += delta;
                while (e.TrackTime >= e.Animation.Duration * (e.completions + 1) && (e.Loop || e.completions == 0))
                {
                    e.completions++;
                    e.OnComplete();
                    Complete?.Invoke(e);
                }
                if (GetCurrent(track) == e && queued.TryGetValue(track, out Queue<TrackEntry> q) && q.Count > 0
                    && e.TrackTime >= (q.Peek().delay > 0 ? q.Peek().delay : e.Animation.Duration))
                {
                    current[track] = q.Dequeue();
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
    }

    public class SkeletonAnimation : SkeletonRenderer
    {
        public bool loop;
        public float timeScale = 1;
        string animationName = "";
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
