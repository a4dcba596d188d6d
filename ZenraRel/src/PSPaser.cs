/*
 * Inspects and converts PostScript files on disk. Extension and content checks classify Type 1
 * fonts, PFB files and PostScript macros, GetPostScriptType1FontName pulls the name from the
 * /FontName entry, and CreatePfaData makes a PFA file either by copying a .pfa or by converting a
 * .pfb through PfbToPfa. Content checks read the file and map each byte to one char through
 * ConvertBytesToStr, so ASCII markers can be found with IndexOf even in binary data. PfbToPfa
 * walks the PFB segments, writing text segments as they are and binary ones as hex from
 * BinaryToASCII, ending each with a line break from AddCLandLF.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.IO;

namespace ZenraRel
{
	public class PSPaser
	{
		public PSPaser()
		{
		}


		public bool IsPostScriptType1Font( string fileName )
		{
			bool ret = false;

			FileInfo fileInfo = new FileInfo(fileName);
			// The extension test ignores case, so .PFB matches, and files with any other extension
			// return false without being opened.
			string ext = fileInfo.Extension.ToLower();
			if( ext == ".pfa" ||
				ext == ".pfb" )
			{
				FileStream fs = File.OpenRead (fileName);
				/** System.Int32.MaxValueを超えるものに対応しました。 */
				int fileSize = fs.Length > 2147483647 ? 2147483647 : (int)fs.Length;
				fs.Seek (0, SeekOrigin.Begin);
				byte[] fileContent = new byte[fileSize];
				fs.Read(fileContent, 0, fileSize);
				string str = ConvertBytesToStr(fileContent, PSPaser.ByteSize.One);
				if(str.IndexOf("%!PS-AdobeFont-1.0") != -1 )
				{
					ret = true;
				}
				else if( str.IndexOf("%!FontType1-") != -1)
				{
					ret = true;
				}
				fs.Close ();
			}
			return ret;

		}


		private byte[] BinaryToASCII(byte[] binArray)
		{
			// Each byte becomes two lowercase hex digits, so the output is exactly twice as long
			// and holds no line breaks. ToString("x") drops the leading zero: 0x0A gives "a",
			// which the one-byte branch pads to "0a", while 0xFF gives "ff" and takes the two-byte
			// branch.
			byte[] ascArray = new byte[binArray.Length*2];
			System.Text.Encoding asc = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);
			System.Text.Encoding unicode = Encoding.Unicode;

			for(int i= 0; i < binArray.Length ; i++)
			{
				byte actByte = binArray[i];
				string actHex = actByte.ToString("x");
				byte[] unicodeBytes = unicode.GetBytes(actHex);
				byte[] ascBytes = Encoding.Convert(unicode , asc ,unicodeBytes);
				if(ascBytes.Length == 2)
				{
					ascArray[2*i]     = ascBytes[0];
					ascArray[2*i+1]   = ascBytes[1];
				}
				else if(ascBytes.Length == 1)
				{
					ascArray[2*i]     = (byte)'0';
					ascArray[2*i+1]   = ascBytes[0];
				}
				else 
				{
					ascArray[2*i]     = (byte)'0';
					ascArray[2*i+1]   = (byte)'0';
				}

			}
			return ascArray;
		}

		public void PfbToPfa( string PfbName , string PfaName )
		{
			// File.OpenWrite does not truncate an existing file, so without this delete a longer
			// old PFA would keep its trailing bytes.
			if( File.Exists( PfaName ) )
			{
				File.Delete(PfaName);
			}
			FileStream pfbFS = File.OpenRead (PfbName);
			FileStream pfaFS = File.OpenWrite(PfaName);

			long remainSize;

		    pfbFS.Seek (0, SeekOrigin.Begin);
            remainSize = pfbFS.Length;

            while (remainSize > 0)
            {
                long startPos = pfbFS.Position;
                // Each PFB segment starts with a 6-byte header: 0x80, a type (1 text, 2 binary, 3
                // end) and a 32-bit little-endian length.
                Byte[] pfbTagByte = new Byte[6];
                int actRead = pfbFS.Read(pfbTagByte, 0, 6);
                remainSize -= actRead;
                // Bytes 2 to 5 form the length low byte first, e.g. 10 27 00 00 gives 0x2710 =
                // 10000. A length with the top bit set overflows to a negative int, and both that
                // and a length past the remaining bytes are clamped to what is left.
                int size = (((int)pfbTagByte[5]) << 24) +
                    (((int)pfbTagByte[4]) << 16) +
                    (((int)pfbTagByte[3]) << 8) + ((int)pfbTagByte[2]);
                if (size < 0 || size > remainSize)
                {
                    size = (int)remainSize;
                }

                Byte[] pfbContentByte = new Byte[size];
                actRead = pfbFS.Read(pfbContentByte, 0, size);
                remainSize -= actRead;

                // Segments of any other type are read and dropped, and the loop goes on to the
                // next header.
                if (pfbTagByte[0] == 0x80 && pfbTagByte[1] == 0x1)
                {
                    Trace.WriteLineIf(true, String.Format("[PSPaser] PfbToPfa ASCII : pfb pos = 0x{0}, pfa pos = 0x{1}, size = {2}",
                        startPos.ToString("X"), pfaFS.Position.ToString("X"), size));

                    pfaFS.Write(pfbContentByte, 0, actRead);
                    if (actRead > 1)
                    {
                        // The line break is chosen from the last byte written, so a text segment
                        // already ending in LF gets nothing more.
                        AddCLandLF(pfaFS, pfbContentByte[actRead - 1]);
                    }
                }
                else if (pfbTagByte[0] == 0x80 && pfbTagByte[1] == 0x2)
                {
                    Trace.WriteLineIf(true, String.Format("[PSPaser] PfbToPfa BINARY : pfb pos = 0x{0}, pfa pos = 0x{1}, size = {2}",
                        startPos.ToString("X"), pfaFS.Position.ToString("X"), size));
                    Byte[] pfaContentByte = BinaryToASCII(pfbContentByte);
                    pfaFS.Write(pfaContentByte, 0, pfaContentByte.Length);
                    if (actRead > 1)
                    {
                        // Hex output always ends in a hex digit, so when this runs it appends CR
                        // LF.
                        AddCLandLF(pfaFS, pfaContentByte[pfaContentByte.Length - 1]);
                    }
                }
                else if (pfbTagByte[0] == 0x80 && pfbTagByte[1] == 0x3)
                {
                    Trace.WriteLineIf(true, "[PSPaser] PfbToPfa END");
                    // The end segment stops the loop even if bytes follow it.
                    break;
                }
            }
            pfbFS.Close();
            pfaFS.Close();
        }

		public bool IsPfb(  string fileName )
		{
			bool ret = false;
			FileInfo fileInfo = new FileInfo(fileName);
			string ext = fileInfo.Extension.ToLower();
			if( ext == ".pfb")
			{
				ret = true;
			}

			return ret;
		}


		public bool IsPostScriptMacro( string fileName )
		{
			bool ret = false;

			FileInfo fileInfo = new FileInfo(fileName);
			string ext = fileInfo.Extension.ToLower();
			if( ext == ".ps" || ext == ".eps")
			{
			    ret = true;
			}
            else
            {
				FileStream fs = File.OpenRead (fileName);
				/** System.Int32.MaxValueを超えるものに対応しました。 */
				int fileSize = fs.Length > 2147483647 ? 2147483647 : (int)fs.Length;
				fs.Seek (0, SeekOrigin.Begin);
				byte[] fileContent = new byte[fileSize];
				fs.Read(fileContent, 0, fileSize);

				string str = ConvertBytesToStr(fileContent, PSPaser.ByteSize.One);
				// Because "showpage" contains "show", the second test alone settles the result:
				// any file without a .ps or .eps extension whose bytes contain "show" anywhere
				// counts as a macro.
				if(str.IndexOf("showpage") != -1 )
				{
					ret = true;
				}
				else if( str.IndexOf("show") != -1)
				{
					ret = true;
				}

				fs.Close ();
			}

			return ret;
		}


		/// <summary>
		/// バイト配列を文字列に変換する
		/// </summary>
		/// <param name="bytes">バイナリ配列</param>
		/// <param name="byteSize">バイト配列のサイズ タイプ</param>
		/// <returns>変換された文字列</returns>
		private string ConvertBytesToStr( byte[] bytes , ByteSize byteSize )
		{
			char[] chars;
			string result;

			// まずバイト配列を文字の配列に変換する
			if( byteSize == PSPaser.ByteSize.One )
			{
				// 1バイトの場合
				chars = new char[bytes.Length];
				for( int index = 0 ; index < bytes.Length ; index ++ )
				{
					// Each byte maps to the char with the same code from 0 to 255, with no
					// decoding, so any byte content converts without error.
					chars[index] = Convert.ToChar(bytes[index]);
				}
			}
			else
			{
				// 2バイトの場合
				chars = new char[bytes.Length/2];
				// Two-byte mode reads UTF-16 chars in the machine's byte order, and an odd
				// trailing byte is ignored.
				int actReadPos = 0;
				for( int index = 0 ; index < chars.Length ; index++)
				{
					chars[index] = BitConverter.ToChar( bytes , actReadPos);
					actReadPos +=2;
				}
			}
			// 文字配列を文字列に変換
			result = new string(chars);

			return result;
		}


		public string GetPostScriptType1FontName( string fileName  )
		{
			try
			{
				FileStream fs = File.OpenRead (fileName);
				/** System.Int32.MaxValueを超えるものに対応しました。 */
				int fileSize = fs.Length > 2147483647 ? 2147483647 : (int)fs.Length;
				fs.Seek (0, SeekOrigin.Begin);
				byte[] fileContent = new byte[fileSize];
				fs.Read(fileContent, 0, fileSize);
				string str = ConvertBytesToStr(fileContent, PSPaser.ByteSize.One);
				string kmnFNT2Name = null;
				int index =0;
				index = str.IndexOf("/FontName");
				if( index != -1 )
				{

					// Only the (at most) 128 chars from /FontName on are parsed.
					string Tmp = str.Substring( index , Math.Min( 128 , str.Length - index ) );

					string str1 = " \t\r\n/" ;
					char[] kugiri = str1.ToCharArray();
					string[] strs = null;
					strs = Tmp.Split(kugiri);
					
					// Keeps the first three non-empty tokens, splitting on space, tab, CR, LF and '/'.
					string[] fonts = new string[3];
					int aryIndex=0;
					for( int i = 0 ; i < strs.Length ; i++)
					{
						if( strs[i].Length > 0 )
						{
							fonts[aryIndex++] = strs[i];
						}
						if( aryIndex > 2 )
						{
							break;
						}

					}
					if( aryIndex > 2 )
					{
						// Only the first /FontName is examined. For "/FontName /Times-Roman def"
						// the tokens are FontName, Times-Roman and def, so Times-Roman is
						// returned; "/FontName /X readonly def" puts readonly third and yields
						// null.
						if( fonts[0] == "FontName" && fonts[2] == "def")
						{
							kmnFNT2Name = fonts[1];
					
						}
					}
				}
				fs.Close ();
				return kmnFNT2Name;
			}
			catch
			{
				// Any exception, such as a missing or unreadable file, yields null, the same
				// result as a file without a usable /FontName entry.
				return null;
			}
		}


		public bool CreatePfaData(string sourceFileName, string destFileName)
		{
			FileInfo fileInfo = new FileInfo( sourceFileName );
			string ext = fileInfo.Extension.ToLower();
			// Other extensions write nothing, yet the method still returns true, as every path
			// does.
			if( ext == ".pfb" )
			{
				this.PfbToPfa (sourceFileName , destFileName);
			}
			else if( ext == ".pfa" )
			{
				if( File.Exists( destFileName ) )
				{
					File.Delete(destFileName);
				}
				File.Copy( sourceFileName , destFileName , true);
				// File.Copy carries over the source attributes, so this resets them and a
				// read-only source does not give a read-only PFA.
				File.SetAttributes( destFileName , FileAttributes.Normal);
			}
			return true;
		}

		
		/// <summary>
		/// FileStreamに改行を付加する
		/// 直前の文字がLFならば何も付加しない
		/// 直前の文字がCRならばLFを付加する
		/// 直前の文字がCRでもLFでもなければCRLFを付加する
		/// </summary>
		/// <param name="fs"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		private bool AddCLandLF( FileStream fs , byte b)
		{
			if( b == 0x0a )
			{
				// LF
			}
			else if( b == 0x0d )
			{
				// CR
				fs.WriteByte( 0x0a );
			}
			else
			{
				// CR+LF
				fs.WriteByte( 0x0d );
				fs.WriteByte( 0x0a );
			}
			return true;
		}


		private enum ByteSize
		{
			One = 0,
			Two = 1
		}
	}
}
