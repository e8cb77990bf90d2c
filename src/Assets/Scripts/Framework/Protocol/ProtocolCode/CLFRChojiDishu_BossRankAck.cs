//////////////////////////////////////////////////////////////////////////////
//   此文件由程序自动生成，请不要手动修改,修改后会被自动覆盖
//////////////////////////////////////////////////////////////////////////////

using System;
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// Reply to a rank request, holding an error code, a counted list of ranked player rows and two
    /// trailing ints. The row count is an int here, so both directions check it: toBinary rejects
    /// more than 100 rows, and fromBinary also rejects negative counts before allocating.
    /// killer_user_id and boss_config_id come after the rows, so where they sit depends on how many
    /// rows were written.
    /// </summary>
    public sealed class CLFRChojiDishu_BossRankAck : INetProtocol
	{
		public const ushort mid = 11;
		public const ushort pid = 35;

		public sbyte errcode;
		public int rank_len;
		///<see cref="rank_len"/>
		public CLFRChojiDishu_BossRankPlayerInfo[] rank_rows;
		public const int rank_rows_max_length = 100;
		public int killer_user_id;
		public int boss_config_id;

		public void toBinary(BinaryWriter bw)
		{
			bw.Write((ushort)mid);			bw.Write((ushort)pid);
			bw.Write(errcode);
			bw.Write(rank_len);
			if (rank_len > rank_rows_max_length)
			{
				throw new Exception(string.Format("CLFRChojiDishu_BossRankAck.rank_rows数组长度超过规定限制，期望:{0} 实际:{1}", rank_rows_max_length, rank_len));
			}

			for( int i = 0; i < rank_len; i++)
				rank_rows[i].toBinary(bw);

			bw.Write(killer_user_id);
			bw.Write(boss_config_id);		}

		public void fromBinary(BinaryReader br)
		{
			try{
			errcode = br.ReadSByte();
			rank_len = br.ReadInt32();
			// This runs before allocation, so a bad count such as 5000 never sizes the array. It
			// throws a plain Exception, not EndOfStreamException, so it passes through the catch
			// below to the caller.
			if (rank_len < 0 || rank_len > rank_rows_max_length)
			{
				throw new Exception(string.Format("CLFRChojiDishu_BossRankAck.rank_rows数组长度超过规定限制，期望:{0} 实际:{1}", rank_rows_max_length, rank_len));
			}
			rank_rows = new CLFRChojiDishu_BossRankPlayerInfo[rank_len];
			for( int i = 0; i < rank_rows.Length; i++ )
			{
				rank_rows[i] = new CLFRChojiDishu_BossRankPlayerInfo();
				rank_rows[i].fromBinary(br);
			}

			// Read only after every row, to match the write order.
			killer_user_id = br.ReadInt32();
			boss_config_id = br.ReadInt32();
 			}
			catch(EndOfStreamException){}
		}
	}
}
