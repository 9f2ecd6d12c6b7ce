using System;
using System.Runtime.InteropServices;

namespace telraTix
{
	/// <summary>
	/// An open driver file. The cipher that the name promises cannot be known from the code:
	/// the file is read as stored (little-endian values, fixed-width zero-padded strings).
	/// </summary>
	public struct CSCCrypto
	{
		public IntPtr file;
	}

	internal static unsafe class Module1
	{
		[DllImport("msvcrt")]
		static extern IntPtr fopen(string path, string mode);
		[DllImport("msvcrt")]
		static extern UIntPtr fread(void* buffer, UIntPtr size, UIntPtr count, IntPtr file);
		[DllImport("msvcrt")]
		static extern int fclose(IntPtr file);
		[DllImport("msvcrt")]
		static extern void* malloc(UIntPtr size);
		[DllImport("msvcrt")]
		static extern void free(void* p);

		/// <summary>Opens a file for reading; null when it cannot be opened.</summary>
		public static CSCCrypto* openFile(string path)
		{
			IntPtr file = fopen(path, "rb");
			if (file == IntPtr.Zero)
				return null;
			CSCCrypto* crypto = (CSCCrypto*)allocate((uint)sizeof(CSCCrypto));
			crypto->file = file;
			return crypto;
		}

		/// <summary>Closes the file and frees its handle.</summary>
		public static void closeFile(CSCCrypto* crypto)
		{
			fclose(crypto->file);
			deallocate(crypto);
		}

		/// <summary>Reads size bytes into buffer; a short file leaves the rest as it was.</summary>
		public static void readBytes(CSCCrypto* crypto, void* buffer, uint size)
		{
			fread(buffer, (UIntPtr)1, (UIntPtr)size, crypto->file);
		}

		public static void* allocate(uint size)
		{
			return malloc((UIntPtr)size);
		}

		public static void deallocate(void* p)
		{
			free(p);
		}
	}
}
