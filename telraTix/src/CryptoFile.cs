/*
 * Reads binary values from a file through the handle that Module1.openFile returns. Call fopenRead
 * first, because every read and fclose use the stored handle. Each read copies raw bytes straight
 * into the value's own memory.
 */
using System.IO;

namespace telraTix
{
	public class CryptoFile
	{
		protected unsafe CSCCrypto* crypto;

		public unsafe void fopenRead(string path)
		{
			this.crypto = Module1.openFile(path);
			// A null handle means the open failed, so the method throws instead of keeping a
			// handle the reads would use.
			if (this.crypto == null)
				throw new FileNotFoundException("File not found", path);
		}

		public unsafe int readInt()
		{
			int value;
			Module1.readBytes(this.crypto, &value, 4);
			return value;
		}

		public unsafe ushort readShort()
		{
			ushort value;
			Module1.readBytes(this.crypto, &value, 2);
			return value;
		}

		public unsafe float readFloat()
		{
			float value;
			Module1.readBytes(this.crypto, &value, 4);
			return value;
		}

		public unsafe void fclose()
		{
			Module1.closeFile(this.crypto);
		}

		public unsafe string readString(int size)
		{
			// One extra byte is allocated so that ptr[size] can hold a terminating zero. For
			// example, size 5 gives a 6-byte buffer, and the string ends at the first zero byte.
			sbyte* ptr = (sbyte*)Module1.allocate((uint)(size + 1));
			Module1.readBytes(this.crypto, ptr, (uint)size);
			ptr[size] = 0;
			string result = new string(ptr);
			Module1.deallocate(ptr);
			return result;
		}
	}
}
