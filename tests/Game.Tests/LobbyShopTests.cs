/*
 * Tests buy and forge requests for what they take and give. Each test presets the server record
 * (Diamond, UnlockGun, Items, GoldenFrom) before or after entering the lobby. It then checks both
 * the lobby header texts and the record, including the per-day counts in ShopBought. A starting
 * account shows 10000 gold and 100 diamonds.
 */
using System.Linq;
using GopherServer;
using Xunit;

// 大厅的商城和锻造：服务器按商城表和锻造表从玩家记录里扣、给、记次数
[Collection("Engine")]
public class LobbyShopTests : GameFlow
{
    /// <summary>
    /// Header text prefixes, and the path of the first row in the shop's list.
    /// </summary>
    const string Diamonds = "GreatHallUI/TapUI/Details/Diamond/DiamondShowText text=";
    const string Gold = "GreatHallUI/TapUI/Details/Coin/CoinShowText text=";
    const string FirstRow = "GetGoldUI/Content_Recharge/scrollView/Content/GetMoneyInfo(Clone)";

    // 商城的道具页：第一行是炮台礼包(50钻石，每日1次)
    static void OpenItemPage()
    {
        Click("GreatHallUI/DownUI/MainShopButton");
        RunUntil(FirstRow + " [click]");
        // Switching to the item tab makes FirstRow the turret gift.
        Click("GetGoldUI/Content_Recharge/togGroup/togItem");
    }

    [Fact]
    public void ABuyWithDiamondsTakesThePriceGivesTheGiftAndCountsTheDay()
    {
        EnterLobby("13700000001");
        OpenItemPage();
        RunUntil(FirstRow + "/txtItemCount text=\"当日剩余次数：1\"");
        Click(FirstRow);
        RunUntil("GetGoodsUI/rectGoods/Goodsitem(Clone)/txtNumber text=\"5\"");
        // The buy costs 50 diamonds: 100 − 50 = 50, and the day's remaining count drops from 1 to
        // 0.
        RunUntil(Diamonds + "\"50\"");
        RunUntil(FirstRow + "/txtItemCount text=\"当日剩余次数：0\"");
        // The gift gave 5 of item 2/1 and the record holds 10, so the account started with 5.
        Assert.Equal(10, Record("13700000001").Items.Single(i => i.item_id == 2 && i.item_sub_id == 1).item_count);
    }

    [Fact]
    public void TheRowsShowTheirPricesInYuanOrDiamonds()
    {
        EnterLobby("13700000007");
        Click("GreatHallUI/DownUI/MainShopButton");
        // The default tab prices its first row in yuan (6), and the item tab prices it in diamonds
        // (50).
        RunUntil(FirstRow + "/imgPay/price0/txtPrice text=\"6\"");
        Click("GetGoldUI/Content_Recharge/togGroup/togItem");
        RunUntil(FirstRow + "/imgPay/price0/txtPrice text=\"50\"");
    }

    [Fact]
    public void APaidItemStaysUnpaidAndNothingChanges()
    {
        EnterLobby("13700000002");
        Click("GreatHallUI/TapUI/Details/Diamond/DiamondShowButton");
        RunUntil(FirstRow + " [click]");
        Click(FirstRow);
        RunUntil("PMoneyUI/MoneyFont text=\"￥6\"");
        Click("PMoneyUI/Scroll View/Content/PMoneyUIItem(Clone)");
        // Choosing a payment entry gets error code 1, and both the header and the record keep 100
        // diamonds.
        Assert.Contains(Diamonds + "\"100\"", RunUntil("HintMsg/txtHint text=\"操作失败(错误码 1)\""));
        Assert.Equal(100, Record("13700000002").Diamond);
    }

    // 客户端以为钻石够(在别处花掉了)：服务器按记录拒绝，不扣不给不计数
    [Fact]
    public void TooFewDiamondsGetTheAcksRefusal()
    {
        EnterLobby("13700000003");
        // This is set after EnterLobby, so the header still shows the old balance.
        Record("13700000003").Diamond = 10;
        OpenItemPage();
        RunUntil(FirstRow + "/txtItemCount text=\"当日剩余次数：1\"");
        Click(FirstRow);
        RunUntil("HintMsg/txtHint text=\"操作失败(错误码 1)\"");
        Assert.Equal(10, Record("13700000003").Diamond);
        // An empty ShopBought means the refused buy was not counted for the day.
        Assert.Empty(Record("13700000003").ShopBought);
    }

    [Fact]
    public void AForgeRaisesTheHammerForTheTablesGold()
    {
        EnterLobby("13700000004");
        Click("GreatHallUI/LeftUI/btnForge");
        RunUntil("ForgeHammerUI/bg/Des/NextPanel/cast text=\"x20\"");
        Click("ForgeHammerUI/bg/btnForge");
        RunUntil("HintMsg/txtHint text=\"锻造成功！\"");
        // Forging costs the shown 20 gold. The next level's cost becomes 50 and its second star
        // appears.
        Assert.Contains("imgStars2/star2", RunUntil("ForgeHammerUI/bg/Des/NextPanel/cast text=\"x50\""));
        // 10000 − 20 = 9980 in the header, and the record's UnlockGun becomes 20.
        RunUntil(Gold + "\"9980\"");
        Assert.Equal(20, Record("13700000004").UnlockGun);
    }

    // 第4级要1000金币和5个锻造水晶：少了水晶就拒绝，什么也不扣
    [Fact]
    public void AForgeMissingItsItemsIsRefused()
    {
        PlayerRecord record = Record("13700000005");
        record.UnlockGun = 50;
        // These are set before EnterLobby, so the client loads the level-50 hammer and the missing
        // items.
        record.Items.RemoveAll(i => i.item_id == 2);
        EnterLobby("13700000005");
        Click("GreatHallUI/LeftUI/btnForge");
        RunUntil("ForgeHammerUI/bg/Des/NextPanel/cast text=\"x1000\"");
        Click("ForgeHammerUI/bg/btnForge");
        // Error code 3 leaves the gold at 10000 and UnlockGun at 50.
        Assert.Contains(Gold + "\"10000\"", RunUntil("HintMsg/txtHint text=\"操作失败(错误码 3)\""));
        Assert.Equal(50, record.UnlockGun);
    }

    // 锤子每5秒产出它那一级的金币；收获后金币到账，从头再算
    [Fact]
    public void TheHammersGoldIsItsLevelsYieldEveryFiveSeconds()
    {
        PlayerRecord record = Record("13700000006");
        EnterLobby("13700000006");
        // Starting the clock 11 s back gives two whole 5-second periods. The panel then shows 20,
        // so the starting hammer yields 10 per period.
        record.GoldenFrom = System.DateTime.UtcNow.AddSeconds(-11);
        Click("GreatHallUI/LeftUI/btnForge");
        RunUntil("ForgeHammerUI/bg/changePage/ConPanel/coinNum text=\"20\"");
        Click("ForgeHammerUI/bg/changePage/ConPanel/btnGetCoin");
        RunUntil(Gold + "\"10020\"");
        // Collecting adds 20 (10000 → 10020) and sets the counter back to 0.
        RunUntil("ForgeHammerUI/bg/changePage/ConPanel/coinNum text=\"0\"");
    }
}
