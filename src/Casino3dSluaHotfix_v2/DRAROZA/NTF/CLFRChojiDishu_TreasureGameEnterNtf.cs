/*
 * Carries a list of up to 1000 signed bytes followed by a refer_fish_id. Unlike the one-byte
 * counts in the other messages, object_length is a full Int32, because an sbyte count could not
 * hold 1000.
 */
using System;
using System.IO;

namespace DRAROZA
{
public sealed class CLFRChojiDishu_TreasureGameEnterNtf : INetProtocol
{
    public const ushort mid = 11;
    public const ushort pid = 84;

    public int object_length;
    public sbyte[] object_array;
    public const int object_array_max_length = 1000;

    public int refer_fish_id;


    public CLFRChojiDishu_TreasureGameEnterNtf()
    {
    }

    public void toBinary(BinaryWriter bw)
    {
        bw.Write(mid);
        bw.Write(pid);


        // refer_fish_id comes after the variable-length list, so a reader can only reach it by
        // first walking object_length bytes; with 10 objects the message is 2+2+4+10+4 = 22 bytes.
        bw.Write(object_length);
        if (object_length > object_array_max_length)
        {
            throw new System.Exception(string.Format("CLFRChojiDishu_TreasureGameEnterNtf.object_array数组长度超过规定限制，期望:1000 实际:{0}", object_length));
        }
        for (int i = 0; i < object_length; i++)
        {
            bw.Write(object_array[i]);
        }

        bw.Write(refer_fish_id);
    }



    public void fromBinary(BinaryReader br)
    {
        try
        {


            object_length = br.ReadInt32();
            // The range check runs before allocation, so a bad count never creates an array; a
            // valid 0 gives an empty array, and refer_fish_id is read next.
            if (object_length < 0 || object_length > object_array_max_length)
            {
                throw new System.Exception(string.Format("CLFRChojiDishu_TreasureGameEnterNtf.object_array数组长度超过规定限制，期望:1000 实际:{0}", object_length));
            }
            object_array = new sbyte[object_length];
            for (int i = 0; i < object_array.Length; i++)
            {
                object_array[i] = br.ReadSByte();
            }

            refer_fish_id = br.ReadInt32();
        }
        catch (EndOfStreamException)
        {

        }
    }


}
}
