/*
 * Same layout as the balance ack, but with an Int32 seat_id where errcode would be: header,
 * seat_id, Int64 win_currency, Int32 multiple, 20 bytes in total. A truncated stream ends the read
 * quietly and leaves unread fields as they were.
 */
using System.IO;

namespace DRAROZA
{
public sealed class CLFRChojiDishu_TreasureGameBalanceNtf : INetProtocol
{
    public const ushort mid = 11;
    public const ushort pid = 88;

    public int seat_id;

    public long win_currency;
    public int multiple;


    public CLFRChojiDishu_TreasureGameBalanceNtf()
    {
    }

    public void toBinary(BinaryWriter bw)
    {
        bw.Write(mid);
        bw.Write(pid);


        bw.Write(seat_id);

        bw.Write(win_currency);
        bw.Write(multiple);
    }



    public void fromBinary(BinaryReader br)
    {
        try
        {


            seat_id = br.ReadInt32();

            win_currency = br.ReadInt64();
            multiple = br.ReadInt32();
        }
        catch (EndOfStreamException)
        {

        }
    }


}
}
