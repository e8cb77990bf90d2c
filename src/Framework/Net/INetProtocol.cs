/*
 * Three interfaces for messages: a protocol writes and reads its own binary fields, and a
 * responser decodes a frame it recognises and hands the message to a reactor.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 协议消息接口：写入和读取二进制流.
    /// </summary>
    public interface INetProtocol
    {
        void toBinary(BinaryWriter bw);

        void fromBinary(BinaryReader br);
    }

    /// <summary>
    /// 反应器接口：收到一条消息.
    /// </summary>
    public interface INetReactor
    {
        void onRecvMsg(INetProtocol proto);
    }

    /// <summary>
    /// 消息分发接口：读出一条消息并交给反应器，不属于自己的大类返回false.
    /// </summary>
    public interface INetResponser
    {
        bool processPackage(BinaryReader br, INetReactor reactor, out INetProtocol responseProto);
    }
}
