/*
 * Serializes a seat, an angle, up to 30 fish ids and up to 30 CLFRChojiDishu_EnergyFishBoomInfo
 * records, with a signed one-byte count before each list. toBinary writes the header first, but
 * fromBinary reads from seat_id on, so the header must already be consumed. Before allocating,
 * fromBinary checks that each count is in 0..30; a bad count throws a plain Exception, which its
 * EndOfStreamException handler does not catch.
 */
using System;
using System.IO;

namespace DRAROZA
{
public sealed class CLFRChojiDishu_EnergyShootNtf : INetProtocol
{
    public const ushort mid = 11;
    public const ushort pid = 83;

    public int seat_id;

    public int angle;

    /// <summary>
    /// related_fish_len, not the array length, sets how many ids are written, so the array may be
    /// longer than the count but never shorter.
    /// </summary>
    public sbyte related_fish_len;
    public int[] related_fish_array;
    public const int related_fish_array_max_length = 30;

    public sbyte boom_length;
    public CLFRChojiDishu_EnergyFishBoomInfo[] boom_array;
    public const int boom_array_max_length = 30;


    public CLFRChojiDishu_EnergyShootNtf()
    {
    }

    public void toBinary(BinaryWriter bw)
    {
        bw.Write(mid);
        bw.Write(pid);


        bw.Write(seat_id);

        bw.Write(angle);

        bw.Write(related_fish_len);
        // This literal 30, like the one at boom_length, matches both max-length constants; change
        // them together.
        if (related_fish_len > 30)
        {
            throw new System.Exception(string.Format("CLFRChojiDishu_EnergyShootNtf.related_fish_array数组长度超过规定限制，期望:30 实际:{0}", related_fish_len));
        }
        for (int i = 0; i < related_fish_len; i++)
        {
            bw.Write(related_fish_array[i]);
        }


        bw.Write(boom_length);
        if (boom_length > 30)
        {
            throw new System.Exception(string.Format("CLFRChojiDishu_EnergyShootNtf.boom_array数组长度超过规定限制，期望:30 实际:{0}", boom_length));
        }
        for (int i = 0; i < boom_length; i++)
        {
            boom_array[i].toBinary(bw);
        }
    }



    public void fromBinary(BinaryReader br)
    {
        try
        {


            // Example: seat_id 2, angle 90, two fish ids and no booms take 4+4+1+8+1 = 18 bytes
            // after the header.
            seat_id = br.ReadInt32();

            angle = br.ReadInt32();

            related_fish_len = br.ReadSByte();
            if (related_fish_len < 0 || related_fish_len > related_fish_array_max_length)
            {
                throw new System.Exception(string.Format("CLFRChojiDishu_EnergyShootNtf.related_fish_array数组长度超过规定限制，期望:30 实际:{0}", related_fish_len));
            }
            related_fish_array = new int[related_fish_len];
            for (int i = 0; i < related_fish_array.Length; i++)
            {
                related_fish_array[i] = br.ReadInt32();
            }


            boom_length = br.ReadSByte();
            if (boom_length < 0 || boom_length > boom_array_max_length)
            {
                throw new System.Exception(string.Format("CLFRChojiDishu_EnergyShootNtf.boom_array数组长度超过规定限制，期望:30 实际:{0}", boom_length));
            }
            boom_array = new CLFRChojiDishu_EnergyFishBoomInfo[boom_length];
            for (int i = 0; i < boom_array.Length; i++)
            {
                boom_array[i] = new CLFRChojiDishu_EnergyFishBoomInfo();
                boom_array[i].fromBinary(br);
            }
        }
        catch (EndOfStreamException)
        {

        }
    }


}
}
