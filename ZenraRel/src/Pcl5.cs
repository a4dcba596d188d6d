/*
 * Builds PCL5 job files that download a font or macro payload to a printer, or delete one. Pcl5
 * implements the RAM variants for every controller by placing PCL escape sequences around the
 * payload. Subclasses supply the HDD variants, which wrap the payload in PJL file-system commands.
 * Pcl5Emperor stores items in separate folders for fonts and macros, naming each by its numeric
 * id.
 */
namespace ZenraRel
{
  /// <summary>
  /// Abstract base: the HDD operations differ per controller, while the RAM operations are shared.
  /// </summary>
  abstract public class Pcl5 : BaseLang
  {
    #region ฝดลฉฟ๗ฝบดมหฬมล

    abstract public void AddCmdForFontDownloadOnHDD(string sourceFileName, string destFileName, int id, long size);
    abstract public void CreateCmdForFontDeleteOnHDD(string fileName, int id, long size);
    abstract public void AddCmdForFormDownloadOnHDD(string sourceFileName, string destFileName, int id, long size);
    abstract public void CreateCmdForFormDeleteOnHDD(string fileName, int id, long size);

    #endregion

    #region PCL5 ณศฒฝ
    public void AddCmdForFontDownloadOnRAM(string sourceFileName, string destFileName, int id)
    {
      // The id is written as decimal text, e.g. id 12 gives ESC *c12D before the font data.
      string preString = "\x1B*c" + id + "D";
      string postString = "\x1B*c5F";

      byte[] preCmd = ToAsciiByteArray(preString);
      byte[] postCmd = ToAsciiByteArray(postString);

      CreateDownloadCmd(sourceFileName, destFileName, preCmd, postCmd);
    }

    public void CreateCmdForFontDeleteOnRAM(string fileName, int id)
    {
      string commandString = "\x1B*c" + id + "d2F";
      byte[] cmd = ToAsciiByteArray(commandString);

      CreateDeleteCmd(fileName, cmd);
    }

    public void AddCmdForFormDownloadOnRAM(string sourceFileName, string destFileName, int id)
    {
      // e.g. id 7 gives ESC &f7Y followed by ESC &f0X before the macro body.
      string preString = "\x1B&f" + id + "Y\x1B&f0X";
      string postString = "\x1B&f1x10X";

      byte[] preCmd = ToAsciiByteArray(preString);
      byte[] postCmd = ToAsciiByteArray(postString);

      CreateDownloadCmd(sourceFileName, destFileName, preCmd, postCmd);
    }

    public void CreateCmdForFormDeleteOnRAM(string fileName, int id)
    {
      string commandString = "\x1B&f" + id + "y8X";
      byte[] cmd = ToAsciiByteArray(commandString);

      CreateDeleteCmd(fileName, cmd);
    }
    #endregion
  }

  public class Pcl5Emperor : Pcl5
  {
    #region Constructor
    public Pcl5Emperor()
    {
    }
    #endregion

    #region ฝดลฉฟ๗ฝบดมหฬมล
    public override void AddCmdForFontDownloadOnHDD(string sourceFileName, string destFileName, int id, long size)
    {
      // e.g. id 12 and size 3000 give NAME="0:/PCL5files/hardfonts/12.fdl" SIZE=3000. SIZE is the
      // length of the payload file that the caller measured and that is written right after this
      // header.
      string preString = "\x1B%-12345X@PJL\n@PJL ENTER LANGUAGE = PCL\n@PJL FSDOWNLOAD FORMAT:BINARY NAME=\"0:/PCL5files/hardfonts/" + id + ".fdl\" SIZE=" + size + "\n";
      // The trailer sends ESC E (PCL reset) and then the UEL sequence, which ends the PJL job.
      string postString = "\n\u001BE\x1B%-12345X";

      byte[] preCmd = ToAsciiByteArray(preString);
      byte[] postCmd = ToAsciiByteArray(postString);

      CreateDownloadCmd(sourceFileName, destFileName, preCmd, postCmd);
    }

    /// <summary>
    /// size is not used; the file is found by its id-based path alone.
    /// </summary>
    public override void CreateCmdForFontDeleteOnHDD(string fileName, int id, long size)
    {
      string commandString = "\x1B%-12345X@PJL\n@PJL ENTER LANGUAGE = PCL\n@PJL FSDELETE NAME=\"0:/PCL5files/hardfonts/" + id + ".fdl\"\n\u001BE\x1B%-12345X";
      byte[] cmd = ToAsciiByteArray(commandString);

      CreateDeleteCmd(fileName, cmd);
    }

    public override void AddCmdForFormDownloadOnHDD(string sourceFileName, string destFileName, int id, long size)
    {
      // Same as the font download, but into hardmacros with a .mac name.
      string preString = "\x1B%-12345X@PJL\n@PJL ENTER LANGUAGE = PCL\n@PJL FSDOWNLOAD FORMAT:BINARY NAME=\"0:/PCL5files/hardmacros/" + id + ".mac\" SIZE=" + size + "\n";
      string postString = "\n\u001BE\x1B%-12345X";

      byte[] preCmd = ToAsciiByteArray(preString);
      byte[] postCmd = ToAsciiByteArray(postString);

      CreateDownloadCmd(sourceFileName, destFileName, preCmd, postCmd);
    }

    public override void CreateCmdForFormDeleteOnHDD(string fileName, int id, long size)
    {
      string commandString = "\x1B%-12345X@PJL\n@PJL ENTER LANGUAGE = PCL\n@PJL FSDELETE NAME=\"0:/PCL5files/hardmacros/" + id + ".mac\"\n\u001BE\x1B%-12345X";
      byte[] cmd = ToAsciiByteArray(commandString);

      CreateDeleteCmd(fileName, cmd);
    }
    #endregion
  }
}
