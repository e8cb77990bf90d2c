using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 赛事排行榜--请求
	/// </summary>
	public sealed class CLFMChojiDishu_MatchRankReq: INetProtocol
	{
		/// <summary>
		/// ID.
		/// </summary>
		public const ushort mid = 10;
		public const ushort pid = 7;
		/// <summary>
		/// 比赛类型.
		/// </summary>
		public int match_type;
		public CLFMChojiDishu_MatchRankReq()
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
			bw.Write(match_type);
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
				match_type = br.ReadInt32();
			}
			catch (EndOfStreamException)
			{
			}
		}
	}
}
