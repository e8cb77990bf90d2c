/*
 * Provides test doubles and xUnit tests for the game framework. VaultUI logs each lifecycle hook
 * it receives, so a test can check the order of awake, set and start calls. Two modules write to
 * the shared ModuleLog when loaded, so a test can check load order. FrameworkTests resets the
 * EngineLoop before each test, then checks several parts: message delivery and listener removal,
 * panel stacking and release, message-box callbacks, click locking, table lookups and module
 * priority.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// 测试用面板：VaultUI 这个键在游戏里没有面板类，这里借用；视图在 tests/Game.Tests/Resources/UI/VaultUI.json
public class VaultUI : BaseNormalUI
{
    /// <summary>
    /// Ordered record of every hook call; the panel test compares it against an exact sequence.
    /// </summary>
    public readonly List<string> Calls = new List<string>();

    /// <summary>
    /// The panel test relies on 5 being lower than PrivacyGuidelinesUI's order (18), so this panel
    /// sorts beneath it even when opened later.
    /// </summary>
    protected override int UIOrder
    {
        get { return 5; }
    }

    protected override void OnAwake()
    {
        Calls.Add("awake");
    }

    protected override void SetUI(params object[] uiParams)
    {
        Calls.Add("set:" + string.Join(",", uiParams));
        // Logs first, then lets the base class do its normal parameter handling.
        base.SetUI(uiParams);
    }

    protected override void OnStart()
    {
        Calls.Add("start");
    }

    protected override void OnRelease()
    {
        Calls.Add("release");
    }
}

public static class ModuleLog
{
    /// <summary>
    /// Static and therefore shared across tests; ModulesLoadInPriorityOrder clears it before
    /// loading.
    /// </summary>
    public static readonly List<string> Loaded = new List<string>();
}

/// <summary>
/// Priority 99 against EarlyTestModule's 1: the test expects "early" before "late", so the lower
/// number loads first.
/// </summary>
[Modules]
[LoadPriority(99)]
public class LateTestModule : BaseMsgModule
{
    public LateTestModule()
    {
        AutoRegister = true;
    }

    protected override void OnLoad()
    {
        ModuleLog.Loaded.Add("late");
    }
}

[Modules]
[LoadPriority(1)]
public class EarlyTestModule : BaseMsgModule
{
    public EarlyTestModule()
    {
        AutoRegister = true;
    }

    protected override void OnLoad()
    {
        ModuleLog.Loaded.Add("early");
    }
}

/// <summary>
/// xUnit runs tests in the same collection one after another, so tests that share EngineLoop's
/// static state never overlap.
/// </summary>
[Collection("Engine")]
public class FrameworkTests
{
    public FrameworkTests()
    {
        // xUnit builds a new instance for each test, so every test starts from a reset engine
        // loop.
        EngineLoop.Reset();
    }

    [Fact]
    public void MsgCenterDeliversToEveryListenerUntilRemoved()
    {
        MsgCenter center = new MsgCenter();
        List<string> got = new List<string>();
        // string.Format prints null as empty text, so the second message (null sender and content,
        // Key 8) gives "a   8", with three spaces.
        Action<Msg> a = m => got.Add(string.Format("a {0} {1} {2}", m.Sender, m.Content, m["Key"]));
        // Declared as null first so the lambda can refer to itself when it removes itself.
        Action<Msg> once = null;
        once = m =>
        {
            got.Add("once");
            // The listener removes itself while the message is still being delivered. The expected
            // output shows that "c" still gets the first message and "once" does not get the
            // second.
            center.RemoveListener("X", once);
        };
        Action<Msg> c = m => got.Add("c " + m["Key"]);
        center.AddListener("X", a);
        center.AddListener("X", once);
        center.AddListener("X", c);

        center.SendMsg("X", "me", 5, new Dictionary<string, object> { { "Key", 7 } });
        // The dictionary comes wrapped in an object array here; the assertion expects m["Key"] to
        // read 8 just as it did with the bare dictionary.
        center.SendMsg("X", null, null, new object[] { new Dictionary<string, object> { { "Key", 8 } } });
        Assert.Equal(new[] { "a me 5 7", "once", "c 7", "a   8", "c 8" }, got);

        got.Clear();
        center.RemoveListener("X", a);
        center.RemoveListener("X", c);
        center.SendMsg("X");
        Assert.Empty(got);
    }

    [Fact]
    public void PanelManagerOpensOnePanelPerKeyInUIOrderAndReleasesIt()
    {
        PanelManager panels = SingInstance<PanelManager>.Instance;
        panels.OpenPanel(UIKeyManager.PrivacyGuidelinesUI);
        // Opening the same key twice, with arguments 1 and then 2, creates only one panel: the
        // calls show one awake, two sets and one start.
        panels.OpenPanel(UIKeyManager.VaultUI, 1);
        panels.OpenPanel(UIKeyManager.VaultUI, 2);
        // The start hook only appears after a frame runs, after both SetUI calls.
        EngineLoop.RunFrame(0.02f);

        PrivacyGuidelinesUI privacy = panels.GetUI<PrivacyGuidelinesUI>(UIKeyManager.PrivacyGuidelinesUI);
        VaultUI vault = panels.GetUI<VaultUI>(UIKeyManager.VaultUI);
        Assert.Contains("PrivacyGuidelinesUI/txtTitle text=\"隐私指引\"", EngineLoop.DescribeScreen());
        Assert.Equal(2, panels.UIRoot.childCount);
        // UIOrder 5 在 18 之下，尽管后打开
        Assert.Same(vault.transform, panels.UIRoot.GetChild(0));
        Assert.Same(privacy.transform, panels.UIRoot.GetChild(1));
        Assert.Equal(new[] { "awake", "set:1", "set:2", "start" }, vault.Calls);

        // Release is checked right away, with no frame in between, so closing runs OnRelease
        // synchronously.
        panels.ClosePanel(UIKeyManager.VaultUI);
        Assert.Equal("release", vault.Calls[vault.Calls.Count - 1]);
        Assert.True(EngineLoop.Click("PrivacyGuidelinesUI/BtnBack"));
        // The BtnBack click takes a frame to remove PrivacyGuidelinesUI, leaving UIRoot with no
        // children.
        EngineLoop.RunFrame(0.02f);
        Assert.False(panels.FindUIByUIType(UIKeyManager.PrivacyGuidelinesUI));
        Assert.Null(panels.GetUIObject(UIKeyManager.VaultUI));
        Assert.Equal(0, panels.UIRoot.childCount);

        // 没有面板类的键：不打开
        panels.OpenPanel(UIKeyManager.ArenaUI);
        Assert.False(panels.FindUIByUIType(UIKeyManager.ArenaUI));
    }

    [Fact]
    public void MsgBoxCallsTheChosenButtonWithItsArgs()
    {
        object got = null;
        // The callback gets the trailing argument "yes" once OK is clicked.
        SingInstance<PanelManager>.Instance.OpenMsgBoxUI("确认?", 10, EnumMsgBoxType.OK_CANCEL, a => got = a, "yes");
        EngineLoop.RunFrame(0.02f);
        Assert.Contains("MsgBoxUI/txtContent text=\"确认?\"", EngineLoop.DescribeScreen());
        Assert.True(EngineLoop.Click("MsgBoxUI/btnOK"));
        EngineLoop.RunFrame(0.02f);
        Assert.Equal("yes", got);
        Assert.DoesNotContain("MsgBoxUI", EngineLoop.DescribeScreen());
    }

    [Fact]
    public void EventListenerPassesArgsAndLockSelfClickHoldsASecondClick()
    {
        GameObject button = new GameObject("button");
        List<object[]> got = new List<object[]>();
        EventListener.Get(button).SetEventHandle(TouchTypeController.OnClick, (listener, data, args) => got.Add(args),
            GameObjTool.CreateHashtable(EnumHashtableParamsType.LockSelfClick, string.Empty), 7, "x");
        EngineLoop.RunFrame(0.1f);

        EngineLoop.Click("button");
        // An immediate second click is swallowed by LockSelfClick, so only one call is recorded.
        EngineLoop.Click("button");
        Assert.Single(got);
        // The extra arguments 7 and "x" given at registration reach the handler unchanged.
        Assert.Equal(new object[] { 7, "x" }, got[0]);

        // Eleven frames of 0.1 s make 1.1 s of game time, enough for the lock to expire. The test
        // does not pin its exact length.
        for (int i = 0; i < 11; i++)
        {
            EngineLoop.RunFrame(0.1f);
        }
        EngineLoop.Click("button");
        Assert.Equal(2, got.Count);
    }

    [Fact]
    public void TableReadsItsRowsAndGetRowMissesCleanly()
    {
        Assert.NotEmpty(TGopherGameHelper.DataMap);
        Assert.Equal("新手场", TGopherGameHelper.GetRow(1).RoomName);
        // A missing id gives null rather than an exception.
        Assert.Null(TGopherGameHelper.GetRow(9999));
    }

    [Fact]
    public void ModulesLoadInPriorityOrder()
    {
        ModuleLog.Loaded.Clear();
        MsgModlManager modules = new MsgModlManager();
        modules.LoadModules();
        Assert.Equal(new[] { "early", "late" }, ModuleLog.Loaded);
        Assert.True(modules.Get<LateTestModule>().IsLoaded);
        // Checked again after Get, to show that Get does not trigger another OnLoad.
        Assert.Equal(new[] { "early", "late" }, ModuleLog.Loaded);
        // Releases the modules so they don't carry over into later tests.
        modules.ReleaseModules();
    }
}
