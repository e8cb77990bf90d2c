using System.IO;

namespace DRAROZA
{
	/// <summary>
	/// 赛事排名段信息
	/// </summary>
	public sealed class CLFMChojiDishu_atchRankInfo: INetProtocol
	{
		public CLFMChojiDishu_atchRankInfo()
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
