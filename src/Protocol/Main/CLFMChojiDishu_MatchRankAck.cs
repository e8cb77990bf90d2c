/*
 * Match-ranking reply (mid 10, pid 8): the player's daily and weekly scores, the weekly leader and
 * up to 100 rank sections. toBinary writes the mid/pid header and then the fields. fromBinary
 * reads the same fields in the same order, starting after the header. On the read side the body is
 * six int32 values around one ushort-length-prefixed UTF-8 nickname, then the count and that many
 * section records.
 */
using System;
using System.IO;
using System.Text;

namespace DRAROZA
{
	/// <summary>
	/// 赛事排行榜--响应
	/// </summary>
	public sealed class CLFMChojiDishu_MatchRankAck: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 10;
		public const ushort pid = 8;
		/// <summary>
		/// 我的今日积分.
		/// </summary>
		public int my_day_integral;
		/// <summary>
		/// 我的今日排名.
		/// </summary>
		public int my_day_rank;
		/// <summary>
		/// 我的本周积分.
		/// </summary>
		public int my_week_integral;
		/// <summary>
		/// 本周第一名玩家ID.
		/// </summary>
		public int top_week_user_id;
		/// <summary>
		/// 本周第一名玩家昵称.
		/// </summary>
		public string top_week_nickname;
		/// <summary>
		/// 本周第一名积分.
		/// </summary>
		public int top_week_integral;
		/// <summary>
		/// 排名段数组长度.
		/// </summary>
		public int rank_section_len;
		/// <summary>
		/// 排名段数组.
		/// </summary>
		public CLFMChojiDishu_atchRankInfo[] rank_section_array;
		public const int rank_section_array_max_length = 100;
		public CLFMChojiDishu_MatchRankAck()
		{
		}

		/// <summary>
		/// 写二进制流.
		/// </summary>
		/// <param name='bw'>
		/// 写二进制BinaryWriter.
		/// </param>
		public void toBinary(BinaryWriter bw)
		{
			bw.Write(mid);
			bw.Write(pid);
			bw.Write(my_day_integral);
			bw.Write(my_day_rank);
			bw.Write(my_week_integral);
			bw.Write(top_week_user_id);
			NetHelper.SafeWriteString(bw, top_week_nickname, 32);
			bw.Write(top_week_integral);
			// The count is written before it is checked, and rank_section_len (not the array's
			// length) decides how many sections are written.
			bw.Write(rank_section_len);
			if (rank_section_len > rank_section_array_max_length)
			{
				// The message text has 100 written into it, so it must be changed by hand if
				// rank_section_array_max_length changes.
				throw new Exception(string.Format("CLFMChojiDishu_MatchRankAck.rank_section_array数组长度超过规定限制，期望:100 实际:{0}", rank_section_len));
			}

			for(int i = 0; i < rank_section_len; i++)
			{
				rank_section_array[i].toBinary(bw);
			}
		}

		/// <summary>
		/// 读二进制流.
		/// </summary>
		/// <param name='br'>
		/// 读二进制BinaryReader.
		/// </param>
		public void fromBinary(BinaryReader br)
		{
			try
			{
				my_day_integral = br.ReadInt32();
				my_day_rank = br.ReadInt32();
				my_week_integral = br.ReadInt32();
				top_week_user_id = br.ReadInt32();
				top_week_nickname = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
				top_week_integral = br.ReadInt32();
				rank_section_len = br.ReadInt32();
				// Counts from 0 to 100 are accepted. For example, 101 or -5 throws a plain
				// Exception that the handler below does not catch.
				if (rank_section_len < 0 || rank_section_len > rank_section_array_max_length)
				{
					throw new Exception(string.Format("CLFMChojiDishu_MatchRankAck.rank_section_array数组长度超过规定限制，期望:100 实际:{0}", rank_section_len));
				}
				// A count of 0 gives an empty array rather than null.
				rank_section_array = new CLFMChojiDishu_atchRankInfo[rank_section_len];

				for(int i = 0; i < rank_section_array.Length; i++)
				{
					rank_section_array[i] = new CLFMChojiDishu_atchRankInfo();
					// Sections are read one after another from the same reader; if the stream ends
					// partway, later slots stay null.
					rank_section_array[i].fromBinary(br);
				}
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
