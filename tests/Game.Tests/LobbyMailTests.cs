/*
 * Checks the lobby mail panel and the daily login gift against the server's per-player record in
 * game.Players. The mail test walks one welcome mail through reading, fetching its attachment and
 * deleting it, and compares the client's item count with the record's. The gift tests fetch the
 * gift through the UI. They then send a second fetch straight through GameDefineModule and listen
 * on MsgCenter for its ack, so they can see the server refuse it.
 */
using System;
using System.Diagnostics;
using DRAROZA;
using Xunit;

// 大厅的邮件和登录礼包：服务器替身按玩家记录作答
[Collection("Engine")]
public class LobbyMailTests : GameFlow
{
    /// <summary>
    /// Path prefixes for the mail panel and for the login-gift panel.
    /// </summary>
    const string Mail = "MailPanelUI/Content_Mail/";
    const string Gift = "GetGiftUI/Content_SailGiftUI/";

    [Fact]
    public void TheWelcomeMailIsReadItsItemFetchedThenRemoved()
    {
        EnterLobby("13700001001");
        Click("GreatHallUI/TapUI/btnMail");
        RunUntil("mailItem(Clone)/Unread/Title text=\"欢迎来到欢乐打地鼠\"");
        Click(Mail + "News/BtnDelete");    // 未读的不删

        Click("mailItem(Clone)/btn");
        // Opening the mail marks it read and lists its attachment, a count of 3.
        RunUntil("mailPrizeItem(Clone)/Font text=\"3\"");
        Click(Mail + "MailPopup/btnRelease");
        Click(Mail + "News/BtnDelete");    // 已读但附件未领的也不删

        // 邮件还在：能领取附件
        Click("mailItem(Clone)/btn");
        RunUntil("MailPopup/BtnDelete/txtButton text=\"领取\"");
        Click(Mail + "MailPopup/BtnDelete");
        RunUntil("GetGoodsUI/rectGoods/Goodsitem(Clone)/txtNumber text=\"3\"");
        RunUntil("mailItem(Clone)/Read/State text=\"已读\"");
        // After the 3 are fetched the count is 8, so the account started with 5 of item 1/1. The
        // client's player and the server record must agree.
        Assert.Equal(8, SingleLeon<GameMainController>.Instance.Player.GetItem(1, 1).ItemCount);
        Assert.Equal(8, game.Players.Get("phone:13700001001").Items.Find(i => i.item_id == 1 && i.item_sub_id == 1).item_count);

        Click("GetGoodsUI/BtnBack");

        // 领过的再打开：附件不再显示
        Click("mailItem(Clone)/btn");
        // Reopened after fetching, the popup button shows the other label and no prize item is
        // listed.
        Assert.DoesNotContain("mailPrizeItem(Clone)", RunUntil("MailPopup/BtnDelete/txtButton text=\"确定\""));
        Click(Mail + "MailPopup/btnRelease");
        Click(Mail + "News/BtnDelete");
        RunUntil(Mail + "News/NoMail text=\"暂无邮件\"");
        // Deleting now empties both the panel and the record's Mails.
        Assert.Empty(game.Players.Get("phone:13700001001").Mails);
    }

    [Fact]
    public void TheLoginGiftIsFetchedOnceThenRefused()
    {
        EnterLobby("13700001002");
        Click("GreatHallUI/LeftUI/btnDailyLogin");
        RunUntil(Gift + "rectGoods/Goodsitem(Clone)/txtNumber text=\"2000\"");
        Click(Gift + "btnGoon");
        RunUntil("GetGoodsUI/rectGoods/Goodsitem(Clone)/txtNumber text=\"2000\"");
        // The gift is 2000 coins: 10000 + 2000 = 12000 in the header.
        RunUntil("CoinShowText text=\"12000\"");

        // 再请求一次：服务器拒绝，金币不变
        CLPFDfdL_FirstPackageFetchAck again = null;
        // The listener keeps the ack's Content, and the cast expects that message's content to be
        // a first-package ack.
        Action<Msg> listener = msg => again = (CLPFDfdL_FirstPackageFetchAck)msg.Content;
        SingInstance<MsgCenter>.Instance.AddListener("NET_FIRST_PACKAGE_FETCH_ACK", listener);
        SingInstance<MsgModlManager>.Instance.Get<GameDefineModule>().SendFirstPackageFetchReq(0);
        var clock = Stopwatch.StartNew();
        // Pumps the engine in 0.1 s steps until the ack arrives, and fails after 10 s of
        // wall-clock time.
        while (again == null)
        {
            Assert.True(clock.Elapsed.TotalSeconds < 10, "no answer to the second fetch");
            Wait(0.1f);
        }
        // The listener is removed so it stops writing to this test's variable.
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_FIRST_PACKAGE_FETCH_ACK", listener);
        // The server answers errcode -1, and the record's coins stay at 12000.
        Assert.Equal(-1, again.errcode);
        Assert.Equal(12000, game.Players.Get("phone:13700001002").Currency);

        // 重新登录：礼包已领取
        OpenLoginPage();
        LogIn("13700001002", "abc123");
        RunUntil("CoinShowText text=\"12000\"");
        Wait(1.5f);
        Click("GreatHallUI/LeftUI/btnDailyLogin");
        // After logging in again the gift panel shows the claimed label, and pressing it only
        // gives the already-claimed hint.
        RunUntil(Gift + "btnRelease/Text text=\"已领取\"");
        Click(Gift + "btnRelease");
        RunUntil("HintMsg/txtHint text=\"今日登录奖励已领取\"");
    }

    [Fact]
    public void TheDoubleRewardAfterTheAdGivesTwiceTheGift()
    {
        EnterLobby("13700001003");
        Click("GreatHallUI/LeftUI/btnDailyLogin");
        RunUntil(Gift + "btnRelease/Text text=\"双倍奖励\"");
        Click(Gift + "btnRelease");
        // The double reward is 2 × 2000 = 4000, so the header reads 10000 + 4000 = 14000.
        RunUntil("GetGoodsUI/rectGoods/Goodsitem(Clone)/txtNumber text=\"4000\"");
        RunUntil("CoinShowText text=\"14000\"");
    }
}
