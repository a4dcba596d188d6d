/*
 * Recognizes TrueType and OpenType font files by extension only and copies such a file byte for
 * byte into the payload file that the OOXML command writer wraps. The file's content is never
 * checked.
 */
using System;
using System.IO;

namespace ZenraRel
{
	class OOXMLPaser
	{
    /// <summary>
    /// Tells ConvertBytesToStr whether each character takes one byte or two.
    /// </summary>
    private enum ByteSize
    {
      One = 0,
      Two = 1,
    };

		public OOXMLPaser()
		{
		}

    public bool IsOOXMLFont(string fileName)
    {
      bool sts = false;

      FileInfo fi = new FileInfo(fileName);
      string ext = fi.Extension.ToLower();
      // The extension is lowered first, so e.g. SAMPLE.TTF also matches.
      if (ext == ".ttf" || ext == ".ttc" || ext == ".otf")
      {
        sts = true;
      }

      return sts;
    }

    /// <summary>
    /// With One, each byte maps to the char with the same code, e.g. 0x41 gives 'A'. With Two,
    /// bytes are read in pairs with BitConverter in machine byte order and a trailing odd byte is
    /// dropped, so 5 bytes give 2 chars.
    /// </summary>
    private string ConvertBytesToStr(byte[] bytes, ByteSize byteSize)
    {
      char[] charAry;

      if (byteSize == ByteSize.One)
      {
        charAry = new char[bytes.Length];
        //  Convert ascii byte array to unicode char array.
        for (int cnt = 0; cnt < bytes.Length; ++cnt)
        {
          charAry[cnt] = Convert.ToChar(bytes[cnt]);
        }
      }
      else
      {
        charAry = new char[bytes.Length / 2];

        int cnt = 0;
        for (int idx = 0; idx < charAry.Length; ++idx)
        {
          charAry[idx] = BitConverter.ToChar(bytes, cnt);
          cnt += 2;
        }
      }

      string name = new string(charAry);

      return name;
    }

    /// <summary>
    /// Create a OOXML type data from the input file.
    /// </summary> 
    /// <param name="sourceFileName">OOXML source data file name.</param>
    /// <param name="destFileName">Destination file name.</param>
    /// <returns>Failure = false.</returns>
    public bool CreateOriginalOOXMLData(string sourceFileName, string destFileName)
    {
      FileInfo fi = new FileInfo(sourceFileName);
      string ext = fi.Extension.ToLower();
      // Same extension test as IsOOXMLFont; for any other extension nothing is written, but true
      // is still returned.
      if (ext == ".ttf" || ext == ".otf" || ext == ".ttc")
      {
        FileStream fs = File.OpenRead(sourceFileName);
        if (File.Exists(destFileName))
        {
          File.Delete(destFileName);
        }
        FileStream dfs = File.OpenWrite(destFileName);

        fs.Seek(0, SeekOrigin.Begin);
        int fileLength = (int)fs.Length;
        byte[] fontData = new byte[fileLength];
        fs.Read(fontData, 0, fileLength);
        dfs.Write(fontData, 0, fileLength);

        fs.Close();
        dfs.Close();

        // Leaves the copy with only the Normal attribute set.
        File.SetAttributes(destFileName, System.IO.FileAttributes.Normal);
      }

      return true;
    }
	}
}
