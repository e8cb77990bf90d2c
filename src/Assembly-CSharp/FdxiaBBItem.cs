/*
 * A floating speech bubble that shows a line of text, resizes its background to fit and follows a
 * target on screen until its time runs out. SetFishTalk supplies the text, target and lifetime.
 * Each frame, Update returns the object to ObjSpawnManager if the active scene is not GopherScene,
 * the target is unset or inactive, or the time has expired; otherwise it maps the target's world
 * position to screen coordinates measured from the centre.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class FdxiaBBItem : MonoBehaviour
{
    private Image imgBg;
    private Text txtTalk;
    private Transform transTarget;
    private float existTime;
    private Image ImgBg
    {
        get
        {
            if (imgBg == null)
            {
                imgBg = GameObjTool.GetTheChildComponent<Image>(gameObject, "Img");
            }
            return imgBg;
        }
    }

    private Text TxtTalk
    {
        get
        {
            if (txtTalk == null)
            {
                txtTalk = GameObjTool.GetTheChildComponent<Text>(gameObject, "Font");
            }
            return txtTalk;
        }
    }

    void Update()
    {
        // Parses the active scene name as an EnumSceneType, ignoring case. A name with no matching
        // member makes Enum.Parse throw ArgumentException.
        var sceneType = (EnumSceneType) System.Enum.Parse(typeof (EnumSceneType),
            UnityEngine.SceneManagement.SceneManager.GetActiveScene().name, true);
        if (sceneType != EnumSceneType.GopherScene)
        {
            SingleBratador<ObjSpawnManager>.Instance.Unspawn(gameObject);
            return;
        }
        // ReferenceEquals skips Unity's null overload, so this catches only a target that was
        // never assigned; a hidden target is caught by the activeSelf check below.
        if (ReferenceEquals(transTarget, null))
        {
            SingleBratador<ObjSpawnManager>.Instance.Unspawn(gameObject);
            return;
        }
        if (!transTarget.gameObject.activeSelf)
        {
            SingleBratador<ObjSpawnManager>.Instance.Unspawn(gameObject);
            return;
        }
        // Counts down in seconds from the time passed to SetFishTalk.
        existTime -= Time.deltaTime;
        if (existTime <= 0)
        {
            SingleBratador<ObjSpawnManager>.Instance.Unspawn(gameObject);
            return;
        }
        var pos = SingleBratador<GameMainController>.Instance.MainCamera.WorldToScreenPoint(transTarget.position);
        // Shifts the screen point by half the screen size. For example, on a 1920x1080 screen a
        // point at (960, 540) becomes local (0, 0).
        transform.localPosition = new Vector3(pos.x - Screen.width*0.5f, pos.y - Screen.height*0.5f, 0);
    }

    public void SetFishTalk(string talk, Transform target, float time)
    {
        transTarget = target;
        existTime = time;
        StartCoroutine(setTalk(talk));
    }

    private IEnumerator setTalk(string talk)
    {
        TxtTalk.text = talk;
        // Waits two frames so layout has sized TxtTalk before its rect is read.
        yield return null;
        yield return null;
        var rect = ImgBg.rectTransform;
        // The background is the text size plus 100 on each axis, e.g. a 200x40 text gives a
        // 300x140 background.
        rect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, TxtTalk.rectTransform.rect.width + 100);
        rect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, TxtTalk.rectTransform.rect.height + 100);
    }
}
