/// <summary>
/// 场景
/// </summary>
public enum EnumSceneType
{
    MainScene,
    GopherScene
}
