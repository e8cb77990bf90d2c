/*
 * Holds process-wide settings and state as mutable static fields: server and login choices,
 * current scene and room, hit rates, auto-hit options, the UIs to preload, and volume lookup. No
 * field is guarded, so any code may overwrite one, and the defaults shown apply until something
 * does.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 全局设置和状态.
/// </summary>
public static class GameDefine
{
    // 新手引导步骤(GameDefineModule.CheckFishingGuide的参数)
    public enum EnumFishGuide
    {
        /// <summary>
        /// These numbers are what CheckFishingGuide receives, so renumbering changes which step it
        /// sees.
        /// </summary>
        Home = 0,
        FirstPackage = 1,
        Room = 2,
    }

    #region 服务器和登录

    // 网关地址，由web接口(GetIpPort)填入
    public static string Ip = "127.0.0.1";
    public static int Port = 0;
    // 热更下载地址和推广地址，由web接口(GetDownloadUrl)填入
    public static string OssUrl = string.Empty;
    public static string PopularizeUrl = string.Empty;
    // 握手请求的平台号
    public static int Platform = 1;
    // 登录方式：0 未选择，1 设备号(游客)，2 手机账号，4 第三方；其它值不发送登录请求
    public static int LoginType = 0;
    // 登录令牌(手机账号登录时为web接口返回的token)
    public static string LoginToken = string.Empty;
    public static string OpeninstallToken = string.Empty;

    #endregion

    #region 场景和房间

    public static int SiteId = 1;
    public static int RoomConfigID = 1;
    // 房间视角：1 正面
    public static int RoomViewAngle = 1;
    // 1 在选择界面选了房间，进入房间应答才处理；大厅进入场地时为0
    public static int enterfishroom = 0;
    public static int FirstEnterHall = 0;
    public static bool IsInFishingGame = false;
    public static bool haveboss = false;
    // 当前场景(LoadingGameUI 切场景时设置)
    public static EnumSceneType SceneType = EnumSceneType.MainScene;
    // 房间里自己的座位数据(进入房间后由座位面板设置)
    public static RoomPlayer playerSelfData;
    // Boss 奖励飘出的位置
    public static Vector3 bossHitPosition = Vector3.zero;

    #endregion

    #region 打击

    // 射线检测的层：所有层
    public static int FishLayer = ~0;
    // 每秒打击次数和速度倍率，进入房间时由全局配置覆盖
    public static double NormalBulletShootRate = 4;
    public static double PenetrateBulletShootRate = 4;
    public static double NormalBulletSpeedRate = 1;
    public static double PenetrateBulletSpeedRate = 1;
    public static bool IsClone = false;
    public static bool IsRage = false;
    public static bool Isthaw = false;
    public static bool MouseHitp = false;
    // 连击间隔(秒)和剩余时间
    public static float resetTime = 0.3f;
    /// <summary>
    /// The remaining time starts at the full interval, 0.3 s, the same as resetTime.
    /// </summary>
    public static float timelong = 0.3f;

    #endregion

    #region 自动打击(HookUI)

    public static bool isAuto = false;
    // 0 按时间，1 按金币
    public static int hookuiType = 0;
    public static int autohitLimit = 0;
    // 小时
    public static float autoTime = 0f;
    /// <summary>
    /// The coin target applies when hookuiType is 1. autoTime applies when hookuiType is 0.
    /// </summary>
    public static long autoGold = 0L;

    #endregion

    #region 界面

    // 热更完成后预加载的界面：大厅及大厅打开的界面
    public static UIKeyManager[] preloadUIArray =
    {
        UIKeyManager.GreatHallUI,
        UIKeyManager.LoadingGameUI,
        UIKeyManager.GameSelectUI,
        UIKeyManager.PlayerlInfoUI,
        UIKeyManager.SettingGameUI,
        UIKeyManager.MailPanelUI,
        UIKeyManager.GetGoldUI,
        UIKeyManager.GetGiftUI,
        UIKeyManager.ForgeHammerUI,
        UIKeyManager.BindCallUI,
    };

    #endregion

    #region 声音设置

    /// <summary>
    /// These are PlayerPrefs keys. Renaming one orphans the volume already saved under the old key.
    /// </summary>
    public static string musicKey = "MusicVolume";
    public static string soundKey = "SoundVolume";

    /// <summary>读设置值(音量保存在PlayerPrefs)，未设置时为1.</summary>
    public static float GetValue(string key)
    {
        // PlayerPrefs.GetFloat returns the default 1 when the key was never saved, so a fresh
        // install plays at full volume.
        return PlayerPrefs.GetFloat(key, 1f);
    }

    #endregion
}
