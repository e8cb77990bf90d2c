/*
 * Carries an aim angle and up to 30 related fish ids. After the header the layout is an Int32
 * angle, an sbyte count, then that many Int32 ids.
 */
using System;
using System.IO;

namespace DRAROZA
{
public sealed class CLFRChojiDishu_EnergyShootReq : INetProtocol
{
    public const ushort mid = 11;
    public const ushort pid = 81;

    public int angle;

    public sbyte related_fish_len;
    public int[] related_fish_array;
    public const int related_fish_array_max_length = 30;


    public CLFRChojiDishu_EnergyShootReq()
    {
    }

    public void toBinary(BinaryWriter bw)
    {
        bw.Write(mid);
        bw.Write(pid);


        bw.Write(angle);

        bw.Write(related_fish_len);
        if (related_fish_len > related_fish_array_max_length)
        {
            throw new System.Exception(string.Format("CLFRChojiDishu_EnergyShootReq.related_fish_array数组长度超过规定限制，期望:30 实际:{0}", related_fish_len));
        }
        // With two ids the message is 2+2+4+1+8 = 17 bytes; related_fish_array must hold at least
        // related_fish_len entries.
        for (int i = 0; i < related_fish_len; i++)
        {
            bw.Write(related_fish_array[i]);
        }
    }



    public void fromBinary(BinaryReader br)
    {
        try
        {
            angle = br.ReadInt32();

            related_fish_len = br.ReadSByte();
            // On read the count must lie in 0..30. Any other value throws before allocation, and
            // the exception escapes because only EndOfStreamException is caught.
            if (related_fish_len < 0 || related_fish_len > related_fish_array_max_length)
            {
                throw new System.Exception(string.Format("CLFRChojiDishu_EnergyShootReq.related_fish_array数组长度超过规定限制，期望:30 实际:{0}", related_fish_len));
            }
            related_fish_array = new int[related_fish_len];
            for (int i = 0; i < related_fish_array.Length; i++)
            {
                related_fish_array[i] = br.ReadInt32();
            }
        }
        catch (EndOfStreamException)
        {

        }
    }


}
}
