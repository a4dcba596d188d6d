/*
 * Builds the same job headers as the Emperor class, but with plain relative paths and no device
 * prefix: fonts are written to or deleted from fonts/{name}, and forms from Resource/Form/{name}.
 * Each method formats its script with the given name, converts it with the inherited
 * ToAsciiByteArray and passes it to the inherited CreateDownloadCmd or CreateDeleteCmd.
 */
namespace ZenraRel
{
	/// <summary>
	/// Peerless用のクラスです
	/// </summary>
	public class PSPeerless : PostScript
	{
		
		public PSPeerless()
		{
		}

		#region 継承

		public override void AddCmdForFontDownloadOnHDD(string sourceFileName ,string destFileName, string fontName)
		{
			string downloadCmd = 
			    "%!PS-Adobe-3.0\n" + 
				"(fonts/{0}) /f exch def\n" +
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
			// string.Format turns the doubled braces of the template into the single braces
			// PostScript needs; a lone brace would make Format throw FormatException.
			downloadCmd = string.Format( downloadCmd , fontName );
			byte[] downloadCmdArray = ToAsciiByteArray( downloadCmd );
			this.CreateDownloadCmd(sourceFileName, destFileName, downloadCmdArray);
		}


		public override void CreateCmdForFontDeleteOnHDD(string fileName , string fontName)
		{
			// The delete script has no braces, so the name is inserted as it stands into the
			// deletefile path.
			string deleteCmd =
		        "%!PS-Adobe\n" +
		        "(fonts/{0}) deletefile\n";
			deleteCmd = string.Format( deleteCmd , fontName );
			byte[] deleteCmdArray = ToAsciiByteArray( deleteCmd );
			this.CreateDeleteCmd (fileName, deleteCmdArray);
		}



		public override void AddCmdForFormDownloadOnHDD(string sourceFileName, string destFileName, string formName)
		{
			string downloadCmd =
			    "%!PS-Adobe-3.0\n" +
			    "(Resource/Form/{0}) /f exch def\n" +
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
			// Form downloads share the font copy loop, and only the target directory differs.
			downloadCmd = string.Format( downloadCmd , formName );
			byte[] downloadCmdArray = ToAsciiByteArray( downloadCmd );
			this.CreateDownloadCmd(sourceFileName, destFileName, downloadCmdArray);
		}


		public override void CreateCmdForFormDeleteOnHDD(string fileName , string formName)
		{
			string deleteCmd =
		        "%!PS-Adobe\n" +
		        "(Resource/Form/{0}) deletefile\n";
			deleteCmd = string.Format( deleteCmd , formName );
			byte[] deleteCmdArray = ToAsciiByteArray( deleteCmd );
			this.CreateDeleteCmd (fileName, deleteCmdArray);
		}


		#endregion
	}
}
