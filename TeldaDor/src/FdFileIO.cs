/*
 * Serializes and parses primitive values in a length-prefixed binary layout, either directly on a
 * FileStream or into a byte array at a caller-held offset. Integers, longs and booleans go through
 * BitConverter, so they take 4, 8 and 1 bytes in the machine's byte order. Strings are written as
 * a 4-byte UTF-8 byte count followed by those bytes. The Set methods return the bytes written, and
 * GetStringLength gives the same size in advance, so callers can size a buffer before the ToByte
 * writers fill it. Readers must consume fields in the order they were written, since nothing in
 * the data marks field boundaries.
 */
using System;
using System.IO;
using System.Text;

namespace TeldaDor
{
    public class FdFileIO
    {
        //--------- Constructor ---------
        private FdFileIO(){}

		/// <summary>
		/// UTF8 to Unicode
		/// </summary>
        public static string UTF8BytesArrayToString(byte[] byteArray)
		{
			// Null input gives null, while an empty array gives an empty string.
			string str = null;
			if(byteArray!=null)
			{
				Decoder d = Encoding.UTF8.GetDecoder();
				// Counting the characters first lets the char array be sized exactly before
				// decoding into it.
				int charCount = (int)d.GetCharCount(byteArray, 0, byteArray.Length);
				char[] charArray = new char[charCount];
				d.GetChars(byteArray, 0, byteArray.Length, charArray, 0);
				str = new String(charArray);
			}
			return str;
		}

		/// <summary>
		/// Unicode to UTF8
		/// </summary>
		public static byte[] StringToUTF8BytesArray(String unicodeString)
		{
			byte[] byteArray = null;

			if(unicodeString!=null)
			{
				byteArray = (new UTF8Encoding()).GetBytes(unicodeString);
			}
			return byteArray;
		}

		public static int GetInt32FromFile(FileStream fs)
		{
			byte[] bt = new byte[4];

			int rtnint = 0;
			// A short read, such as at end of stream, yields 0 instead of an error; the stream
			// position still moves past whatever bytes were read.
			if (fs.Read(bt, 0, bt.Length)==bt.Length)
			{
				rtnint = BitConverter.ToInt32(bt, 0);
			}
			return rtnint;
		}

		public static bool GetBooleanFromFile(FileStream fs)
		{
			byte[] bt = new byte[1];

			bool rtnbool = false;
			if (fs.Read(bt, 0, bt.Length) == bt.Length)
			{
				rtnbool = BitConverter.ToBoolean(bt, 0);
			}
			return rtnbool;
		}

		public static int GetInt32FromByte(ref int offset, byte[] bt)
		{

			byte[] bt2 = new byte[4];
			// Reads four bytes at offset and moves offset past them, e.g. offset 6 reads bytes 6
			// to 9 and leaves offset at 10; fewer than four bytes remaining throws.
			int rtnint = BitConverter.ToInt32(bt, offset);
			offset += bt2.Length;

			return rtnint;
		
		}

		public static bool GetBooleanFromByte(ref int offset, byte[] bt)
		{
			byte[] bt2 = new byte[1];
			
			bool rtnbool =  BitConverter.ToBoolean(bt, offset);
			offset += bt2.Length;

			return rtnbool;
		}

		public static String GetStringFromByte(ref int offset, byte[] bt)
		{
			// The 4-byte count is read first, so with offset 10 and a count of 3 the text is bytes
			// 14 to 16 and offset ends at 17.
			int len = GetInt32FromByte(ref offset, bt);

			byte[] rtString = new byte[len];

			String rtnstr = null;
			for (int i = 0; i < rtString.Length; i++)
			{
				rtString[i] = bt[offset + i];
			}
			offset += rtString.Length;
			rtnstr = FdFileIO.UTF8BytesArrayToString(rtString);

			return rtnstr;
		}

		public static int SetBooleanToFile(System.IO.FileStream fs, Boolean boolean)
		{
			byte[] bytboolean = BitConverter.GetBytes(boolean);
			fs.Write(bytboolean, 0, bytboolean.Length);

			return bytboolean.Length;
		}

		public static int SetInt32ToFile(FileStream fs, Int32 int32)
		{

			byte[] bytint32 = BitConverter.GetBytes(int32);
			fs.Write(bytint32, 0, bytint32.Length);

			return bytint32.Length;
		}

		public static int SetLongToFile(System.IO.FileStream fs, Int64 int64)
		{
			byte[] bytint64 = BitConverter.GetBytes(int64);
			fs.Write(bytint64, 0, bytint64.Length);

			return bytint64.Length;
		}

        public static String GetStringFromFile(FileStream fs)
        {
            // At end of stream the length reads as 0, which gives an empty string rather than
            // null.
            int len = GetInt32FromFile(fs);

            byte[] rtString = new byte[len];

            String rtnstr = null;
            if (fs.Read(rtString, 0, rtString.Length) == rtString.Length)
            {
                rtnstr = FdFileIO.UTF8BytesArrayToString(rtString);
            }

            return rtnstr;
        }

		public static int SetStringToFile(FileStream fs, String unicodeString)
		{
			// Null is stored as a zero length, so it reads back as an empty string, not null.
			if (unicodeString==null)
			{
				SetInt32ToFile(fs, 0);
				return 4;
			}

			byte [] UTF8String = FdFileIO.StringToUTF8BytesArray(unicodeString);

			SetInt32ToFile(fs, UTF8String.Length);
			fs.Write(UTF8String, 0, UTF8String.Length);

			return UTF8String.Length + 4;
		}

		public static int GetStringByteArrayLength(String unicodeString)
		{
			if(unicodeString==null)
			{
				return 0;
			}

			byte [] UTF8String = FdFileIO.StringToUTF8BytesArray(unicodeString);
			return UTF8String.Length;
		}

		/// <summary>
		/// Includes the 4-byte prefix, e.g. "abc" needs 7 bytes; GetStringByteArrayLength gives the
		/// 3 without it.
		/// </summary>
		public static int GetStringLength(String unicodeString)
		{
			if(unicodeString==null)
			{
				return 4;
			}

			byte [] UTF8String = FdFileIO.StringToUTF8BytesArray(unicodeString);
			return UTF8String.Length + 4;
		}

		public static int SetBooleanToByte(ref int offset, ref byte[] bt, Boolean boolean)
		{
			// The buffer must already have room from offset onward; writing past its end throws
			// and leaves offset advanced over the bytes already copied.
			byte[] bytboolean = BitConverter.GetBytes(boolean);
			foreach (byte element in bytboolean)
			{
				bt[offset] = element;
				offset++;
			}

			return bytboolean.Length;
		}

		public static int SetInt32ToByte(ref int offset, ref byte[] bt, Int32 int32)
		{

			byte[] bytint32 = BitConverter.GetBytes(int32);
			foreach (byte element in bytint32)
			{
				bt[offset] = element;
				offset++;
			}
			return bytint32.Length;
		}

		public static int SetLongToByte(ref int offset, ref byte[] bt, Int64 int64)
		{
			byte[] bytint64 = BitConverter.GetBytes(int64);
			foreach (byte element in bytint64)
			{
				bt[offset] = element;
				offset++;
			}

			return bytint64.Length;
		}

		public static int SetStringToByte(ref int offset, ref byte[] bt, String unicodeString)
		{
			if(unicodeString == null)
			{
				SetInt32ToByte(ref offset, ref bt, 0);
				return 4;
			}
			byte[] UTF8String = FdFileIO.StringToUTF8BytesArray(unicodeString);

			SetInt32ToByte(ref offset, ref bt, UTF8String.Length);

			foreach (byte element in UTF8String)
			{
				bt[offset] = element;
				offset++;
			}

			return UTF8String.Length + 4;
		}
	}
}
