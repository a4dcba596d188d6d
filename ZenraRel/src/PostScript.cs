/*
 * Abstract PostScript command builder. Subclasses supply the four commands for downloading and
 * deleting on disk. The two RAM download methods here put the same fixed ASCII header, a
 * PostScript version comment and a startjob line, in front of the data and pass it to
 * CreateDownloadCmd.
 */
namespace ZenraRel
{
    public abstract class PostScript : BaseLang
    {
        public abstract  void AddCmdForFontDownloadOnHDD(string sourceFileName, string destFileName, string fontName);
        public abstract void CreateCmdForFontDeleteOnHDD(string fileName, string fontName);
        public abstract void AddCmdForFormDownloadOnHDD(string sourceFileName, string destFileName, string formName);
        public abstract void CreateCmdForFormDeleteOnHDD(string fileName, string formName);

        public PostScript()
        {}

        public void AddCmdForFontDownloadOnRAM(string sourceFileName, string destFileName)
        {
            // Both RAM methods send identical header bytes; the caller's choice of method is all
            // that separates a font from a form.
            string inheader = "%!PS-Adobe-3.0\n" + "true 0000 startjob\n";
            byte[] header = ToAsciiByteArray(inheader);

            CreateDownloadCmd(sourceFileName, destFileName, header);
        }
        public void AddCmdForFormDownloadOnRAM(string sourceFileName, string destFileName)
        {
            string inheader = "%!PS-Adobe-3.0\n" + "true 0000 startjob\n";
            byte[] header = ToAsciiByteArray(inheader);

            CreateDownloadCmd(sourceFileName, destFileName, header);
        }
    }
}
