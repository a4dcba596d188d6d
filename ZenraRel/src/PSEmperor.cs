/*
 * Builds PostScript job headers for a printer's storage. Each download method fills a fixed script
 * with a font or form name, turns it into ASCII bytes with the inherited ToAsciiByteArray, and
 * passes it with the source and destination file names to the inherited CreateDownloadCmd. Each
 * delete method does the same with a one-line deletefile script and CreateDeleteCmd. Fonts go
 * under %disk0%Resource/Font and forms under %disk0%Overlay; the extra form method differs from
 * the HDD one only by its %disk1% device prefix.
 */
namespace ZenraRel
{
	/// <summary>
	/// EMPEROR用のクラスです
	/// </summary>
	public class PSEmperor : ZenraRel.PostScript
	{
		public PSEmperor()
		{
		}

		#region 継承

		public override void AddCmdForFontDownloadOnHDD( string sourceFileName, string destFileName, string fontName )
		{
			// The script opens the named file for writing and copies %stdin into it 1024 bytes at
			// a time. readstring leaves the chunk and a flag, the flag is kept in res and the
			// chunk is written, and the loop exits once readstring reports end of input; both
			// files are then closed. Braces are doubled because string.Format would otherwise read
			// them as format items and throw, and formatting turns them back into single
			// PostScript braces.
			string downloadCmd =
			    "%!PS-Adobe-3.0\n" + 
				"(%disk0%Resource/Font/{0}) /f exch def\n" +
			    "/w f(w) file def\n" +
			    "/r (%stdin)(r) file def\n" +
			    "/buf 1024 string def\n" +
			    "/dload\n" +
			    "{{\n" +
			    "  {{r buf readstring\n" + 
			    "  /res exch def\n" +
				"  w exch writestring\n" +
			    "  res not {{exit}} if\n" +
			    "  }}loop\n" +
			    "  r closefile\n" +
			    "  w closefile\n" +
			    "}} def\n" +
			    "dload\n";
			downloadCmd = string.Format( downloadCmd , fontName );
			byte[] downloadCmdArray = ToAsciiByteArray( downloadCmd );
			this.CreateDownloadCmd(sourceFileName, destFileName, downloadCmdArray);
		}


		public override void CreateCmdForFontDeleteOnHDD( string fileName, string fontName )
		{
			// Only {0} is a format item here, so no braces need doubling, and the name becomes the
			// operand of deletefile.
			string deleteCmd =
		        "%!PS-Adobe\n" +
		        "(%disk0%Resource/Font/{0}) deletefile\n";
			deleteCmd = string.Format( deleteCmd , fontName );
			byte[] deleteCmdArray = ToAsciiByteArray( deleteCmd );
			this.CreateDeleteCmd (fileName, deleteCmdArray);
		}


		public override void AddCmdForFormDownloadOnHDD( string sourceFileName, string destFileName, string formName )
		{
			string downloadCmd =
			    "%!PS-Adobe-3.0\n" +
			    "(%disk0%Overlay/{0}) /f exch def\n" +
			    "/w f(w) file def\n" +
			    "/r (%stdin)(r) file def\n" +
			    "/buf 1024 string def\n" +
			    "/dload\n" +
			    "{{\n" +
			    "  {{r buf readstring\n" +
			    "  /res exch def\n" +
			    "  w exch writestring\n" +
			    "  res not {{exit}} if\n" +
			    "  }}loop\n" +
			    "  r closefile\n" +
			    "  w closefile\n" +
			    "}} def\n" +
			    "dload\n";
			downloadCmd = string.Format( downloadCmd , formName );
			byte[] downloadCmdArray = ToAsciiByteArray( downloadCmd );
			this.CreateDownloadCmd(sourceFileName, destFileName, downloadCmdArray);
		}


		public override void CreateCmdForFormDeleteOnHDD( string fileName, string formName )
		{
			string deleteCmd =
		        "%!PS-Adobe\n" +
		        "(%disk0%Overlay/{0}) deletefile\n";
			deleteCmd = string.Format( deleteCmd , formName );
			byte[] deleteCmdArray = ToAsciiByteArray( deleteCmd );
			this.CreateDeleteCmd (fileName, deleteCmdArray);
		}


		#endregion


		#region オリジナル

		public void AddCmdForFormDownloadOnRAM( string sourceFileName, string destFileName, string formName )
		{
			// Same copy loop as the HDD form download, with only the device prefix changed to
			// %disk1%.
			string downloadCmd =
			    "%!PS-Adobe-3.0\n" +
			    "(%disk1%Overlay/{0}) /f exch def\n" +
			    "/w f(w) file def\n" +
			    "/r (%stdin)(r) file def\n" +
			    "/buf 1024 string def\n" +
			    "/dload\n" +
			    "{{\n" +
			    "  {{r buf readstring\n" +
			    "  /res exch def\n" +
			    "  w exch writestring\n" +
			    "  res not {{exit}} if\n" +
			    "  }}loop\n" +
			    "  r closefile\n" +
			    "  w closefile\n" +
			    "}} def\n" +
			    "dload\n";
			downloadCmd = string.Format( downloadCmd , formName );
			byte[] downloadCmdArray = ToAsciiByteArray( downloadCmd );
			this.CreateDownloadCmd(sourceFileName, destFileName, downloadCmdArray);

		}


		#endregion
	}
}
