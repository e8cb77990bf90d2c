/*
 * Encodes errcode, win_currency and multiple after the mid/pid header, 2+2+1+8+4 = 17 bytes in
 * all. fromBinary expects the reader to be past the header already; on a truncated stream it stops
 * reading quietly, and later fields keep their earlier values.
 */
using System.IO;

namespace DRAROZA
{
public sealed class CLFRChojiDishu_TreasureGameBalanceAck : INetProtocol
{
    public const ushort mid = 11;
    public const ushort pid = 87;

    public sbyte errcode;

    public long win_currency;
    public int multiple;


    public CLFRChojiDishu_TreasureGameBalanceAck()
    {
    }

    public void toBinary(BinaryWriter bw)
    {
        bw.Write(mid);
        bw.Write(pid);


        bw.Write(errcode);

        bw.Write(win_currency);
        bw.Write(multiple);
    }



    public void fromBinary(BinaryReader br)
    {
        try
        {


            errcode = br.ReadSByte();

            win_currency = br.ReadInt64();
            multiple = br.ReadInt32();
        }
        catch (EndOfStreamException)
        {

        }
    }


}
}
