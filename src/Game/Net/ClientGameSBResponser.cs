using DRAROZA;

// 网关的消息：应答都由 NetWorkcCon 的请求回调处理；网关主动发来的只有保持连接，不需要处理
public class ClientGameSBResponser : ClientGameSBResponserBase
{
}
