/*
 * Turns font and form files into printer job files. Fnt2Data checks whether a file is PCL5,
 * PostScript or OOXML data, then picks a writer class for the controller and destination. That
 * class either wraps the data in download commands or writes a command that deletes a stored item.
 * The OOXML and Pcl5 writer classes derive from BaseLang, whose helpers encode the command strings
 * and write prefix, payload and suffix into a fresh destination file. A new parser is created on
 * each call, so only the static trace switch lives across calls. TRACE is defined so the
 * Trace.WriteLineIf calls in this file are compiled in.
 */
#define TRACE

using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace ZenraRel
{
  /// <summary>
  /// Base for the command-writer classes; it holds no state, only protected byte and file helpers.
  /// </summary>
  public class BaseLang
  {
    public BaseLang()
    {
    }

    /// <summary>
    /// Produces the decimal text of the number with one byte per character, e.g. -42 becomes "-42"
    /// and then bytes 45, 52, 50.
    /// </summary>
    protected byte[] ToByteArray(int int32)
    {
      string sInt32 = int32.ToString();
      char[] charArray = sInt32.ToCharArray();
      byte[] cmdAry = new byte[charArray.Length];
      for (int i = 0; i < charArray.Length; ++i)
      {
        // Convert.ToByte(char) takes the character code; digits and the minus sign all fit in one
        // byte.
        cmdAry[i] = System.Convert.ToByte(charArray[i]);
      }

      return cmdAry;
    }

    /// <summary>
    /// Concatenates in order; e.g. lengths 3 and 2 give a 5-byte array with b2 starting at index 3.
    /// Neither input may be null.
    /// </summary>
    protected byte[] AppendByteArray(byte[] b1, byte[] b2)
    {
      byte[] returnAry = new byte[b1.Length + b2.Length];
      b1.CopyTo(returnAry, 0);
      b2.CopyTo(returnAry, b1.Length);

      return returnAry;
    }

    /// <summary>
    /// Three-array form of the same concatenation; b3 starts at b1.Length + b2.Length.
    /// </summary>
    protected byte[] AppendByteArray(byte[] b1, byte[] b2, byte[] b3)
    {
      byte[] returnAry = new byte[b1.Length + b2.Length + b3.Length];
      b1.CopyTo(returnAry, 0);
      b2.CopyTo(returnAry, b1.Length);
      b3.CopyTo(returnAry, b1.Length + b2.Length);

      return returnAry;
    }

    /// <summary>
    /// The target is the ANSI code page of the current thread's UI culture, so the output bytes
    /// depend on the culture the program runs under. Characters that code page cannot hold go
    /// through the encoding's fallback, which matters for font or file names placed in commands.
    /// </summary>
    protected byte[] ToAsciiByteArray(string unicodeString)
    {
      Encoding ascii = Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);
      Encoding unicode = Encoding.Unicode;
      byte[] unicodeBytes = unicode.GetBytes(unicodeString);
      // Encoding.Convert re-encodes the UTF-16 bytes into the target code page in one step.
      byte[] asciiBytes = Encoding.Convert(unicode, ascii, unicodeBytes);

      return asciiBytes;
    }

    /// <summary>
    /// Writes preCmd, then the whole source file, then postCmd into destFileName, giving one
    /// self-contained job file. The source is read fully into memory, so its length must fit in an
    /// int.
    /// </summary>
    protected void CreateDownloadCmd(string sourceFileName, string destFileName, byte[] preCmd, byte[] postCmd)
    {
      FileStream fs = File.OpenRead(sourceFileName);
      // File.OpenWrite does not truncate an existing file, so the old file is deleted first;
      // otherwise a longer old file would leave stale bytes after the new content.
      if (File.Exists(destFileName))
      {
        File.Delete(destFileName);
      }
      FileStream dfs = File.OpenWrite(destFileName);
      dfs.Write(preCmd, 0, preCmd.Length);

      fs.Seek(0, SeekOrigin.Begin);
      int fileLength = (int)fs.Length;
      byte[] fontData = new byte[fileLength];
      fs.Read(fontData, 0, fileLength);
      dfs.Write(fontData, 0, fileLength);

      dfs.Write(postCmd, 0, postCmd.Length);

      fs.Close();
      dfs.Close();
    }

    /// <summary>
    /// Same as the four-argument overload, but nothing follows the payload.
    /// </summary>
    protected void CreateDownloadCmd(string sourceFileName, string destFileName, byte[] preCmd)
    {
      FileStream fs = File.OpenRead(sourceFileName);
      if (File.Exists(destFileName))
      {
        File.Delete(destFileName);
      }
      FileStream dfs = File.OpenWrite(destFileName);
      dfs.Write(preCmd, 0, preCmd.Length);

      fs.Seek(0, SeekOrigin.Begin);
      int fileLength = (int)fs.Length;
      byte[] fontData = new byte[fileLength];
      fs.Read(fontData, 0, fileLength);
      dfs.Write(fontData, 0, fileLength);

      fs.Close();
      dfs.Close();
    }

    /// <summary>
    /// The command bytes become the entire content of fileName; any existing file is removed first
    /// for the same truncation reason as in CreateDownloadCmd.
    /// </summary>
    protected void CreateDeleteCmd(string fileName, byte[] cmd)
    {
      if (File.Exists(fileName))
      {
        File.Delete(fileName);
      }

      FileStream fs = File.OpenWrite(fileName);
      fs.Write(cmd, 0, cmd.Length);
      fs.Close();
    }
  }

  /// <summary>
  /// Public entry point: format checks, ID lookup, download job files and delete job files.
  /// Controller and destination arrive as ints and are compared against ePrinterController and
  /// eDestination values.
  /// </summary>
  public class Fnt2Data
	{
    /// <summary>
    /// Shared by all instances; its level is read from the switch named "TraceLevelSwitch" in the
    /// application configuration and gates the trace output below.
    /// </summary>
    public static TraceSwitch TrcSwitch = new TraceSwitch("TraceLevelSwitch", "Fnt2Data");

		public Fnt2Data()
		{
      Trace.WriteLineIf(TrcSwitch.TraceVerbose, "[Fnt2Data.Fnt2Data] Fnt2Data constract.");
		}

    #region ฝดลฉฟ๗ฝบดมหฬมล
    /// <summary>
    /// Always reports true without looking at any file.
    /// </summary>
    public bool GetSpportedFileFormat()
    {
      return true;
    }

    /// <summary>
    /// Returns true only when fileName exists and its content matches the requested format; a
    /// missing file or any other format value gives false.
    /// </summary>
    public bool IsFileFormat(string fileName, eFileFormat id)
    {
      bool sts = false;

      Trace.WriteLineIf(TrcSwitch.TraceInfo, "[Fnt2Data] GetFileFormatID() enter. File Name : " + fileName);
      if (File.Exists(fileName))
      {
        switch (id)
        {
          // Both PCL5 cases share one tokenizer pass; if DoToken fails, both answers are false.
          case eFileFormat.PCL5Font:
          case eFileFormat.PCL5Form:
            Pcl5Paser pcl5Paser = new Pcl5Paser();
            if (pcl5Paser.DoToken(fileName))
            {
              if (pcl5Paser.IsPCL5FontData())
              {
                if (id == eFileFormat.PCL5Font)
                {
                  sts = true;
                }
              }
              else
              {
                // A file that tokenizes as PCL5 but is not font data counts as a PCL5 form only if
                // the PostScript parser sees neither a Type 1 font nor a macro in it. This stops
                // PostScript files from being taken as PCL5 forms.
                if (id == eFileFormat.PCL5Form)
                {
                  PSPaser psPaser = new PSPaser();
                  if (!psPaser.IsPostScriptType1Font(fileName) && !psPaser.IsPostScriptMacro(fileName))
                  {
                    sts = true;
                  }
                }
              }
            }
            break;

          // The PostScript checks need no tokenizing; each format maps to one parser test.
          case eFileFormat.PSType1Font:
          case eFileFormat.PSForm:
            PSPaser psPaser2 = new PSPaser();
            if (id == eFileFormat.PSType1Font)
            {
              sts = psPaser2.IsPostScriptType1Font(fileName);
            }
            else if (id == eFileFormat.PSForm)
            {
              sts = psPaser2.IsPostScriptMacro(fileName);
            }
            break;

          // Decided by file extension alone (see OOXMLPaser.IsOOXMLFont).
          case eFileFormat.OOXMLFont:
            OOXMLPaser ooxmlPaser = new OOXMLPaser();
            sts = ooxmlPaser.IsOOXMLFont(fileName);
            break;

          default:
            break;
        }
      }

      return sts;
    }

    /// <summary>
    /// Returns the PCL5 font ID found in the file. If there is none it returns the form ID. It
    /// returns -1 when the file is missing, does not tokenize, or has neither ID.
    /// </summary>
    public long GetIDFromFile(string fileName, int ctrlID)
    {
      long id = -1;

      if (File.Exists(fileName))
      {
        Pcl5Paser pcl5Paser = new Pcl5Paser();
        if (pcl5Paser.DoToken(fileName))
        {
          id = pcl5Paser.GetPCL5FontID();
          // -1 is the parser's not-found value, so the form lookup runs only when there is no font
          // ID.
          if (id == -1)
          {
            id = pcl5Paser.GetPCL5FormID();
          }
          if (id == -1)
          {
            if (ctrlID == (int)ePrinterController.Emperor)
            {
              Pcl5Emperor pcl5Emperor = new Pcl5Emperor();
            }
            else if (ctrlID == (int)ePrinterController.Peerless)
            {
              Pcl5Peerless pcl5Peerless = new Pcl5Peerless();
            }
          }
        }
      }

      return id;
    }

    /// <summary>
    /// Writes destFileName as a job file that downloads the data in sourceFileName, with the
    /// command set chosen by format, controller and destination. Returns 1 when the file is not of
    /// the requested format and -1 when the controller has no command set for that format.
    /// Otherwise it returns 0; that includes a missing source, or a destination matching neither
    /// HDD nor RAM, in which case nothing is written.
    /// </summary>
    public long ExchangeToDownloadData(string sourceFileName, string destFileName, eFileFormat fileID, int destination, int ctrlID, long id)
    {
      long sts = 0;

      if (File.Exists(sourceFileName))
      {
        switch (fileID)
        {
          case eFileFormat.PCL5Font:
          case eFileFormat.PCL5Form:
            Pcl5Paser pcl5Paser = new Pcl5Paser();
            if (pcl5Paser.DoToken(sourceFileName))
            {
              // The tokenizer decides font versus form; when that disagrees with fileID, the
              // result is 1 and nothing is written.
              if (pcl5Paser.IsPCL5FontData())
              {
                if (fileID == eFileFormat.PCL5Font)
                {
                  // get tempo path
                  string tempFileName = Path.GetTempFileName();
                  // The parser writes the printer-ready PCL5 data to a temp file. Its length, not
                  // the source's, is what the HDD command declares as SIZE, so it must be measured
                  // after this call.
                  pcl5Paser.CreateOriginalPCL5Data(sourceFileName, tempFileName);
                  FileInfo fi = new FileInfo(tempFileName);
                  long size = fi.Length;

                  if (ctrlID == (int)ePrinterController.Emperor)
                  {
                    Pcl5Emperor pcl5Emperor = new Pcl5Emperor();
                    if (destination == (int)eDestination.HDD)
                    {
                      // The HDD variant needs size for its PJL download header; the RAM variant
                      // wraps the data in PCL commands and takes no size. id is narrowed to int
                      // for the command text.
                      pcl5Emperor.AddCmdForFontDownloadOnHDD(tempFileName, destFileName, (int)id, size);
                    }
                    else if (destination == (int)eDestination.RAM)
                    {
                      pcl5Emperor.AddCmdForFontDownloadOnRAM(tempFileName, destFileName, (int)id);
                    }
                  }
                  else if (ctrlID == (int)ePrinterController.Peerless)
                  {
                    Pcl5Peerless pcl5Peerless = new Pcl5Peerless();
                    if (destination == (int)eDestination.HDD)
                    {
                      pcl5Peerless.AddCmdForFontDownloadOnHDD(tempFileName, destFileName, (int)id, size);
                    }
                    else if (destination == (int)eDestination.RAM)
                    {
                      pcl5Peerless.AddCmdForFontDownloadOnRAM(tempFileName, destFileName, (int)id);
                    }
                  }
                  else
                  {
                    sts = -1;
                  }

                  // delete temporany file
                  File.Delete(tempFileName);
                }
                else
                {
                  sts = 1;
                }
              }
              else
              {
                if (fileID == eFileFormat.PCL5Form)
                {
                  // get tempo path
                  string tempFileName = Path.GetTempFileName();
                  // Same flow as the font branch, but the macro extraction supplies the form
                  // payload and its size.
                  pcl5Paser.CreateOriginalPCL5Macro(sourceFileName, tempFileName);
                  FileInfo fi = new FileInfo(tempFileName);
                  long size = fi.Length;

                  if (ctrlID == (int)ePrinterController.Emperor)
                  {
                    Pcl5Emperor pcl5Emperor = new Pcl5Emperor();
                    if (destination == (int)eDestination.HDD)
                    {
                      pcl5Emperor.AddCmdForFormDownloadOnHDD(tempFileName, destFileName, (int)id, size);
                    }
                    else if (destination == (int)eDestination.RAM)
                    {
                      pcl5Emperor.AddCmdForFormDownloadOnRAM(tempFileName, destFileName, (int)id);
                    }
                  }
                  else if (ctrlID == (int)ePrinterController.Peerless)
                  {
                    Pcl5Peerless pcl5Peerless = new Pcl5Peerless();
                    if (destination == (int)eDestination.HDD)
                    {
                      pcl5Peerless.AddCmdForFormDownloadOnHDD(tempFileName, destFileName, (int)id, size);
                    }
                    else if (destination == (int)eDestination.RAM)
                    {
                      pcl5Peerless.AddCmdForFormDownloadOnRAM(tempFileName, destFileName, (int)id);
                    }
                  }
                  else
                  {
                    sts = -1;
                  }

                  // delete temporany file
                  File.Delete(tempFileName);
                }
                else
                {
                  sts = 1;
                }
              }
            }
            break;

          case eFileFormat.PSType1Font:
          case eFileFormat.PSForm:
            PSPaser psPaser = new PSPaser();
            if (fileID == eFileFormat.PSType1Font)
            {
              if (psPaser.IsPostScriptType1Font(sourceFileName))
              {
                // The font name read from the file is needed only by the HDD commands; the RAM
                // commands take none.
                string psFontName = psPaser.GetPostScriptType1FontName(sourceFileName);
                Trace.WriteLineIf(TrcSwitch.TraceInfo, "[Fnt2Data] ExchangeToDownloadData : PS font name : " + psFontName);

                // get tempo path
                string tempFileName = Path.GetTempFileName();
                // The parser writes the download payload to a temp file, and that file, not the
                // source, is what gets wrapped.
                psPaser.CreatePfaData(sourceFileName, tempFileName);

                if (ctrlID == (int)ePrinterController.Emperor)
                {
                  PSEmperor psEmperor = new PSEmperor();
                  if (destination == (int)eDestination.HDD)
                  {
                    psEmperor.AddCmdForFontDownloadOnHDD(tempFileName, destFileName, psFontName);
                  }
                  else if (destination == (int)eDestination.RAM)
                  {
                    psEmperor.AddCmdForFontDownloadOnRAM(tempFileName, destFileName);
                  }
                }
                else if (ctrlID == (int)ePrinterController.Peerless)
                {
                  PSPeerless psPeerless = new PSPeerless();
                  if (destination == (int)eDestination.HDD)
                  {
                    psPeerless.AddCmdForFontDownloadOnHDD(tempFileName, destFileName, psFontName);
                  }
                  else if (destination == (int)eDestination.RAM)
                  {
                    psPeerless.AddCmdForFontDownloadOnRAM(tempFileName, destFileName);
                  }
                }
                else
                {
                  sts = -1;
                }
              }
              else
              {
                sts = 1;
              }
            }
            else if (fileID == eFileFormat.PSForm)
            {
              if (psPaser.IsPostScriptMacro(sourceFileName))
              {
                // PostScript forms are wrapped straight from the source file. The stored name is
                // the file name without its directory, e.g. C:\forms\letter.ps gives letter.ps.
                FileInfo fileInfo = new FileInfo(sourceFileName);
                string psFileName = fileInfo.Name;
                if (ctrlID == (int)ePrinterController.Emperor)
                {
                  PSEmperor psEmperor = new PSEmperor();
                  if (destination == (int)eDestination.HDD)
                  {
                    psEmperor.AddCmdForFormDownloadOnHDD(sourceFileName, destFileName, psFileName);
                  }
                  else if (destination == (int)eDestination.RAM)
                  {
                    psEmperor.AddCmdForFormDownloadOnRAM(sourceFileName, destFileName, psFileName);
                  }
                }
                else if (ctrlID == (int)ePrinterController.Peerless)
                {
                  PSPeerless psPeerless = new PSPeerless();
                  if (destination == (int)eDestination.HDD)
                  {
                    psPeerless.AddCmdForFormDownloadOnHDD(sourceFileName, destFileName, psFileName);
                  }
                  else if (destination == (int)eDestination.RAM)
                  {
                    psPeerless.AddCmdForFormDownloadOnRAM(sourceFileName, destFileName);
                  }
                }
                else
                {
                  sts = -1;
                }
              }
              else
              {
                // A file that fails the macro check is still downloaded as a form for the Peerless
                // controller; for any other controller it is refused with 1.
                if (ctrlID == (int)ePrinterController.Peerless)
                {
                  FileInfo fileInfo = new FileInfo(sourceFileName);
                  string psFileName = fileInfo.Name;
                  PSPeerless psPeerless = new PSPeerless();
                  if (destination == (int)eDestination.HDD)
                  {
                    psPeerless.AddCmdForFormDownloadOnHDD(sourceFileName, destFileName, psFileName);
                  }
                  else if (destination == (int)eDestination.RAM)
                  {
                    psPeerless.AddCmdForFormDownloadOnRAM(sourceFileName, destFileName);
                  }
                }
                else
                {
                  sts = 1;
                }
              }
            }
            break;

          case eFileFormat.OOXMLFont:
            OOXMLPaser ooxmlPaser = new OOXMLPaser();
            if (ooxmlPaser.IsOOXMLFont(sourceFileName))
            {
              Trace.WriteLineIf(TrcSwitch.TraceInfo, "[Fnt2Data] ExchangeToDownloadData : OOXML font name : " + sourceFileName);

              // get tempo path
              string tempFileName = Path.GetTempFileName();
              // Copies the font file into the temp file that gets wrapped; the copy's length
              // becomes the PJL SIZE.
              ooxmlPaser.CreateOriginalOOXMLData(sourceFileName, tempFileName);
              FileInfo fi = new FileInfo(tempFileName);
              long size = fi.Length;
              FileInfo ffi = new FileInfo(sourceFileName);
              // The stored font name keeps its extension, e.g. C:\fonts\Sample.ttf gives
              // Sample.ttf.
              string fontName = ffi.Name;

              // Only the Emperor controller has an OOXML command set, and only its HDD destination
              // writes a file; other controllers return -1.
              if (ctrlID == (int)ePrinterController.Emperor)
              {
                OOXMLEmperor ooxmlEmperor = new OOXMLEmperor();
                if (destination == (int)eDestination.HDD)
                {
                  ooxmlEmperor.AddCmdForFontDownloadOnHDD(tempFileName, destFileName, fontName, size);

                }
              }
              else
              {
                sts = -1;
              }
            }
            else
            {
              sts = 1;
            }

            break;

          default:
            break;
        }
      }

      return sts;
    }

    /// <summary>
    /// Writes destFileName as a job file that removes a stored item from the printer; no source
    /// file is read. PCL5 items are addressed by id, PostScript and OOXML items by name. Returns -1
    /// in the cases marked below and 0 otherwise, even when no file was written.
    /// </summary>
    public long CreateDeleteData(string destFileName, eFileFormat fileID, int destination, int ctrlID, long id, long size, string name)
    {
      long sts = 0;

      switch (fileID)
      {
        case eFileFormat.PCL5Font:
        case eFileFormat.PCL5Form:
          // PCL5 items are deleted by numeric id; the HDD variants also receive size.
          if (ctrlID == (int)ePrinterController.Emperor)
          {
            Pcl5Emperor pcl5Emperor = new Pcl5Emperor();
            if (destination == (int)eDestination.HDD)
            {
              if (fileID == eFileFormat.PCL5Font)
              {
                pcl5Emperor.CreateCmdForFontDeleteOnHDD(destFileName, (int)id, size);
              }
              else if (fileID == eFileFormat.PCL5Form)
              {
                pcl5Emperor.CreateCmdForFormDeleteOnHDD(destFileName, (int)id, size);
              }
            }
            else if (destination == (int)eDestination.RAM)
            {
              if (fileID == eFileFormat.PCL5Font)
              {
                pcl5Emperor.CreateCmdForFontDeleteOnRAM(destFileName, (int)id);
              }
              else if (fileID == eFileFormat.PCL5Form)
              {
                pcl5Emperor.CreateCmdForFormDeleteOnRAM(destFileName, (int)id);
              }
            }
            else
            {
              sts = -1;
            }
          }
          else if (ctrlID == (int)ePrinterController.Peerless)
          {
            Pcl5Peerless pcl5Peerless = new Pcl5Peerless();
            if (destination == (int)eDestination.HDD)
            {
              if (fileID == eFileFormat.PCL5Font)
              {
                pcl5Peerless.CreateCmdForFontDeleteOnHDD(destFileName, (int)id, size);
              }
              else if (fileID == eFileFormat.PCL5Form)
              {
                pcl5Peerless.CreateCmdForFormDeleteOnHDD(destFileName, (int)id, size);
              }
            }
            else if (destination == (int)eDestination.RAM)
            {
              if (fileID == eFileFormat.PCL5Font)
              {
                pcl5Peerless.CreateCmdForFontDeleteOnRAM(destFileName, (int)id);
              }
              else if (fileID == eFileFormat.PCL5Form)
              {
                pcl5Peerless.CreateCmdForFormDeleteOnRAM(destFileName, (int)id);
              }
            }
            else
            {
              sts = -1;
            }
          }
          break;

        case eFileFormat.PSType1Font:
        case eFileFormat.PSForm:
          if (ctrlID == (int)ePrinterController.Emperor)
          {
            PSEmperor psEmperor = new PSEmperor();
            if (destination == (int)eDestination.HDD)
            {
              if (fileID == eFileFormat.PSType1Font)
              {
                psEmperor.CreateCmdForFontDeleteOnHDD(destFileName, name);
              }
              else if (fileID == eFileFormat.PSForm)
              {
                psEmperor.CreateCmdForFormDeleteOnHDD(destFileName, name);
              }
            }
            else if (destination == (int)eDestination.RAM)
            {
              // PostScript items have no RAM delete command, so this reports -1, the same as an
              // unknown destination.
              sts = -1;
            }
            else
            {
              sts = -1;
            }
          }
          else if (ctrlID == (int)ePrinterController.Peerless)
          {
            // Peerless
            PSPeerless psPeerless = new PSPeerless();
            if (destination == (int)eDestination.HDD)
            {
              if (fileID == eFileFormat.PSType1Font)
              {
                psPeerless.CreateCmdForFontDeleteOnHDD(destFileName, name);
              }
              else if (fileID == eFileFormat.PSForm)
              {
                psPeerless.CreateCmdForFormDeleteOnHDD(destFileName, name);
              }
            }
            else if (destination == (int)eDestination.RAM)
            {
              sts = -1;
            }
            else
            {
              sts = -1;
            }
          }
          break;

        case eFileFormat.OOXMLFont:
          if (ctrlID == (int)ePrinterController.Emperor)
          {
            OOXMLEmperor ooxmlEmperor = new OOXMLEmperor();
            if (destination == (int)eDestination.HDD)
            {
              if (fileID == eFileFormat.OOXMLFont)
              {
                // The name is trimmed because it goes inside the quoted PJL path, where leading or
                // trailing spaces would become part of the file name.
                name = name.Trim();
                ooxmlEmperor.CreateCmdForFontDeleteOnHDD(destFileName, name);
              }
            }
            else
            {
              sts = -1;
            }
          }
          break;

        default:
          break;
      }

      return sts;
    }
    #endregion
	}
}
