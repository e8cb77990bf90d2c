/*
 * Stores the music and effect volumes in PlayerPrefs and logs play requests in place of playing
 * audio. It tracks the current music path and the names of looping effects. Both are compared by
 * the part after the last slash, so a full path and a bare name match.
 */
using System.Collections.Generic;
using UnityEngine;

// 声音：背景音乐与音效的音量存在 PlayerPrefs（键与读法见 GameDefine）；这里没有音频设备，播放只记日志
public class SoundClipManager : SingleLeon<SoundClipManager>
{
    private string currentMusic;
    private readonly HashSet<string> loopingEffects = new HashSet<string>();

    public float GetBGMVolumScale()
    {
        return GameDefine.GetValue(GameDefine.musicKey);
    }

    public void SetBGMVolumScale(float value)
    {
        // The value is clamped to 0..1 and saved at once; for example, 1.5 is stored as 1.
        PlayerPrefs.SetFloat(GameDefine.musicKey, Mathf.Clamp01(value));
        PlayerPrefs.Save();
    }

    public float GetEFFVolumScale()
    {
        return GameDefine.GetValue(GameDefine.soundKey);
    }

    public void SetEFFVolumScale(float value)
    {
        PlayerPrefs.SetFloat(GameDefine.soundKey, Mathf.Clamp01(value));
        PlayerPrefs.Save();
    }

    // path 如 "AudioPrefab/dmain"
    public void PlayMusic(string path)
    {
        currentMusic = path;
        Debug.Log(string.Format("[sound] music {0} volume {1}", path, GetBGMVolumScale()));
    }

    // name 为不带目录的名字，如 "dmain"
    public bool IsPlayMusic(string name)
    {
        return currentMusic != null && clipName(currentMusic) == clipName(name);
    }

    public void PlaySoundEff2D(string path, bool loop = false, float volume = 1f)
    {
        float scaled = volume * GetEFFVolumScale();
        // An effect with zero effective volume, such as volume 1 with an effect volume of 0, is
        // skipped. If it was looping, it is also not registered, so StopSoundEff finds nothing.
        if (scaled <= 0f)
        {
            return;
        }
        if (loop)
        {
            loopingEffects.Add(clipName(path));
        }
        Debug.Log(string.Format("[sound] effect {0}{1} volume {2}", path, loop ? " (loop)" : string.Empty, scaled));
    }

    public void StopSoundEff(string name)
    {
        if (loopingEffects.Remove(clipName(name)))
        {
            Debug.Log("[sound] stop " + name);
        }
    }

    private static string clipName(string path)
    {
        int slash = path.LastIndexOf('/');
        // "AudioPrefab/dmain" gives "dmain"; a path with no slash is returned unchanged.
        return slash >= 0 ? path.Substring(slash + 1) : path;
    }
}
