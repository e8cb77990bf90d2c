/// <summary>
/// 提示框按钮
/// </summary>
public enum EnumMsgBoxType
{
    OK_CANCEL
}
