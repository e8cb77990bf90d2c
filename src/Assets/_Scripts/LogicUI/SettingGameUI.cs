/*
 * Settings panel that turns music and sound effects on or off, sets their volumes by slider, shows
 * the player's nickname and id, and offers a way back to login. OnStart activates the game-scene
 * section or the main section, sets toggles and sliders from the stored state, then wires up the
 * handlers. Each section has its own music and sound toggles and sliders, but the handlers write
 * to the sliders of both sections. Any slider change goes straight to SoundClipManager as the new
 * volume scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingGameUI : BaseNormalUI
{
    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.SettingGameUI;
    }

    /// <summary>
    /// Order value passed to the base UI; how it is used is up to BaseNormalUI.
    /// </summary>
    protected override int UIOrder
    {
        get
        {
            return 25;
        }
    }

    private RectTransform rectMain;
    /// <summary>
    /// Each getter below finds its child by name on first use and keeps the reference; toggles and
    /// buttons are searched within their section panel, not the whole panel.
    /// </summary>
    private RectTransform RectMain
    {
        get
        {
            if (ReferenceEquals(rectMain, null))
            {
                rectMain = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "MainSetting");
            }
            return rectMain;
        }
    }

    private Toggle togMainMusic;
    private Toggle TogMainMusic
    {
        get
        {
            if (ReferenceEquals(togMainMusic, null))
            {
                togMainMusic = GameObjTool.GetTheChildComponent<Toggle>(RectMain.gameObject, "ToggleMusic");
            }
            return togMainMusic;
        }

    }

    private Toggle togMainSound;
    private Toggle TogMainSound
    {
        get
        {
            if (ReferenceEquals(togMainSound, null))
            {
                togMainSound = GameObjTool.GetTheChildComponent<Toggle>(RectMain.gameObject, "ToggleSound");
            }
            return togMainSound;
        }
    }

    private RectTransform btnMainConfirm;
    private RectTransform BtnMainConfirm
    {
        get
        {
            if (ReferenceEquals(btnMainConfirm, null))
            {
                btnMainConfirm = GameObjTool.GetTheChildComponent<RectTransform>(RectMain.gameObject, "btnSure");
            }
            return btnMainConfirm;
        }
    }

    private RectTransform btnSwitch;
    private RectTransform BtnSwitch
    {
        get
        {
            if (object.ReferenceEquals(btnSwitch, null))
            {
                btnSwitch = GameObjTool.GetTheChildComponent<RectTransform>(RectMain.gameObject, "SwitchID");
            }
            return btnSwitch;
        }
    }

    private Text txtNick;
    private Text TxtNick
    {
        get
        {
            if (object.ReferenceEquals(txtNick, null))
            {
                txtNick = GameObjTool.GetTheChildComponent<Text>(RectMain.gameObject, "PlayerName");
            }
            return txtNick;
        }
    }

    private RectTransform rectGame;
    private RectTransform RectGame
    {
        get
        {
            if (ReferenceEquals(rectGame, null))
            {
                rectGame = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "GameSetting");
            }
            return rectGame;
        }
    }


    private Toggle togGameMusic;
    private Toggle TogGameMusic
    {
        get
        {
            if (ReferenceEquals(togGameMusic, null))
            {
                togGameMusic = GameObjTool.GetTheChildComponent<Toggle>(RectGame.gameObject, "ToggleMusic");
            }
            return togGameMusic;
        }

    }

    private Toggle togGameSound;
    private Toggle TogGameSound
    {
        get
        {
            if (ReferenceEquals(togGameSound, null))
            {
                togGameSound = GameObjTool.GetTheChildComponent<Toggle>(RectGame.gameObject, "ToggleSound");
            }
            return togGameSound;
        }

    }

    private RectTransform btnGameConfirm;
    private RectTransform BtnGameConfirm
    {
        get
        {
            if (ReferenceEquals(btnGameConfirm, null))
            {
                btnGameConfirm = GameObjTool.GetTheChildComponent<RectTransform>(RectGame.gameObject, "btnSure");
            }
            return btnGameConfirm;
        }
    }

    /// <summary>
    /// Only one section is switched on here; the other keeps the active state the prefab gives it.
    /// </summary>
    protected override void OnStart()
    {
        if (GameDefine.SceneType == EnumSceneType.GopherScene)
        {
            RectGame.gameObject.SetActive(true);
        }
        else
        {
            RectMain.gameObject.SetActive(true);
        }

        // A toggle starts on when the matching volume scale is not exactly 0, so a partly lowered
        // volume still shows as on; both sections get the same state.
        TogMainMusic.isOn =  TogGameMusic.isOn = SingleLeon<SoundClipManager>.Instance.GetBGMVolumScale() != 0f;
        TogMainSound.isOn = TogGameSound.isOn = SingleLeon<SoundClipManager>.Instance.GetEFFVolumScale() != 0f;

        // Both music toggles share one handler and both sound toggles share another, so either
        // section drives the same volume.
        EventListener.Get(this.TogMainMusic.gameObject).SetEventHandle(TouchTypeController.OnClick, onTogMusic, null);
        EventListener.Get(this.TogGameMusic.gameObject).SetEventHandle(TouchTypeController.OnClick, onTogMusic, null);
        EventListener.Get(this.TogMainSound.gameObject).SetEventHandle(TouchTypeController.OnClick, onTogSound, null);
        EventListener.Get(this.TogGameSound.gameObject).SetEventHandle(TouchTypeController.OnClick, onTogSound, null);


        EventListener.Get(this.BtnMainConfirm).SetEventHandle(TouchTypeController.OnClick, this.CloseUI, null);
        EventListener.Get(this.BtnGameConfirm).SetEventHandle(TouchTypeController.OnClick, this.CloseUI, null);
        EventListener.Get(this.BtnSwitch).SetEventHandle(TouchTypeController.OnClick, OnBtnSwitch, null);

        GamePlayer player = SingleLeon<GameMainController>.Instance.Player;
        TxtNick.text = string.Format("昵称：{0}\nID：{1}", player.NickName, player.UserID);

        // These paths are searched from this panel's transform and expect a child named Setting
        // that holds MainSetting and GameSetting.
        BgmSlider = transform.Find("Setting/MainSetting/BGM/music").GetComponent<Slider>();
        // The stored value is set before the listener is added, so opening the panel does not
        // write the volume back to SoundClipManager.
        BgmSlider.value = GameDefine.GetValue(GameDefine.musicKey);
        // The listener reads the slider's own value instead of the passed argument; the two are
        // equal after a change.
        BgmSlider.onValueChanged.AddListener(value => bgmChanged(BgmSlider.value));

        SoundSlider = transform.Find("Setting/MainSetting/BGM/sound").GetComponent<Slider>();
        SoundSlider.value = GameDefine.GetValue(GameDefine.soundKey);
        SoundSlider.onValueChanged.AddListener(value => SoundChanged(SoundSlider.value));

        gameSoundSlider = transform.Find("Setting/GameSetting/BGM/sound").GetComponent<Slider>();
        // Both sound sliders start from the same stored key, and so do both music sliders.
        gameSoundSlider.value = GameDefine.GetValue(GameDefine.soundKey);
        gameSoundSlider.onValueChanged.AddListener(value => SoundChanged(gameSoundSlider.value));

        GameBgmSlider = transform.Find("Setting/GameSetting/BGM/music").GetComponent<Slider>();
        GameBgmSlider.value = GameDefine.GetValue(GameDefine.musicKey);
        GameBgmSlider.onValueChanged.AddListener(value => bgmChanged(GameBgmSlider.value));
    }


    /// <summary>
    /// Shared by both confirm buttons; the event arguments are ignored.
    /// </summary>
    private void CloseUI(GameObject gameObject, object eventData, params object[] args)
    {
        ClosePanel();
    }

    #region Scrollbar

    private Slider BgmSlider;
    private Slider SoundSlider;
    private Slider GameBgmSlider;
    private Slider gameSoundSlider;

    #endregion

    private void bgmChanged(float value)
    {
        SingleLeon<SoundClipManager>.Instance.SetBGMVolumScale(value);
    }

    private void SoundChanged(float value)
    {
        SingleLeon<SoundClipManager>.Instance.SetEFFVolumScale(value);
    }
    #region Toggle

    private void onTogMusic(GameObject gameObject, object eventData, params object[] args)
    {
        // Setting both music sliders to 1 or 0 fires their onValueChanged listeners, so the volume
        // follows through bgmChanged. A slider that already holds that value raises no event,
        // because Unity's Slider fires only on a change.
        BgmSlider.value = GameBgmSlider.value = gameObject.GetComponent<Toggle>().isOn ? 1f : 0f;
    }

    private void onTogSound(GameObject gameObject, object eventData, params object[] args)
    {
        // Works like onTogMusic, but for the effect sliders and SoundChanged.
        SoundSlider.value = gameSoundSlider.value = gameObject.GetComponent<Toggle>().isOn ? 1f : 0f;
    }

    #endregion

    #region BtnSwitch

    private void OnBtnSwitch(GameObject gameObject, object eventData, params object[] args)
    {
        // Passes the prompt text for returning to login; what is shown and done is up to
        // QuitScene.
        SingleLeon<GameMainController>.Instance.QuitScene("确定返回登录界面");
    }

    #endregion
}
