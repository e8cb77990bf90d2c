/*
 * Carries a result code and up to 30 nested CLFRChojiDishu_EnergyFishBoomInfo records. toBinary
 * writes the mid/pid header, errcode, a one-byte count and then each record. fromBinary reads the
 * same fields but not the header, so the caller must have consumed those four bytes first.
 */
using System;
using System.IO;

namespace DRAROZA
{
public sealed class CLFRChojiDishu_EnergyShootAck : INetProtocol
{
    public const ushort mid = 11;
    public const ushort pid = 82;

    public sbyte errcode;


    public sbyte boom_length;
    public CLFRChojiDishu_EnergyFishBoomInfo[] boom_array;
    public const int boom_array_max_length = 30;


    public CLFRChojiDishu_EnergyShootAck()
    {
    }

    public void toBinary(BinaryWriter bw)
    {
        bw.Write(mid);
        bw.Write(pid);


        bw.Write(errcode);


        bw.Write(boom_length);
        if (boom_length > boom_array_max_length)
        {
            throw new System.Exception(string.Format("CLFRChojiDishu_EnergyShootAck.boom_array数组长度超过规定限制，期望:30 实际:{0}", boom_length));
        }
        // The loop runs boom_length times, not boom_array.Length times, so boom_array must hold at
        // least that many non-null entries.
        for (int i = 0; i < boom_length; i++)
        {
            boom_array[i].toBinary(bw);
        }
    }



    public void fromBinary(BinaryReader br)
    {
        try
        {


            errcode = br.ReadSByte();

            boom_length = br.ReadSByte();
            if (boom_length < 0 || boom_length > boom_array_max_length)
            {
                throw new System.Exception(string.Format("CLFRChojiDishu_EnergyShootAck.boom_array数组长度超过规定限制，期望:30 实际:{0}", boom_length));
            }
            // Allocating exactly boom_length entries keeps boom_array.Length equal to the count
            // after a read.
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
