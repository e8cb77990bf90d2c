/// <summary>
/// 救济金提示 (ROOM_TRYGET_RELIEF 的 isOpen)
/// </summary>
public enum EnumExpandAgain
{
    OpenRelife = 1
}
