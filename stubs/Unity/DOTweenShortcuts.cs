// Stand-in for DOTween (DG.Tweening): shortcut extensions on engine objects, controls by target, DOTweenAnimation.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        static Tweener LocalAxis(Transform t, int axis, float endValue, float duration)
        {
            return DOTween.To(t, () => t.localPosition[axis], v =>
            {
                Vector3 p = t.localPosition;
                p[axis] = v;
                t.localPosition = p;
            }, endValue, duration);
        }

        /// <summary>
        /// Snapping is ignored in this stub, unlike DOTween, which rounds the values to whole
        /// numbers when it is true; DOLocalMove, DOLocalMoveX and DOLocalMoveY below do the same.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(target, () => target.position, v => target.position = v, endValue, duration);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(target, () => target.localPosition, v => target.localPosition = v, endValue, duration);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false) => LocalAxis(target, 0, endValue, duration);
        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false) => LocalAxis(target, 1, endValue, duration);

        public static Tweener DOScale(this Transform target, float endValue, float duration) => target.DOScale(new Vector3(endValue, endValue, endValue), duration);

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.To(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            return DOTween.To(target, () => target.localScale.x, v => target.localScale = new Vector3(v, target.localScale.y, target.localScale.z), endValue, duration);
        }

        /// <summary>
        /// The mode is ignored and the euler angles are tweened as plain numbers, unlike DOTween,
        /// whose Fast mode turns the shortest way round; DOLocalRotate below does the same.
        /// </summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return DOTween.To(target, () => target.eulerAngles, v => target.eulerAngles = v, endValue, duration);
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return DOTween.To(target, () => target.localEulerAngles, v => target.localEulerAngles = v, endValue, duration);
        }

        // Shakes the scale around where it was, dying out, and ends where it began.
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        {
            // Elasticity is ignored here, unlike DOTween, which uses it to set how far the punch
            // swings back past the start.
            Vector3 start = target.localScale;
            return DOTween.To(target, () => 0f, t => target.localScale = start + punch * (Mathf.Sin(t * Mathf.PI * vibrato) * (1 - t)), 1f, duration)
                .SetEase(Ease.Linear);
        }

        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
        {
            return DOTween.To(target, () => target.color, v => target.color = v, endValue, duration);
        }

        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            return DOTween.To(target, () => target.color.a, v =>
            {
                Color c = target.color;
                c.a = v;
                target.color = c;
            }, endValue, duration);
        }

        public static Tweener DOFloat(this Material target, float endValue, string property, float duration)
        {
            return DOTween.To(target, () => target.GetFloat(property), v => target.SetFloat(property, v), endValue, duration);
        }

        // The controls by target: each acts on the tweens whose target is this component, and returns how many.
        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);
        public static int DOPlay(this Component target) => DOTween.ForTarget(target, t => t.Play());
        public static int DOPause(this Component target) => DOTween.ForTarget(target, t => t.Pause());
        public static int DOPlayForward(this Component target) => DOTween.ForTarget(target, t => t.PlayForward());
        public static int DOPlayBackwards(this Component target) => DOTween.ForTarget(target, t => t.PlayBackwards());
        public static int DORestart(this Component target, bool includeDelay = true) => DOTween.ForTarget(target, t => t.Restart(includeDelay));
        public static int DORewind(this Component target, bool includeDelay = true) => DOTween.ForTarget(target, t => t.Rewind(includeDelay));
    }

    // A tween set up on an object in the editor: here its settings come from the view file.
    public class DOTweenAnimation : MonoBehaviour
    {
        public Core.DOTweenAnimationType animationType;
        public float duration = 1;
        public float delay;
        public Ease easeType = Ease.OutQuad;
        public int loops = 1;
        public LoopType loopType;
        public bool autoPlay = true;
        public bool autoKill = true;
        public bool isFrom;
        public bool isRelative;
        public Vector3 endValueV3;
        public float endValueFloat;
        public Color endValueColor = Color.white;
        [System.NonSerialized] public Tween tween;

        void Start()
        {
            if (tween == null)
            {
                CreateTween();
            }
            if (!autoPlay)
            {
                tween?.Pause();
            }
        }

        public void CreateTween()
        {
            Transform t = transform;
            Graphic g = GetComponent<Graphic>();
            switch (animationType)
            {
                case Core.DOTweenAnimationType.Move:
                    tween = t.DOMove(endValueV3, duration);
                    break;
                case Core.DOTweenAnimationType.LocalMove:
                    tween = t.DOLocalMove(endValueV3, duration);
                    break;
                case Core.DOTweenAnimationType.Rotate:
                    tween = t.DORotate(endValueV3, duration);
                    break;
                case Core.DOTweenAnimationType.LocalRotate:
                    tween = t.DOLocalRotate(endValueV3, duration);
                    break;
                case Core.DOTweenAnimationType.Scale:
                    tween = t.DOScale(endValueV3, duration);
                    break;
                case Core.DOTweenAnimationType.Color:
                    // Color and Fade act only on a Graphic here and otherwise leave no tween,
                    // unlike DOTween's component, which also drives other color holders such as
                    // sprite renderers.
                    tween = g != null ? g.DOColor(endValueColor, duration) : null;
                    break;
                case Core.DOTweenAnimationType.Fade:
                    tween = g != null ? g.DOFade(endValueFloat, duration) : null;
                    break;
                default:
                    tween = null;
                    return;
            }
            if (tween == null)
            {
                return;
            }
            tween.SetDelay(delay).SetEase(easeType).SetLoops(loops, loopType).SetAutoKill(autoKill).SetRelative(isRelative);
            if (isFrom)
            {
                ((Tweener)tween).From(isRelative);
            }
        }

        public void DOPlay()
        {
            if (tween == null || tween.killed)
            {
                CreateTween();
            }
            tween?.Play();
        }

        public void DOPause() => tween?.Pause();
        public void DOPlayForward() => tween?.PlayForward();
        public void DOPlayBackwards() => tween?.PlayBackwards();
        public void DORestart() => tween?.Restart();
        public void DORewind() => tween?.Rewind();
        public void DOComplete() => tween?.Complete();
        public void DOKill() => tween?.Kill();
    }
}

namespace DG.Tweening.Core
{
    public enum DOTweenAnimationType
    {
        None,
        Move,
        LocalMove,
        Rotate,
        LocalRotate,
        Scale,
        Color,
        Fade
    }
}
