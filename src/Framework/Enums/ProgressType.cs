/// <summary>
/// 热更进度的阶段
/// </summary>
public enum ProgressType
{
    Download
}
