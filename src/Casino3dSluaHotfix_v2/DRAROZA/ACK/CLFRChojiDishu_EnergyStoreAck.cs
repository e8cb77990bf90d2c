/*
 * Encodes a result code and a 64-bit energy_delta after the mid 11 / pid 80 header, 13 bytes in
 * all. fromBinary starts at errcode; if the stream runs out, the fields not yet read keep their
 * prior values.
 */
using System.IO;

namespace DRAROZA
{
public sealed class CLFRChojiDishu_EnergyStoreAck : INetProtocol
{
    public const ushort mid = 11;
    public const ushort pid = 80;

    public sbyte errcode;
    public long energy_delta;


    public CLFRChojiDishu_EnergyStoreAck()
    {
    }

    public void toBinary(BinaryWriter bw)
    {
        bw.Write(mid);
        bw.Write(pid);


        bw.Write(errcode);
        bw.Write(energy_delta);
    }



    public void fromBinary(BinaryReader br)
    {
        try
        {


            errcode = br.ReadSByte();
            energy_delta = br.ReadInt64();
        }
        catch (EndOfStreamException)
        {

        }
    }


}
}
