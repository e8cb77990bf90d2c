/// <summary>
/// 进入/退出服务 (发给网关的 action)
/// </summary>
public enum EnumAccessServiceType
{
    JoinGame = 1,
    QuitGame = 2
}
