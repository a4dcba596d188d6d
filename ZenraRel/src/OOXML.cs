/*
 * Builds PJL job files that store an OOXML-type font file on the printer's disk, or delete it
 * again, using the BaseLang helpers. OOXML fixes the two operations, and OOXMLEmperor supplies the
 * command text that Fnt2Data uses.
 */
namespace ZenraRel
{
  abstract public class OOXML : BaseLang
  {
    #region ฝดลฉฟ๗ฝบดมหฬมล

    abstract public void AddCmdForFontDownloadOnHDD(string sourceFileName, string destFileName, string fontName, long size);
    abstract public void CreateCmdForFontDeleteOnHDD(string fileName, string fontName);

    #endregion
  }

  class OOXMLEmperor : OOXML
  {
    public OOXMLEmperor()
    {
    }

    #region ฝดลฉฟ๗ฝบดมหฬมล
    public override void AddCmdForFontDownloadOnHDD(string sourceFileName, string destFileName, string fontName, long size)
    {
      // e.g. fontName Sample.ttf and size 2048 give NAME="0:/OOXMLfiles/Sample.ttf" SIZE=2048.
      // SIZE must match the length of the payload written after this header.
      string preString = "\x1B%-12345X@PJL\n@PJL FSDOWNLOAD FORMAT:BINARY NAME=\"0:/OOXMLfiles/" + fontName + "\" SIZE=" + size + "\n";
      string postString = "\n\u001BE\x1B%-12345X";

      byte[] preCmd = ToAsciiByteArray(preString);
      byte[] postCmd = ToAsciiByteArray(postString);

      CreateDownloadCmd(sourceFileName, destFileName, preCmd, postCmd);
    }

    public override void CreateCmdForFontDeleteOnHDD(string fileName, string fontName)
    {
      string commandString = "\x1B%-12345X@PJL\n@PJL FSDELETE NAME=\"0:/OOXMLfiles/" + fontName + "\"\n\u001BE\x1B%-12345X";
      byte[] cmd = ToAsciiByteArray(commandString);

      CreateDeleteCmd(fileName, cmd);
    }
    #endregion
  }
}
