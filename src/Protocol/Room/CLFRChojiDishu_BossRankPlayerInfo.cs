using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// boss排行榜玩家信息.
	/// </summary>
	public sealed class CLFRChojiDishu_BossRankPlayerInfo : INetProtocol
	{
		public CLFRChojiDishu_BossRankPlayerInfo()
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
		}

		/// <summary>
		/// 读二进制流.
		/// </summary>
		/// <param name='br'>
		/// 读二进制BinaryReader.
		/// </param>
		public void fromBinary(BinaryReader br)
		{
		}
	}
}
