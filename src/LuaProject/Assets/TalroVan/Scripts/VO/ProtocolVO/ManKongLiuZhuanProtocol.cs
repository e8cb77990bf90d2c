/*
 * Turns each request or reply message into bytes with a BinaryWriter and back with a BinaryReader.
 * Every message with mid and pid constants writes those two ushort values first and then its
 * fields in declaration order. Its fromBinary reads only the fields, so the caller must already
 * have consumed those four bytes. Arrays travel as an explicit count followed by that many
 * elements, and decoding rejects a count outside 0 to the class's max-length constant with a
 * System.Exception that escapes the try block. A stream that ends early is caught as
 * EndOfStreamException, and any field not yet read keeps its previous value.
 */
namespace DRAROZA 
{
	/// <summary>
	/// Reply carrying an errcode and a counted list of items. After the header it holds one sbyte,
	/// an Int32 count, and then each element's own encoding. With no items the whole message is
	/// 2+2+1+4 = 9 bytes.
	/// </summary>
	public sealed class CLPFDfdL_TaskFetchTaskRewardsAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 97;
		public sbyte errcode;
		/// <summary>
		/// The count that gets written and looped over. toBinary goes by this value, not by
		/// items.Length, so items must hold at least this many non-null elements before encoding.
		/// </summary>
		public int item_len;
		public CLPFDfdL_ItemInfo[] items;
		/// <summary>
		/// Limit enforced on both encode and decode: 100 elements pass and 101 throw.
		/// </summary>
		public const int items_max_length = 100;
		public CLPFDfdL_TaskFetchTaskRewardsAck()
		{
		}
		/// <summary>
		/// Writes the header and then the payload, in the exact order fromBinary expects to read it
		/// back.
		/// </summary>
		public void toBinary(System.IO.BinaryWriter bw)
		{
			// The header values are literals that repeat the mid and pid constants rather than
			// referencing them, so the two must be changed together.
			bw.Write((ushort)2);
			bw.Write((ushort)97);
			bw.Write(this.errcode);
			bw.Write(this.item_len);
			// On encode only counts above the limit are checked, so a count of exactly 100 is
			// accepted.
			if (this.item_len > CLPFDfdL_TaskFetchTaskRewardsAck.items_max_length)
			{
				throw new System.Exception(string.Format("CLPFDfdL_TaskFetchTaskRewardsAck.items数组长度超过规定限制，期望:100 实际:{0}", this.item_len));
			} 
			// Each element appends its own bytes to the same writer in array order, directly after
			// the count.
			for(int i=0; i<this.item_len;++i)
			{
				items[i].toBinary(bw);
			}
		}
		/// <summary>
		/// Decodes the payload that follows the header: sbyte, Int32 count, then that many
		/// elements.
		/// </summary>
		public void fromBinary(System.IO.BinaryReader br)
		{
			// Only EndOfStreamException is caught here; the limit exception below is a different
			// type and propagates to the caller.
			try
			{
				this.errcode = br.ReadSByte();
				this.item_len = br.ReadInt32();
				// Validating before allocation keeps a corrupt count such as -1 or 5000 from
				// sizing the array; either one throws instead.
				if (this.item_len < 0 || this.item_len > CLPFDfdL_TaskFetchTaskRewardsAck.items_max_length)
				{
					throw new System.Exception(string.Format("CLPFDfdL_TaskFetchTaskRewardsAck.items数组长度超过规定限制，期望:100 实际:{0}", this.item_len));
				}
				// The array is sized exactly to the count, so after a full decode items.Length
				// equals item_len. Each slot gets a fresh instance, which then reads its own
				// bytes.
				this.items = new CLPFDfdL_ItemInfo[this.item_len];
				for (int i = 0; i < this.items.Length; ++i)
				{
					this.items[i] = new CLPFDfdL_ItemInfo();
					this.items[i].fromBinary(br);
				}
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Request carrying one Int32 after the header, 8 bytes in all.
	/// </summary>
	public sealed class CLPFDfdL_TaskFetchActiveRewardsReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 98;
		public int active_id;
		public CLPFDfdL_TaskFetchActiveRewardsReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)98);
			bw.Write(this.active_id);
		}
		/// <summary>
		/// Reads only the Int32 body. A reader holding fewer than 4 remaining bytes leaves
		/// active_id unchanged.
		/// </summary>
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.active_id = br.ReadInt32();
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Same errcode-plus-items layout as the task-rewards reply above. Only the pid written and the
	/// class named in the limit message differ.
	/// </summary>
	public sealed class CLPFDfdL_TaskFetchActiveRewardsAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 99;
		public sbyte errcode;
		public int item_len;
		public CLPFDfdL_ItemInfo[] items;
		public const int items_max_length = 100;
		public CLPFDfdL_TaskFetchActiveRewardsAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)99);
			bw.Write(this.errcode);
			bw.Write(this.item_len);
			// Upper-bound check on encode, matching the decoder's limit of 100.
			if (this.item_len > CLPFDfdL_TaskFetchActiveRewardsAck.items_max_length)
			{
				throw new System.Exception(string.Format("CLPFDfdL_TaskFetchActiveRewardsAck.items数组长度超过规定限制，期望:100 实际:{0}", this.item_len));
			} 
			for(int i=0; i<this.item_len;++i)
			{
				items[i].toBinary(bw);
			}
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.errcode = br.ReadSByte();
				// The count is read as Int32 right after the single errcode byte, so the count
				// starts at offset 1 of the payload.
				this.item_len = br.ReadInt32();
				if (this.item_len < 0 || this.item_len > CLPFDfdL_TaskFetchActiveRewardsAck.items_max_length)
				{
					throw new System.Exception(string.Format("CLPFDfdL_TaskFetchActiveRewardsAck.items数组长度超过规定限制，期望:100 实际:{0}", this.item_len));
				}
				// After this allocation, items.Length equals item_len for the rest of a successful
				// decode.
				this.items = new CLPFDfdL_ItemInfo[this.item_len];
				for (int i = 0; i < this.items.Length; ++i)
				{
					this.items[i] = new CLPFDfdL_ItemInfo();
					this.items[i].fromBinary(br);
				}
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Embedded record with no mid/pid header, used only inside another message's array. It is an
	/// Int32 followed by an Int64, so it takes 12 bytes per record.
	/// </summary>
	public sealed class CLPFDfdL_TaskAchieveData : INetProtocol
	{
		public int kind;
		public long count;
		public CLPFDfdL_TaskAchieveData()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write(this.kind);
			bw.Write(this.count);
		}
		/// <summary>
		/// Fields are read in the order written. If the stream ends after kind, count keeps its old
		/// value.
		/// </summary>
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.kind = br.ReadInt32();
				this.count = br.ReadInt64();
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Embedded record like the one above but with two Int32 fields, 8 bytes per record. It also
	/// writes no header.
	/// </summary>
	public sealed class CLPFDfdL_TaskAchieveResetData : INetProtocol
	{
		public int kind;
		public int left_days;
		public CLPFDfdL_TaskAchieveResetData()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write(this.kind);
			bw.Write(this.left_days);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.kind = br.ReadInt32();
				this.left_days = br.ReadInt32();
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Request with no body: toBinary emits only the 4-byte header, and fromBinary consumes
	/// nothing.
	/// </summary>
	public sealed class CLPFDfdL_TaskAchieveQueryInfoReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 100;
		public CLPFDfdL_TaskAchieveQueryInfoReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)100);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
		}
	}

	/// <summary>
	/// Reply made of three counted arrays in fixed order, each capped at 100. For example, 2 data
	/// records, 1 finished id and 0 reset records encode as 4 header + 4 + 2×12 + 4 + 4 + 4 = 44
	/// bytes.
	/// </summary>
	public sealed class CLPFDfdL_TaskAchieveQueryInfoAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 101;
		public int data_len;
		public CLPFDfdL_TaskAchieveData[] data_array;
		public const int data_array_max_length = 100;
		public int finish_id_len;
		public int[] finish_id_array;
		public const int finish_id_array_max_length = 100;
		public int reset_data_len;
		public CLPFDfdL_TaskAchieveResetData[] reset_data_array;
		public const int reset_data_array_max_length = 100;
		public CLPFDfdL_TaskAchieveQueryInfoAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)101);
			// First section: the data-record count, followed by records of 12 bytes each.
			bw.Write(this.data_len);
			if (this.data_len > CLPFDfdL_TaskAchieveQueryInfoAck.data_array_max_length)
			{
				throw new System.Exception(string.Format("CLPFDfdL_TaskAchieveQueryInfoAck.data_array数组长度超过规定限制，期望:100 实际:{0}", this.data_len));
			} 
			for(int i=0; i<this.data_len;++i)
			{
				data_array[i].toBinary(bw);
			}
			// The second count follows the last data record immediately, so every data record must
			// be written before it for the decoder to find it.
			bw.Write(this.finish_id_len);
			if (this.finish_id_len > CLPFDfdL_TaskAchieveQueryInfoAck.finish_id_array_max_length)
			{
				throw new System.Exception(string.Format("CLPFDfdL_TaskAchieveQueryInfoAck.finish_id_array数组长度超过规定限制，期望:100 实际:{0}", this.finish_id_len));
			} 
			for(int i=0; i<this.finish_id_len;++i)
			{
				// Finished ids are raw Int32 values of 4 bytes each, with no per-element encoder.
				bw.Write(this.finish_id_array[i]);
			}
			// Third section: the reset-record count, followed by records of 8 bytes each.
			bw.Write(this.reset_data_len);
			if (this.reset_data_len > CLPFDfdL_TaskAchieveQueryInfoAck.reset_data_array_max_length)
			{
				throw new System.Exception(string.Format("CLPFDfdL_TaskAchieveQueryInfoAck.reset_data_array数组长度超过规定限制，期望:100 实际:{0}", this.reset_data_len));
			} 
			for(int i=0; i<this.reset_data_len;++i)
			{
				reset_data_array[i].toBinary(bw);
			}
		}
		/// <summary>
		/// Reads the three sections in the order written. A limit failure in any section throws
		/// before later sections are read, so their fields keep their earlier values.
		/// </summary>
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.data_len = br.ReadInt32();
				if (this.data_len < 0 || this.data_len > CLPFDfdL_TaskAchieveQueryInfoAck.data_array_max_length)
				{
					throw new System.Exception(string.Format("CLPFDfdL_TaskAchieveQueryInfoAck.data_array数组长度超过规定限制，期望:100 实际:{0}", this.data_len));
				}
				this.data_array = new CLPFDfdL_TaskAchieveData[this.data_len];
				for (int i = 0; i < this.data_array.Length; ++i)
				{
					this.data_array[i] = new CLPFDfdL_TaskAchieveData();
					this.data_array[i].fromBinary(br);
				}
				// This count is read only after all data records, so a record that consumes the
				// wrong number of bytes shifts every later field.
				this.finish_id_len = br.ReadInt32();
				if (this.finish_id_len < 0 || this.finish_id_len > CLPFDfdL_TaskAchieveQueryInfoAck.finish_id_array_max_length)
				{
					throw new System.Exception(string.Format("CLPFDfdL_TaskAchieveQueryInfoAck.finish_id_array数组长度超过规定限制，期望:100 实际:{0}", this.finish_id_len));
				}
				// Allocated at exactly the decoded count, so finish_id_array.Length equals
				// finish_id_len after decoding.
				this.finish_id_array = new int[this.finish_id_len];
				for (int i = 0; i < this.finish_id_array.Length; ++i)
				{
				this.finish_id_array[i] = br.ReadInt32();
				}
				// Last section. A failure here still leaves the first two arrays fully decoded.
				this.reset_data_len = br.ReadInt32();
				if (this.reset_data_len < 0 || this.reset_data_len > CLPFDfdL_TaskAchieveQueryInfoAck.reset_data_array_max_length)
				{
					throw new System.Exception(string.Format("CLPFDfdL_TaskAchieveQueryInfoAck.reset_data_array数组长度超过规定限制，期望:100 实际:{0}", this.reset_data_len));
				}
				this.reset_data_array = new CLPFDfdL_TaskAchieveResetData[this.reset_data_len];
				for (int i = 0; i < this.reset_data_array.Length; ++i)
				{
					this.reset_data_array[i] = new CLPFDfdL_TaskAchieveResetData();
					this.reset_data_array[i].fromBinary(br);
				}
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Request whose only body is an Int32 id, 8 bytes with the header.
	/// </summary>
	public sealed class CLPFDfdL_TaskAchieveFetchRewardReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 102;
		public int task_achieve_id;
		public CLPFDfdL_TaskAchieveFetchRewardReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)102);
			bw.Write(this.task_achieve_id);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.task_achieve_id = br.ReadInt32();
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Errcode-plus-items reply in the same shape as the other reward replies in this file. Only
	/// the pid and the class named in the message differ.
	/// </summary>
	public sealed class CLPFDfdL_TaskAchieveFetchRewardAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 103;
		public sbyte errcode;
		public int item_len;
		public CLPFDfdL_ItemInfo[] items;
		public const int items_max_length = 100;
		public CLPFDfdL_TaskAchieveFetchRewardAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)103);
			bw.Write(this.errcode);
			bw.Write(this.item_len);
			// Same 100-element encode limit as the other item lists.
			if (this.item_len > CLPFDfdL_TaskAchieveFetchRewardAck.items_max_length)
			{
				throw new System.Exception(string.Format("CLPFDfdL_TaskAchieveFetchRewardAck.items数组长度超过规定限制，期望:100 实际:{0}", this.item_len));
			} 
			for(int i=0; i<this.item_len;++i)
			{
				items[i].toBinary(bw);
			}
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.errcode = br.ReadSByte();
				this.item_len = br.ReadInt32();
				if (this.item_len < 0 || this.item_len > CLPFDfdL_TaskAchieveFetchRewardAck.items_max_length)
				{
					throw new System.Exception(string.Format("CLPFDfdL_TaskAchieveFetchRewardAck.items数组长度超过规定限制，期望:100 实际:{0}", this.item_len));
				}
				// A decoded count of 0 yields an empty array, not null, so callers can iterate
				// items without a null check after a successful read.
				this.items = new CLPFDfdL_ItemInfo[this.item_len];
				for (int i = 0; i < this.items.Length; ++i)
				{
					this.items[i] = new CLPFDfdL_ItemInfo();
					this.items[i].fromBinary(br);
				}
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Header-only request. Its encoded form is always the same 4 bytes.
	/// </summary>
	public sealed class CLPFDfdL_MonthCardFetchRewardReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 104;
		public CLPFDfdL_MonthCardFetchRewardReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)104);
		}
		/// <summary>
		/// Nothing follows the header, so decoding leaves the reader untouched.
		/// </summary>
		public void fromBinary(System.IO.BinaryReader br)
		{
		}
	}

	/// <summary>
	/// Another errcode-plus-items reply. With 0 items it encodes as 9 bytes.
	/// </summary>
	public sealed class CLPFDfdL_MonthCardFetchRewardAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 105;
		public sbyte errcode;
		public int item_len;
		public CLPFDfdL_ItemInfo[] items;
		public const int items_max_length = 100;
		public CLPFDfdL_MonthCardFetchRewardAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)105);
			bw.Write(this.errcode);
			// The count goes out as a 4-byte Int32 even though its limit fits in one byte.
			bw.Write(this.item_len);
			if (this.item_len > CLPFDfdL_MonthCardFetchRewardAck.items_max_length)
			{
				throw new System.Exception(string.Format("CLPFDfdL_MonthCardFetchRewardAck.items数组长度超过规定限制，期望:100 实际:{0}", this.item_len));
			} 
			for(int i=0; i<this.item_len;++i)
			{
				items[i].toBinary(bw);
			}
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.errcode = br.ReadSByte();
				this.item_len = br.ReadInt32();
				if (this.item_len < 0 || this.item_len > CLPFDfdL_MonthCardFetchRewardAck.items_max_length)
				{
					throw new System.Exception(string.Format("CLPFDfdL_MonthCardFetchRewardAck.items数组长度超过规定限制，期望:100 实际:{0}", this.item_len));
				}
				this.items = new CLPFDfdL_ItemInfo[this.item_len];
				for (int i = 0; i < this.items.Length; ++i)
				{
					this.items[i] = new CLPFDfdL_ItemInfo();
					this.items[i].fromBinary(br);
				}
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Header-only request with an empty decoder.
	/// </summary>
	public sealed class CLPFDfdL_ReliefGoldFetchReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 106;
		public CLPFDfdL_ReliefGoldFetchReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)106);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
		}
	}

	/// <summary>
	/// Reply of an sbyte errcode and an Int64 delta, 2+2+1+8 = 13 bytes. No count or limit applies.
	/// </summary>
	public sealed class CLPFDfdL_ReliefGoldFetchAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 107;
		public sbyte errcode;
		public long currency_delta;
		public CLPFDfdL_ReliefGoldFetchAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)107);
			bw.Write(this.errcode);
			bw.Write(this.currency_delta);
		}
		/// <summary>
		/// Errcode is read before the 8-byte delta. A stream holding only 1 body byte sets errcode
		/// and leaves currency_delta unchanged.
		/// </summary>
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.errcode = br.ReadSByte();
				this.currency_delta = br.ReadInt64();
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Header-only request.
	/// </summary>
	public sealed class CLPFDfdL_ShakeNumberQueryInfoReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 108;
		public CLPFDfdL_ShakeNumberQueryInfoReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)108);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
		}
	}

	/// <summary>
	/// Reply whose array count is an sbyte rather than an Int32, capped at 7, followed by two more
	/// sbyte fields. With three numbers it is 2+2+1+3+1+1 = 10 bytes.
	/// </summary>
	public sealed class CLPFDfdL_ShakeNumberQueryInfoAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 109;
		public sbyte shake_number_len;
		public sbyte[] shake_number_array;
		public const int shake_number_array_max_length = 7;
		public sbyte shake_number_act_flag;
		public sbyte shake_number_fetched;
		public CLPFDfdL_ShakeNumberQueryInfoAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)109);
			// The count is written as a single byte, matching ReadSByte in the decoder.
			bw.Write(this.shake_number_len);
			if (this.shake_number_len > CLPFDfdL_ShakeNumberQueryInfoAck.shake_number_array_max_length)
			{
				throw new System.Exception(string.Format("CLPFDfdL_ShakeNumberQueryInfoAck.shake_number_array数组长度超过规定限制，期望:7 实际:{0}", this.shake_number_len));
			} 
			// Each element is a single sbyte, so the array body takes exactly shake_number_len
			// bytes.
			for(int i=0; i<this.shake_number_len;++i)
			{
				bw.Write(this.shake_number_array[i]);
			}
			// The two trailing bytes come after the array, so their offset depends on the count.
			bw.Write(this.shake_number_act_flag);
			bw.Write(this.shake_number_fetched);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.shake_number_len = br.ReadSByte();
				// Because the count is an sbyte, a byte of 0x80 or above decodes as negative and
				// fails the lower bound. A byte of 8 fails the upper bound of 7.
				if (this.shake_number_len < 0 || this.shake_number_len > CLPFDfdL_ShakeNumberQueryInfoAck.shake_number_array_max_length)
				{
					throw new System.Exception(string.Format("CLPFDfdL_ShakeNumberQueryInfoAck.shake_number_array数组长度超过规定限制，期望:7 实际:{0}", this.shake_number_len));
				}
				this.shake_number_array = new sbyte[this.shake_number_len];
				for (int i = 0; i < this.shake_number_array.Length; ++i)
				{
				this.shake_number_array[i] = br.ReadSByte();
				}
				// Read only after the whole array, so a wrong count misplaces both trailing flags.
				this.shake_number_act_flag = br.ReadSByte();
				this.shake_number_fetched = br.ReadSByte();
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Header-only request.
	/// </summary>
	public sealed class CLPFDfdL_ShakeNumberActReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 110;
		public CLPFDfdL_ShakeNumberActReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)110);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
		}
	}

	/// <summary>
	/// Reply of two sbyte fields, 6 bytes including the header.
	/// </summary>
	public sealed class CLPFDfdL_ShakeNumberActAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 111;
		public sbyte errcode;
		public sbyte number;
		public CLPFDfdL_ShakeNumberActAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)111);
			bw.Write(this.errcode);
			bw.Write(this.number);
		}
		/// <summary>
		/// errcode is read first, then number, one byte each.
		/// </summary>
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.errcode = br.ReadSByte();
				this.number = br.ReadSByte();
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Header-only request.
	/// </summary>
	public sealed class CLPFDfdL_ShakeNumberFetchRewardReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 112;
		public CLPFDfdL_ShakeNumberFetchRewardReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)112);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
		}
	}

	/// <summary>
	/// Same errcode-plus-Int64 shape as the relief-gold reply, 13 bytes in all.
	/// </summary>
	public sealed class CLPFDfdL_ShakeNumberFetchRewardAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 113;
		public sbyte errcode;
		public long currency_delta;
		public CLPFDfdL_ShakeNumberFetchRewardAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)113);
			bw.Write(this.errcode);
			bw.Write(this.currency_delta);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.errcode = br.ReadSByte();
				this.currency_delta = br.ReadInt64();
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Request carrying an Int32 day after the header, 8 bytes in all.
	/// </summary>
	public sealed class CLPFDfdL_ShakeNumberFetchBoxRewardReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 114;
		public int day;
		public CLPFDfdL_ShakeNumberFetchBoxRewardReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)114);
			bw.Write(this.day);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.day = br.ReadInt32();
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Errcode-plus-items reply with the usual 100-element limit.
	/// </summary>
	public sealed class CLPFDfdL_ShakeNumberFetchBoxRewardAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 115;
		public sbyte errcode;
		public int item_len;
		public CLPFDfdL_ItemInfo[] items;
		public const int items_max_length = 100;
		public CLPFDfdL_ShakeNumberFetchBoxRewardAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)115);
			bw.Write(this.errcode);
			bw.Write(this.item_len);
			if (this.item_len > CLPFDfdL_ShakeNumberFetchBoxRewardAck.items_max_length)
			{
				throw new System.Exception(string.Format("CLPFDfdL_ShakeNumberFetchBoxRewardAck.items数组长度超过规定限制，期望:100 实际:{0}", this.item_len));
			} 
			for(int i=0; i<this.item_len;++i)
			{
				items[i].toBinary(bw);
			}
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.errcode = br.ReadSByte();
				this.item_len = br.ReadInt32();
				if (this.item_len < 0 || this.item_len > CLPFDfdL_ShakeNumberFetchBoxRewardAck.items_max_length)
				{
					throw new System.Exception(string.Format("CLPFDfdL_ShakeNumberFetchBoxRewardAck.items数组长度超过规定限制，期望:100 实际:{0}", this.item_len));
				}
				// Allocated after the range check, so a rejected count never reaches this line.
				this.items = new CLPFDfdL_ItemInfo[this.item_len];
				for (int i = 0; i < this.items.Length; ++i)
				{
					this.items[i] = new CLPFDfdL_ItemInfo();
					this.items[i].fromBinary(br);
				}
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Header-only request.
	/// </summary>
	public sealed class CLPFDfdL_RechargeDailyQueryReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 116;
		public CLPFDfdL_RechargeDailyQueryReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)116);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
		}
	}

	/// <summary>
	/// Reply made only of a counted Int32 array capped at 100. With 3 ids it is 4+4+12 = 20 bytes.
	/// </summary>
	public sealed class CLPFDfdL_RechargeDailyQueryAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 117;
		public int finished_id_len;
		public int[] finished_id_array;
		public const int finished_id_array_max_length = 100;
		public CLPFDfdL_RechargeDailyQueryAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)117);
			// The count precedes the ids, and both are 4-byte values.
			bw.Write(this.finished_id_len);
			if (this.finished_id_len > CLPFDfdL_RechargeDailyQueryAck.finished_id_array_max_length)
			{
				throw new System.Exception(string.Format("CLPFDfdL_RechargeDailyQueryAck.finished_id_array数组长度超过规定限制，期望:100 实际:{0}", this.finished_id_len));
			} 
			for(int i=0; i<this.finished_id_len;++i)
			{
				bw.Write(this.finished_id_array[i]);
			}
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.finished_id_len = br.ReadInt32();
				if (this.finished_id_len < 0 || this.finished_id_len > CLPFDfdL_RechargeDailyQueryAck.finished_id_array_max_length)
				{
					throw new System.Exception(string.Format("CLPFDfdL_RechargeDailyQueryAck.finished_id_array数组长度超过规定限制，期望:100 实际:{0}", this.finished_id_len));
				}
				// Sized exactly to the decoded count, with ids filled in stream order.
				this.finished_id_array = new int[this.finished_id_len];
				for (int i = 0; i < this.finished_id_array.Length; ++i)
				{
				this.finished_id_array[i] = br.ReadInt32();
				}
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Header-only request.
	/// </summary>
	public sealed class CLPFDfdL_WelfarePigQueryInfoReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 118;
		public CLPFDfdL_WelfarePigQueryInfoReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)118);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
		}
	}

	/// <summary>
	/// Fixed-size reply of an Int32, a UInt32 and two sbytes, 2+2+4+4+1+1 = 14 bytes.
	/// </summary>
	public sealed class CLPFDfdL_WelfarePigQueryInfoAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 119;
		public int welfare;
		public uint expire_time;
		public sbyte is_fetched;
		public sbyte is_broken;
		public CLPFDfdL_WelfarePigQueryInfoAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)119);
			bw.Write(this.welfare);
			bw.Write(this.expire_time);
			bw.Write(this.is_fetched);
			bw.Write(this.is_broken);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.welfare = br.ReadInt32();
				// Read as unsigned, so a value above Int32.MaxValue keeps its magnitude instead of
				// turning negative.
				this.expire_time = br.ReadUInt32();
				this.is_fetched = br.ReadSByte();
				this.is_broken = br.ReadSByte();
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Header-only request.
	/// </summary>
	public sealed class CLPFDfdL_WelfarePigFetchMaterialReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 120;
		public CLPFDfdL_WelfarePigFetchMaterialReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)120);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
		}
	}

	/// <summary>
	/// Reply carrying exactly one embedded item rather than a counted array, so it has no length
	/// field and no limit check.
	/// </summary>
	public sealed class CLPFDfdL_WelfarePigFetchMaterialAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 121;
		public sbyte errcode;
		public CLPFDfdL_ItemInfo item;
		public CLPFDfdL_WelfarePigFetchMaterialAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)121);
			bw.Write(this.errcode);
			// item must be set before encoding. Its bytes follow errcode directly.
			item.toBinary(bw);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.errcode = br.ReadSByte();
				// A new item instance is created on every decode, replacing any earlier one before
				// its bytes are read.
				this.item = new CLPFDfdL_ItemInfo();
				this.item.fromBinary(br);
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Header-only request.
	/// </summary>
	public sealed class CLPFDfdL_WelfarePigBrokenReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 122;
		public CLPFDfdL_WelfarePigBrokenReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)122);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
		}
	}

	/// <summary>
	/// Errcode-plus-Int64 reply, 13 bytes with the header.
	/// </summary>
	public sealed class CLPFDfdL_WelfarePigBrokenAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 123;
		public sbyte errcode;
		public long currency_delta;
		public CLPFDfdL_WelfarePigBrokenAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)123);
			bw.Write(this.errcode);
			bw.Write(this.currency_delta);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.errcode = br.ReadSByte();
				this.currency_delta = br.ReadInt64();
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Header-only request.
	/// </summary>
	public sealed class CLPFDfdL_WelfarePigSearchReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 124;
		public CLPFDfdL_WelfarePigSearchReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)124);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
		}
	}

	/// <summary>
	/// Errcode-plus-Int64 reply. The decoder reads 9 bytes after the header.
	/// </summary>
	public sealed class CLPFDfdL_WelfarePigSearchAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 125;
		public sbyte errcode;
		public long currency_delta;
		public CLPFDfdL_WelfarePigSearchAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)125);
			bw.Write(this.errcode);
			bw.Write(this.currency_delta);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.errcode = br.ReadSByte();
				this.currency_delta = br.ReadInt64();
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Header-only request.
	/// </summary>
	public sealed class CLPFDfdL_InvestGunQueryInfoReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 126;
		public CLPFDfdL_InvestGunQueryInfoReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)126);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
		}
	}

	/// <summary>
	/// Two Int32 fields precede the counted finished array. With 0 entries the message is 2+2+4+4+4
	/// = 16 bytes.
	/// </summary>
	public sealed class CLPFDfdL_InvestGunQueryInfoAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 127;
		public int max_recharge_id;
		public int max_gun_value;
		public int finished_len;
		public int[] finished_array;
		public const int finished_array_max_length = 100;
		public CLPFDfdL_InvestGunQueryInfoAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)127);
			bw.Write(this.max_recharge_id);
			bw.Write(this.max_gun_value);
			// The count follows the two fixed Int32 fields, at payload offset 8.
			bw.Write(this.finished_len);
			if (this.finished_len > CLPFDfdL_InvestGunQueryInfoAck.finished_array_max_length)
			{
				throw new System.Exception(string.Format("CLPFDfdL_InvestGunQueryInfoAck.finished_array数组长度超过规定限制，期望:100 实际:{0}", this.finished_len));
			} 
			for(int i=0; i<this.finished_len;++i)
			{
				bw.Write(this.finished_array[i]);
			}
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				// Both fixed fields must be read before the count so the reader reaches the array
				// at the right offset.
				this.max_recharge_id = br.ReadInt32();
				this.max_gun_value = br.ReadInt32();
				this.finished_len = br.ReadInt32();
				if (this.finished_len < 0 || this.finished_len > CLPFDfdL_InvestGunQueryInfoAck.finished_array_max_length)
				{
					throw new System.Exception(string.Format("CLPFDfdL_InvestGunQueryInfoAck.finished_array数组长度超过规定限制，期望:100 实际:{0}", this.finished_len));
				}
				this.finished_array = new int[this.finished_len];
				for (int i = 0; i < this.finished_array.Length; ++i)
				{
				this.finished_array[i] = br.ReadInt32();
				}
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Request carrying one Int32 after the header, 8 bytes in all.
	/// </summary>
	public sealed class CLPFDfdL_InvestGunFetchRewardReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 128;
		public int gun_value;
		public CLPFDfdL_InvestGunFetchRewardReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)128);
			bw.Write(this.gun_value);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.gun_value = br.ReadInt32();
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Errcode-plus-items reply with the same layout and 100-element limit as the other reward
	/// replies.
	/// </summary>
	public sealed class CLPFDfdL_InvestGunFetchRewardAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 129;
		public sbyte errcode;
		public int item_len;
		public CLPFDfdL_ItemInfo[] items;
		public const int items_max_length = 100;
		public CLPFDfdL_InvestGunFetchRewardAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)129);
			bw.Write(this.errcode);
			bw.Write(this.item_len);
			if (this.item_len > CLPFDfdL_InvestGunFetchRewardAck.items_max_length)
			{
				throw new System.Exception(string.Format("CLPFDfdL_InvestGunFetchRewardAck.items数组长度超过规定限制，期望:100 实际:{0}", this.item_len));
			} 
			for(int i=0; i<this.item_len;++i)
			{
				items[i].toBinary(bw);
			}
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.errcode = br.ReadSByte();
				this.item_len = br.ReadInt32();
				if (this.item_len < 0 || this.item_len > CLPFDfdL_InvestGunFetchRewardAck.items_max_length)
				{
					throw new System.Exception(string.Format("CLPFDfdL_InvestGunFetchRewardAck.items数组长度超过规定限制，期望:100 实际:{0}", this.item_len));
				}
				// Each element below is constructed before its own fromBinary runs, so no slot
				// stays null once the loop finishes.
				this.items = new CLPFDfdL_ItemInfo[this.item_len];
				for (int i = 0; i < this.items.Length; ++i)
				{
					this.items[i] = new CLPFDfdL_ItemInfo();
					this.items[i].fromBinary(br);
				}
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Header-only request.
	/// </summary>
	public sealed class CLPFDfdL_InvestCostQueryInfoReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 130;
		public CLPFDfdL_InvestCostQueryInfoReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)130);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
		}
	}

	/// <summary>
	/// An sbyte, then an Int64, then a counted Int32 array. With 2 entries: 2+2+1+8+4+8 = 25 bytes.
	/// </summary>
	public sealed class CLPFDfdL_InvestCostQueryInfoAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 131;
		public sbyte is_recharged;
		public long total_currency_cost;
		public int finished_len;
		public int[] finished_array;
		public const int finished_array_max_length = 100;
		public CLPFDfdL_InvestCostQueryInfoAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)131);
			bw.Write(this.is_recharged);
			bw.Write(this.total_currency_cost);
			// The count starts 9 bytes into the payload, after the sbyte and the Int64.
			bw.Write(this.finished_len);
			if (this.finished_len > CLPFDfdL_InvestCostQueryInfoAck.finished_array_max_length)
			{
				throw new System.Exception(string.Format("CLPFDfdL_InvestCostQueryInfoAck.finished_array数组长度超过规定限制，期望:100 实际:{0}", this.finished_len));
			} 
			for(int i=0; i<this.finished_len;++i)
			{
				bw.Write(this.finished_array[i]);
			}
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				// Read in the same order as written: sbyte, Int64, then the Int32 count and array.
				this.is_recharged = br.ReadSByte();
				this.total_currency_cost = br.ReadInt64();
				this.finished_len = br.ReadInt32();
				if (this.finished_len < 0 || this.finished_len > CLPFDfdL_InvestCostQueryInfoAck.finished_array_max_length)
				{
					throw new System.Exception(string.Format("CLPFDfdL_InvestCostQueryInfoAck.finished_array数组长度超过规定限制，期望:100 实际:{0}", this.finished_len));
				}
				this.finished_array = new int[this.finished_len];
				for (int i = 0; i < this.finished_array.Length; ++i)
				{
				this.finished_array[i] = br.ReadInt32();
				}
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Request with a single Int32 id after the header.
	/// </summary>
	public sealed class CLPFDfdL_InvestCostFetchRewardReq : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 132;
		public int reward_id;
		public CLPFDfdL_InvestCostFetchRewardReq()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)132);
			bw.Write(this.reward_id);
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				this.reward_id = br.ReadInt32();
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}

	/// <summary>
	/// Errcode-plus-items reply. With 0 items it encodes to 9 bytes, like the other replies of this
	/// shape.
	/// </summary>
	public sealed class CLPFDfdL_InvestCostFetchRewardAck : INetProtocol
	{
		public const ushort mid = 2;
		public const ushort pid = 133;
		public sbyte errcode;
		public int item_len;
		public CLPFDfdL_ItemInfo[] items;
		public const int items_max_length = 100;
		public CLPFDfdL_InvestCostFetchRewardAck()
		{
		}
		public void toBinary(System.IO.BinaryWriter bw)
		{
			bw.Write((ushort)2);
			bw.Write((ushort)133);
			bw.Write(this.errcode);
			bw.Write(this.item_len);
			if (this.item_len > CLPFDfdL_InvestCostFetchRewardAck.items_max_length)
			{
				throw new System.Exception(string.Format("CLPFDfdL_InvestCostFetchRewardAck.items数组长度超过规定限制，期望:100 实际:{0}", this.item_len));
			} 
			for(int i=0; i<this.item_len;++i)
			{
				items[i].toBinary(bw);
			}
		}
		public void fromBinary(System.IO.BinaryReader br)
		{
			try
			{
				// The errcode byte comes first, so the count is read from payload offset 1.
				this.errcode = br.ReadSByte();
				this.item_len = br.ReadInt32();
				if (this.item_len < 0 || this.item_len > CLPFDfdL_InvestCostFetchRewardAck.items_max_length)
				{
					throw new System.Exception(string.Format("CLPFDfdL_InvestCostFetchRewardAck.items数组长度超过规定限制，期望:100 实际:{0}", this.item_len));
				}
				this.items = new CLPFDfdL_ItemInfo[this.item_len];
				for (int i = 0; i < this.items.Length; ++i)
				{
					this.items[i] = new CLPFDfdL_ItemInfo();
					this.items[i].fromBinary(br);
				}
			}
			catch (System.IO.EndOfStreamException e)
			{
			}
		}
	}
}
