/*
 * Carries no fields: toBinary emits only the four-byte mid 11 / pid 79 header, and fromBinary
 * reads nothing.
 */
using System.IO;

namespace DRAROZA
{
public sealed class CLFRChojiDishu_EnergyStoreReq : INetProtocol
{
    public const ushort mid = 11;
    public const ushort pid = 79;

    public CLFRChojiDishu_EnergyStoreReq()
    {
    }

    public void toBinary(BinaryWriter bw)
    {
        bw.Write(mid);
        bw.Write(pid);
    }



    public void fromBinary(BinaryReader br)
    {
        try
        {
        }
        catch (EndOfStreamException)
        {

        }
    }


}
}
