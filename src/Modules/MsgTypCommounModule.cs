// 房间界面(HookUI、GopherinfoUI)共用的数据模块；它们只取用它，目前没有数据
[Modules]
public class MsgTypCommounModule : BaseMsgModule
{
    public MsgTypCommounModule()
    {
        // Only sets the base flag; the module has no fields of its own.
        AutoRegister = true;
    }
}
