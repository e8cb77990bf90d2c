/*
 * Defines four binary messages under module 2, with message ids 201 to 204: a last-game query
 * reply, a rank reward fetch request, its reply carrying up to 100 items, and an ad playback
 * request. Each toBinary writes the module and message ids as two unsigned 16-bit values, then the
 * fields in declaration order. Each fromBinary reads the same fields in the same order, but not
 * the two ids. On a truncated stream, reading stops at the first missing field, and later fields
 * keep their prior values.
 */
using System;
using System.IO;
using System.Text;


namespace DRAROZA {
public sealed class CLPFDfdL_LastGameQueryAck : INetProtocol
{
    /// <summary>
    /// Module id shared by all four messages, while pid picks the message within it; toBinary
    /// writes both as literals rather than through these constants.
    /// </summary>
    public  const ushort mid = 2;   
    public  const ushort pid = 201;
    
       public sbyte errcode;
       
       /// <summary>
       /// 群组ID
       /// </summary>
       public int group_id;
       
       /// <summary>
       /// 服务ID
       /// </summary>
       public int service_id;
       
       /// <summary>
       /// AppID
       /// </summary>
       public string app_id;
       
    public CLPFDfdL_LastGameQueryAck()
    {
    }

    public void toBinary(BinaryWriter bw)
    {
        
        // The header comes first: the module id, then the message id, two bytes each, before the
        // body.
        bw.Write((ushort)2);
        bw.Write((ushort)201);
        bw.Write((sbyte)errcode);
        bw.Write((int)group_id);
        bw.Write((int)service_id);
        NetHelper.SafeWriteString(bw, app_id, 64);
           
    }
    
    public void fromBinary(BinaryReader br)
    {
        try
        {
        
            errcode = br.ReadSByte();
          
            group_id = br.ReadInt32();
          
            service_id = br.ReadInt32();
            // The string is read as an unsigned 16-bit byte count followed by that many UTF-8
            // bytes, so a count of 0 gives an empty string.
            app_id = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
        }
        catch (EndOfStreamException){}
    }    
};

public sealed class CLPFDfdL_RankRewardFetchReq : INetProtocol
{
    public  const ushort mid = 2;   
    public  const ushort pid = 202;
    
       /// <summary>
       /// 排行榜类型
       /// </summary>
       public sbyte rank_type;
       
    public CLPFDfdL_RankRewardFetchReq()
    {
    }

    public void toBinary(BinaryWriter bw)
    {
        
        bw.Write((ushort)2);
        bw.Write((ushort)202);
        bw.Write((sbyte)rank_type);
           
    }
    
    public void fromBinary(BinaryReader br)
    {
        try
        {
        
            rank_type = br.ReadSByte();
        }
        catch (EndOfStreamException){}
    }    
};

public sealed class CLPFDfdL_RankRewardFetchAck : INetProtocol
{
    public  const ushort mid = 2;   
    public  const ushort pid = 203;
    
			
    public const int items_max_length = 100;
       public sbyte errcode;
       
       public int item_len;
       
       public CLPFDfdL_ItemInfo[] items;
    public CLPFDfdL_RankRewardFetchAck()
    {
    }

    public void toBinary(BinaryWriter bw)
    {
        
        bw.Write((ushort)2);
        bw.Write((ushort)203);
        bw.Write((sbyte)errcode);
        bw.Write((int)item_len);
        // Counts above 100 throw. The loop writes items[0] through items[item_len-1], so items
        // must hold at least item_len entries, and a count of 0 writes no items.
        if (item_len > 100) throw new Exception(string.Format("CLPFDfdL_RankRewardFetchAck.items数组长度超过规定限制，期望:100 实际:{0}", item_len));
        for (int items_Idx = 0; items_Idx < item_len; items_Idx++)
        {
            items[items_Idx].toBinary(bw);
        
        }
    }
    
    public void fromBinary(BinaryReader br)
    {
        try
        {
        
            errcode = br.ReadSByte();
          
            item_len = br.ReadInt32();
            // A negative or over-limit count is rejected before allocating; a count of 3, for
            // example, builds three items, each decoded from the stream in turn.
            if (item_len < 0 || item_len > items_max_length) throw new Exception(string.Format("CLPFDfdL_RankRewardFetchAck.items数组长度超过规定限制，期望:100 实际:{0}", item_len));
            items = new CLPFDfdL_ItemInfo[item_len];
            for (int Idx = 0; Idx < items.Length; Idx++)
            {
                items[Idx] = new CLPFDfdL_ItemInfo();
                items[Idx].fromBinary(br);
            }
        }
        catch (EndOfStreamException){}
    }    
};

public sealed class CLPFDfdL_PlayAdsReq : INetProtocol
{
    public  const ushort mid = 2;   
    public  const ushort pid = 204;
    
       public int mtype;
       
       public int adsfirsttype;
       
       public int adssecondtype;
       
    public CLPFDfdL_PlayAdsReq()
    {
    }

    public void toBinary(BinaryWriter bw)
    {
        
        bw.Write((ushort)2);
        bw.Write((ushort)204);
        // Three 32-bit integers follow the header, making a 12-byte body.
        bw.Write((int)mtype);
        bw.Write((int)adsfirsttype);
        bw.Write((int)adssecondtype);
           
    }
    
    public void fromBinary(BinaryReader br)
    {
        try
        {
        
            mtype = br.ReadInt32();
          
            adsfirsttype = br.ReadInt32();
          
            adssecondtype = br.ReadInt32();
        }
        catch (EndOfStreamException){}
    }    
};

}
