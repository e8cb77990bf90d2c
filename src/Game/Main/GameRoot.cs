/*
 * Bootstraps the game and runs the hot update. Awake stores the static instance, keeps the object
 * across scenes, creates GameMainController and NetWorkcCon, loads the message modules and starts
 * the WeChat listener. Start opens the hot-fix panel and posts the config-ready event. A hot
 * update runs in order: AddHotUpdateListener stores the callbacks, HotUpdate stores the version
 * and fetches the download URL, checkVersion fills files from the manifest and reports the byte
 * count, and StartHotUpdateDownload then fetches those files. The version and files fields carry
 * state from the check to the download.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using UnityEngine;

// 启动组件：建 GameMainController 和 NetWorkcCon(其它管理器取用即建出)，加载数据模块，打开热更界面；
// 热更：比较服务器上的版本和本地已安装的版本，下载 <OssUrl><版本>/files.txt 列出的文件
public class GameRoot : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; Get returns null before any GameRoot has woken.
    /// </summary>
    private static GameRoot instance;
    /// <summary>
    /// One static client serves every request, with a 30-second limit on each. A timeout ends in
    /// the catch blocks and is reported with code -1.
    /// </summary>
    private static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

    private Action<int> onCheckDone;
    private Action<ProgressType, int, int> onProgress;
    private Action<int, string> onError;
    private Action onComplete;
    private string version;
    /// <summary>
    /// Each entry holds the path listed in the manifest and its listed size in bytes.
    /// </summary>
    private readonly List<KeyValuePair<string, int>> files = new List<KeyValuePair<string, int>>();

    public static GameRoot Get()
    {
        return instance;
    }

    // 热更文件和已安装版本的位置
    public static string HotUpdateFolder
    {
        get { return Path.Combine(Application.persistentDataPath, "HotUpdate"); }
    }

    private static string VersionFile
    {
        get { return Path.Combine(HotUpdateFolder, "version.txt"); }
    }

    private void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
        // GameMainController 在与屏幕同大的 RectTransform 上(ObjFire 按它的 rect 换算坐标)
        GameObject main = new GameObject(typeof(GameMainController).Name, typeof(RectTransform));
        ((RectTransform)main.transform).sizeDelta = new Vector2(Screen.width, Screen.height);
        main.AddComponent<GameMainController>();
        // The value is discarded; reading Instance only forces NetWorkcCon to be created now.
        _ = SingleLeon<NetWorkcCon>.Instance;
        // 带 [Modules] 的模块，以及登录后就要收服务器消息的大厅和房间模块
        MsgModlManager modules = SingInstance<MsgModlManager>.Instance;
        modules.LoadModules();
        // Get is called only to create these modules early; the results are discarded.
        modules.Get<GameDefineModule>();
        modules.Get<GameRoomModule>();
        // 手机平台层的微信授权(CLIENT_AUTHORIZE_REQ)
        WechatAuthorize.Listen();
    }

    private void Start()
    {
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.HotFixUI);
        // 配置表按需从 Resources/Config 读取，直接通知已就绪
        SingInstance<MsgCenter>.Instance.SendMsg(EventCmd.CLIENT_JSON_UPDATE_ACK, this);
    }

    public void AddHotUpdateListener(Action<int> onCheckDone, Action<ProgressType, int, int> onProgress,
        Action<int, string> onError, Action onComplete)
    {
        // A later call replaces all four callbacks. Any of them may be null, because each one is
        // checked before it is invoked.
        this.onCheckDone = onCheckDone;
        this.onProgress = onProgress;
        this.onError = onError;
        this.onComplete = onComplete;
    }

    // 取下载地址和文件列表；已安装这个版本时 onCheckDone(0)，否则 onCheckDone(要下载的字节数)
    public void HotUpdate(string version)
    {
        this.version = version;
        SingleLeon<NetWorkcCon>.Instance.GetDownloadUrl(md5 => checkVersion());
    }

    private async void checkVersion()
    {
        string manifest;
        try
        {
            // OssUrl is concatenated with no separator before the version, so it must already end
            // with a slash.
            manifest = await http.GetStringAsync(GameDefine.OssUrl + version + "/files.txt");
        }
        catch (Exception e)
        {
            reportError(e);
            return;
        }
        // Clearing the list stops repeated checks from adding entries twice.
        files.Clear();
        int total = 0;
        // The manifest has one "path size" pair per line, and empty lines are dropped. Trim strips
        // a trailing \r from CRLF files. A line without a size counts as 0 bytes, so "a.ab 1024"
        // plus "b.ab 2048" gives a total of 3072.
        foreach (string line in manifest.Split('\n', StringSplitOptions.RemoveEmptyEntries))
        {
            string[] parts = line.Trim().Split(' ');
            int size = parts.Length > 1 ? int.Parse(parts[1]) : 0;
            files.Add(new KeyValuePair<string, int>(parts[0], size));
            total += size;
        }
        // If version.txt is missing, installed is empty, so any non-empty version differs from it
        // and the full total is reported. A matching version reports 0 even when files is
        // non-empty.
        string installed = File.Exists(VersionFile) ? File.ReadAllText(VersionFile).Trim() : string.Empty;
        if (onCheckDone != null)
        {
            onCheckDone(installed == version ? 0 : total);
        }
    }

    // 逐个下载文件并保存，每个文件后报告进度，最后记下已安装的版本
    public async void StartHotUpdateDownload()
    {
        int total = 0;
        // The total is recomputed from the list that checkVersion filled, so the check must have
        // finished first.
        files.ForEach(f => total += f.Value);
        int loaded = 0;
        try
        {
            Directory.CreateDirectory(HotUpdateFolder);
            foreach (KeyValuePair<string, int> file in files)
            {
                byte[] data = await http.GetByteArrayAsync(GameDefine.OssUrl + version + "/" + file.Key);
                // Only the file name part is kept, so subfolders in the manifest are flattened,
                // and two entries with the same name in different folders write the same file.
                File.WriteAllBytes(Path.Combine(HotUpdateFolder, Path.GetFileName(file.Key)), data);
                loaded += data.Length;
                if (onProgress != null)
                {
                    // loaded counts the bytes actually received. Math.Max keeps the reported total
                    // at or above loaded: a file listed as 1000 bytes that arrives with 1200
                    // reports 1200 of 1200.
                    onProgress(ProgressType.Download, loaded, Math.Max(total, loaded));
                }
            }
            // version.txt is written only after every file has been saved. After a failure the old
            // version stays, so the next check asks for the download again, while files already
            // written remain on disk.
            File.WriteAllText(VersionFile, version);
        }
        catch (Exception e)
        {
            reportError(e);
            return;
        }
        // onComplete runs outside the try, so an exception it throws is not reported through
        // onError.
        if (onComplete != null)
        {
            onComplete();
        }
    }

    private void reportError(Exception e)
    {
        HttpRequestException httpError = e as HttpRequestException;
        // The HTTP status code is used when the exception carries one; timeouts, IO errors and
        // every other failure give -1.
        int code = httpError != null && httpError.StatusCode.HasValue ? (int)httpError.StatusCode.Value : -1;
        Debug.LogError(string.Format("热更失败：{0} {1}", code, e.Message));
        if (onError != null)
        {
            onError(code, e.Message);
        }
    }
}
