/*
 * Writes seat_id and refer_fish_id as two Int32 values after the mid 11 / pid 85 header, 12 bytes
 * in all. fromBinary reads only the two ints, so the caller must strip the header first.
 */
using System.IO;

namespace DRAROZA
{
public sealed class CLFRChojiDishu_TreasureGameAppearForOtherPlayerNtf : INetProtocol
{
    public const ushort mid = 11;
    public const ushort pid = 85;

    public int seat_id;
    public int refer_fish_id;


    public CLFRChojiDishu_TreasureGameAppearForOtherPlayerNtf()
    {
    }

    public void toBinary(BinaryWriter bw)
    {
        bw.Write(mid);
        bw.Write(pid);


        bw.Write(seat_id);
        bw.Write(refer_fish_id);
    }



    public void fromBinary(BinaryReader br)
    {
        try
        {


            seat_id = br.ReadInt32();
            refer_fish_id = br.ReadInt32();
        }
        catch (EndOfStreamException)
        {

        }
    }


}
}
