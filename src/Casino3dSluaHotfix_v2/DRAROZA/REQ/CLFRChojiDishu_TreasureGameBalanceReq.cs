/*
 * Carries up to 1000 signed-byte results, with an Int32 count before them, after the mid 11 / pid
 * 86 header.
 */
using System;
using System.IO;

namespace DRAROZA
{
public sealed class CLFRChojiDishu_TreasureGameBalanceReq : INetProtocol
{
    public const ushort mid = 11;
    public const ushort pid = 86;

    public int result_length;
    public sbyte[] result_array;
    public const int result_array_max_length = 1000;


    public CLFRChojiDishu_TreasureGameBalanceReq()
    {
    }

    public void toBinary(BinaryWriter bw)
    {
        bw.Write(mid);
        bw.Write(pid);


        // result_length, not result_array.Length, drives the loop, so the array must be at least
        // that long; five results give 2+2+4+5 = 13 bytes.
        bw.Write(result_length);
        if (result_length > result_array_max_length)
        {
            throw new System.Exception(string.Format("CLFRChojiDishu_TreasureGameBalanceReq.result_array数组长度超过规定限制，期望:1000 实际:{0}", result_length));
        }
        for (int i = 0; i < result_length; i++)
        {
            bw.Write(result_array[i]);
        }
    }



    public void fromBinary(BinaryReader br)
    {
        try
        {


            result_length = br.ReadInt32();
            // Valid counts are 0..1000, and a zero count gives an empty array. A negative or
            // larger value throws an Exception that the EndOfStreamException handler does not
            // catch.
            if (result_length < 0 || result_length > result_array_max_length)
            {
                throw new System.Exception(string.Format("CLFRChojiDishu_TreasureGameBalanceReq.result_array数组长度超过规定限制，期望:1000 实际:{0}", result_length));
            }
            result_array = new sbyte[result_length];
            for (int i = 0; i < result_array.Length; i++)
            {
                result_array[i] = br.ReadSByte();
            }
        }
        catch (EndOfStreamException)
        {

        }
    }


}
}
