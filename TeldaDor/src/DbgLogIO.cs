/*
 * Keeps a comma-separated log of fonts and macros sent to devices, in a file under the install
 * directory, with eight fields per record. OutDbgLog appends one record built from an
 * FdDevFontInfo, taking the name and size from the source file through ToFontName and ToFontSize.
 * InDbgLog reads back the records for one IP address into a caller's list, and RemoveDbgLog
 * rewrites the file without the records that match a given font and address. Enum values are
 * stored as small integer codes through paired ToInt32 and ToFd* converters, and these pairs must
 * stay in step. Every public method catches its exceptions and reports them only through the trace
 * switch.
 */
using ZenraRel;
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace TeldaDor
{
    /// <summary>
    /// Static helper over the shared log file; no instance state is kept between calls, so each
    /// call reopens and rereads the file.
    /// </summary>
    public class DbgLogIO
    {
        /// <summary>
        /// The install directory string is concatenated directly with this name, so that string
        /// must already end with a path separator for the log to land inside the directory.
        /// </summary>
        public static readonly string strDbgFile = "dbgFont.log";

        // Debug trace switch
        private static TraceSwitch trcSwitch = MainForm.TrcSwitch;

        /// <summary>
        /// Private so the class cannot be instantiated; every member is static.
        /// </summary>
        private DbgLogIO()
        {
        }

        //---------------------------------------------------------------
        // Add font
        //---------------------------------------------------------------
        public static void OutDbgLog(FdDevFontInfo font, string file, string ipAddress)
        {
            // The name and size are derived before the log is opened, so a failure there leaves
            // the file untouched. A record looks like "1,1,2,5,a.sfp,12,3000,<ip>\r\n" for a Font
            // (1), PCL5 (1), Ram (2) entry with DownloadFileId 5, name "a.sfp", Id -12 and size
            // 3000. Math.Abs(int.MinValue) throws OverflowException, which the catch absorbs, and
            // then nothing is written.
            try
            {
                // Set log file path
                string path = FdRegIO.GetIntallDir() + strDbgFile;

                // Get font name
                string name = DbgLogIO.ToFontName(file, font.PdlType, font.FileType);

                // A comma would split the name into two fields, so it is replaced.
                if (name != null)
                    name = name.Replace(',', '_');

                // An empty name would be dropped on reading and shift every later field.
                if (string.IsNullOrEmpty(name))
                {
                    // This covers a null name too, which ToFontName returns for unsupported type
                    // pairs or on its own failure.
                    Trace.WriteLineIf(trcSwitch.TraceError, "[DbgLogIO.OutDbgLog] Empty font name");
                    // The caller is not told that the record was skipped.
                    return;
                }

                // Get font id
                int id = Math.Abs(font.Id);

                // Get font size
                int size = DbgLogIO.ToFontSize(file, font.PdlType, font.FileType);

                // Out dbgFont.log
                using (FileStream fs = File.Open(path, FileMode.Append, FileAccess.Write))
                {
                    // Set file format
                    //   FileType(Macro,Font), 
                    //   PdlType(PCL5,PS), 
                    //   Source(Internal,Ram), 
                    //   DownloadFileId(path name),
                    //   Name(font name),
                    //   Id(font id),
                    //   Size(file size),
                    //   IP address
                    string format = "{0},{1},{2},{3},{4},{5},{6},{7}\r\n";

                    // Format
                    string msg = string.Format(format,
                        DbgLogIO.ToInt32(font.FileType),
                        DbgLogIO.ToInt32(font.PdlType),
                        DbgLogIO.ToInt32(font.Source),
                        font.DownloadFileId,
                        name,
                        id,
                        size,
                        ipAddress);

                    // Convert to byte array
                    byte[] data = new UTF8Encoding().GetBytes(msg);

                    // Write data to log
                    fs.Write(data, 0, data.Length);

                    // Close file
                    fs.Close();
                }
            }
            catch
            {
                // Any failure (unreadable source, locked or missing directory) is only traced; the
                // caller gets no result or exception.
                Trace.WriteLineIf(trcSwitch.TraceError, "[DbgLogIO.OutDbgLog] Exception");
            }
        }

        //---------------------------------------------------------------
        // Read log
        //---------------------------------------------------------------
        public static void InDbgLog(ArrayList array, string ipAddress)
        {
            // Appends to the caller's list without clearing it; a missing or empty log leaves the
            // list as it was.
            try
            {
                // Set log file path
                string path = FdRegIO.GetIntallDir() + strDbgFile;
                // A missing log is a normal state before the first append, not an error.
                if (!File.Exists(path))
                    return;

                // Read dbgFont.log
                using (FileStream fs = File.Open(path, FileMode.Open, FileAccess.Read))
                {
                    // Read all message
                    byte[] byteData = new byte[fs.Length];
                    // The buffer is sized to the file length at open time and the content is read
                    // in one call.
                    fs.Read(byteData, 0, (int)fs.Length);
                    fs.Close();

                    // Decoded as UTF-8 to match the encoding OutDbgLog writes with.
                    string message = Encoding.UTF8.GetString(byteData);
                    
                    // CsvFile-> Split to each line
                    string[] lines = message.Split(new char[] { ',', '\r', '\n' });

                    // Remove empty
                    string[] message1 = RemoveEmptyString(lines);

                    // Check
                    if (message1 != null &&
                         message1.Length % 8 == 0)
                    {
                        // Commas and line breaks are all separators, so the file becomes one flat
                        // list of fields, and each group of eight forms one record. If the count
                        // is not a multiple of eight, for example because a field was lost, no
                        // record is read at all.
                        int loopcount = message1.Length / 8;
                        // Record n occupies fields n*8 to n*8+7; with 24 fields, loopcount is 3.
                        for (int loop = 0; loop < loopcount; loop++)
                        {
                            // Field 7 holds the IP address; the comparison is an exact,
                            // case-sensitive string match.
                            if (message1[loop * 8 + 7] != ipAddress)
                                continue;

                            // Convert.ToInt32 throws on a non-numeric or out-of-range field, and
                            // the catch then stops the loop, so records added before it stay in
                            // the list and later ones are skipped. DownloadFileId and Size are
                            // parsed as Int32 before the cast to ulong, so a value above
                            // int.MaxValue also ends the read.
                            FdDevFontInfo font = new FdDevFontInfo();

                            // FileType
                            font.FileType = DbgLogIO.ToFdFileType(
                                                Convert.ToInt32(message1[loop * 8]));

                            // PdlType
                            font.PdlType = DbgLogIO.ToFdPdlType(
                                                Convert.ToInt32(message1[loop * 8 + 1]));

                            // Source
                            font.Source = DbgLogIO.ToFdSource(
                                                Convert.ToInt32(message1[loop * 8 + 2]));

                            // DownloadFileId
                            font.DownloadFileId = (ulong)(Convert.ToInt32(message1[loop * 8 + 3]));

                            // Set Name
                            font.Name = message1[loop * 8 + 4];

                            // Set Id
                            font.Id = Convert.ToInt32(message1[loop * 8 + 5]);

                            // Set Size
                            font.Size = (ulong)(Convert.ToInt32(message1[loop * 8 + 6]));

                            // Records for the address are added in file order, and duplicates are
                            // kept.
                            array.Add(font);
                        }
                    }   
                }
            }
            catch
            {
                // Any parse or I/O failure ends the read here, and entries already added are not
                // removed from the list.
                Trace.WriteLineIf(trcSwitch.TraceError, "[DbgLogIO.InDbgLog] Exception");
            }
        }

        //---------------------------------------------------------------
        // Remove font
        //---------------------------------------------------------------
        public static void RemoveDbgLog(
            FdDevFontInfo font, string ipAddress)
        {
            // Removes every record whose address, file type, PDL type, source and id all match;
            // name, DownloadFileId and size are not compared, so several such records are all
            // removed.
            try
            {
                // Set log file path
                string path = FdRegIO.GetIntallDir() + strDbgFile;

                // With no log there is nothing to remove.
                if (!File.Exists(path))
                    return;

                // Read log
                byte[] byteData = null;
                // The file is read fully and closed first, so it is not held open when
                // WriteAllBytes replaces it below.
                using (FileStream fs = File.Open(path, FileMode.Open, FileAccess.Read))
                {
                    // Read all message
                    byteData = new byte[fs.Length];
                    // The whole file is read with one call into a buffer of its length at open
                    // time.
                    fs.Read(byteData, 0, (int)fs.Length);
                    fs.Close();
                }

                // Delete: the kept records are gathered first, and the log is rewritten only once
                // they all are.
                using (MemoryStream fs = new MemoryStream())
                {
                    // Kept records are gathered in memory; the file on disk is replaced only after
                    // the loop ends without an exception.
                    string message = Encoding.UTF8.GetString(byteData);

                    // CsvFile-> Split to each line
                    string[] lines = message.Split(new char[] { ',', '\r', '\n' });

                    // Remove empty
                    string[] message1 = RemoveEmptyString(lines);

                    // Check
                    if (message1 != null &&
                        message1.Length % 8 == 0)
                    {
                        // If the field count is not a multiple of eight, or the file has no
                        // fields, the file is left exactly as it was and nothing is removed.
                        int loopcount = message1.Length / 8;
                        // Each pass handles the eight fields of one record, starting at loop * 8.
                        for (int loop = 0; loop < loopcount; loop++)
                        {
                            // A record is kept when any key differs. The address is checked first,
                            // so other devices' records are kept without their numbers being
                            // parsed. The codes are compared after mapping back to enums, so any
                            // unrecognized code counts as Unknown, and the id is compared with
                            // Math.Abs(font.Id) as OutDbgLog stores it. A non-numeric field in a
                            // record for this address throws, and the catch then leaves the file
                            // unchanged.
                            if (message1[loop * 8 + 7] != ipAddress || 
                                 DbgLogIO.ToFdFileType(Convert.ToInt32(message1[loop * 8])) != font.FileType ||
                                 DbgLogIO.ToFdPdlType(Convert.ToInt32(message1[loop * 8 + 1])) != font.PdlType ||
                                 DbgLogIO.ToFdSource(Convert.ToInt32(message1[loop * 8 + 2])) != font.Source ||
                                 Convert.ToInt32(message1[loop * 8 + 5]) != Math.Abs(font.Id))
                            {
                                
                                // Set file format
                                //   FileType(Macro,Font), 
                                //   PdlType(PCL5,PS), 
                                //   Source(Internal,Ram), 
                                //   DownloadFileId(path name),
                                //   Name(font name),
                                //   Id(font id),
                                //   Size(file size),
                                //   IP address
                                string format = "{0},{1},{2},{3},{4},{5},{6},{7}\r\n";

                                // Format
                                string msg = string.Format(format,
                                                            message1[loop * 8],
                                                            message1[loop * 8 + 1],
                                                            message1[loop * 8 + 2],
                                                            message1[loop * 8 + 3],
                                                            message1[loop * 8 + 4],
                                                            message1[loop * 8 + 5],
                                                            message1[loop * 8 + 6],
                                                            message1[loop * 8 + 7]);

                                // Convert to byte array
                                byte[] data = new UTF8Encoding().GetBytes(msg);

                                // Write data to log
                                fs.Write(data, 0, data.Length);
                            }
                        }
                        // Overwrites the log with the kept records, which are reformatted from
                        // their original field strings and end in \r\n; if every record was
                        // removed, the file stays in place with zero bytes.
                        File.WriteAllBytes(path, fs.ToArray());
                    }
                    
                    // Close
                    fs.Close();
                }
               
            }
            catch
            {
                // Failures in reading, parsing or rewriting are only traced.
                Trace.WriteLineIf(trcSwitch.TraceError, "[DbgLogIO.RemoveDbgLog] Exception");
            }
        }

        //---------------------------------------------------------------
        // Remove empty string
        //---------------------------------------------------------------
        private static string[] RemoveEmptyString(string[] strArray)
        {
            // Copies the non-empty strings in two passes: a count to size the result exactly, then
            // the copy.
            try
            {
                // Null and zero-length entries are skipped; a string of spaces counts as
                // non-empty.
                int count = 0;
                foreach (string str in strArray)
                {
                    if (str != null && str.Length != 0)
                        count++;
                }

                string[] str1 = null;
                // When nothing is left, null is returned rather than an empty array, so callers
                // must check for null before using Length.
                if (count > 0)
                {
                    str1 = new string[count];
                    int loop = 0;
                    foreach (string str in strArray)
                    {
                        // Order is kept, so field positions stay in the same sequence as in the
                        // file.
                        if (str != null && str.Length != 0)
                            str1[loop++] = str;
                    }
                }
                return str1;
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DbgLogIO.RemoveEmptyString] Exception");
                // On failure the input comes back unfiltered, with its empty strings still in it.
                return strArray;
            }
        }


        //---------------------------------------------------------------
        // Convert font type to integer
        //---------------------------------------------------------------
        private static int ToInt32(FdPdlType pdlType)
        {
            // PCL5, PS and OOXML map to 1, 2 and 3; any other value maps to 0, which ToFdPdlType
            // reads back as Unknown. These codes are what the log stores, so changing them breaks
            // reading of existing logs.
            try
            {
                int ret = 0;
                switch (pdlType)
                {
                    case FdPdlType.PCL5:
                        ret = 1;
                        break;
                    case FdPdlType.PS:
                        ret = 2;
                        break;
                    case FdPdlType.OOXML:
                        ret = 3;
                        break;
                    default:
                        break;
                }
                return ret;
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DbgLogIO.ToInt32] Exception");
                return 0;
            }
        }
        /// <summary>
        /// Font is 1 and Macro is 2, which ToFdFileType reverses; any other value, such as Unknown,
        /// is stored as 0.
        /// </summary>
        private static int ToInt32(FdFileType fileType)
        {
            try
            {
                int ret = 0;
                switch (fileType)
                {
                    case FdFileType.Font:
                        ret = 1;
                        break;
                    case FdFileType.Macro:
                        ret = 2;
                        break;
                    default:
                        break;
                }
                return ret;
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DbgLogIO.ToInt32] Exception");
                return 0;
            }
        }
        /// <summary>
        /// Internal, Ram and Hdd map to 1, 2 and 3, which ToFdSource reverses; any other value
        /// becomes 0.
        /// </summary>
        private static int ToInt32(FdSource source)
        {
            try
            {
                int ret = 0;
                switch (source)
                {
                    case FdSource.Internal:
                        ret = 1;
                        break;
                    case FdSource.Ram:
                        ret = 2;
                        break;
                    case FdSource.Hdd:
                        ret = 3;
                        break;
                    default:
                        break;
                }
                return ret;
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DbgLogIO.ToInt32] Exception");
                return 0;
            }
        }

        //---------------------------------------------------------------
        // Convert integer to font type
        //---------------------------------------------------------------
        private static FdPdlType ToFdPdlType(int val)
        {
            // Reverses the PDL codes; 0 or any unlisted number gives Unknown, so an unrecognized
            // code never throws.
            try
            {
                FdPdlType ret = FdPdlType.Unknown;
                switch (val)
                {
                    case 1:
                        ret = FdPdlType.PCL5;
                        break;
                    case 2:
                        ret = FdPdlType.PS;
                        break;
                    case 3:
                        ret = FdPdlType.OOXML;
                        break;
                    default:
                        break;
                }
                return ret;
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DbgLogIO.ToFdPdlType] Exception");
                return FdPdlType.Unknown;
            }
        }
        /// <summary>
        /// Reverses the file-type codes 1 and 2; every other number gives Unknown.
        /// </summary>
        private static FdFileType ToFdFileType(int val)
        {
            try
            {
                FdFileType ret = FdFileType.Unknown;
                switch (val)
                {
                    case 1:
                        ret = FdFileType.Font;
                        break;
                    case 2:
                        ret = FdFileType.Macro;
                        break;
                    default:
                        break;
                }
                return ret;
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DbgLogIO.ToFdFileType] Exception");
                return FdFileType.Unknown;
            }
        }
        /// <summary>
        /// Reverses the source codes 1 to 3; every other number gives Unknown.
        /// </summary>
        private static FdSource ToFdSource(int val)
        {
            try
            {
                FdSource ret = FdSource.Unknown;
                switch (val)
                {
                    case 1:
                        ret = FdSource.Internal;
                        break;
                    case 2:
                        ret = FdSource.Ram;
                        break;
                    case 3:
                        ret = FdSource.Hdd;
                        break;
                    default:
                        break;
                }
                return ret;
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DbgLogIO.ToFdSource] Exception");
                return FdSource.Unknown;
            }
        }

        //---------------------------------------------------------------
        // Convert file name to font name
        //---------------------------------------------------------------
        public static string ToFontName(
            string fileName, FdPdlType pdlType, FdFileType fileType)
        {
            // Only the PS font case reads the file's content, through the PostScript parser; the
            // other listed pairs use the file name part of the path. Any other pair, such as an
            // OOXML macro or an Unknown type, gives null, and OutDbgLog then skips the record.
            try
            {
                string fontName = null;
                if (pdlType == FdPdlType.PCL5 &&
                    fileType == FdFileType.Font)
                {
                    fontName = System.IO.Path.GetFileName(fileName);
                }
                else if (pdlType == FdPdlType.PCL5 &&
                    fileType == FdFileType.Macro)
                {
                    fontName = System.IO.Path.GetFileName(fileName);
                }
                else if (pdlType == FdPdlType.PS &&
                         fileType == FdFileType.Font)
                {
                    PSPaser parser = new PSPaser();
                    fontName = parser.GetPostScriptType1FontName(fileName);
                }
                else if (pdlType == FdPdlType.PS &&
                         fileType == FdFileType.Macro)
                {
                    fontName = System.IO.Path.GetFileName(fileName);
                }
                else if (pdlType == FdPdlType.OOXML &&
                         fileType == FdFileType.Font)
                {
                    fontName = System.IO.Path.GetFileName(fileName);
                }
                return fontName;
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DbgLogIO.ToFontName] Exception");
                return null;
            }
        }

        // Convert file name to font size
        public static int ToFontSize(
            string fileName, FdPdlType pdlType, FdFileType fileType)
        {
            // Only PCL5 fonts and macros give a nonzero size, measured on regenerated data written
            // to a temporary file rather than on the input file; every other type pair gives 0, as
            // does any exception.
            try
            {
                int fileSize = 0;
                // The parser is created for every call, even when no PCL5 branch runs.
                Pcl5Paser parser = new Pcl5Paser();
                if (pdlType == FdPdlType.PCL5 &&
                    fileType == FdFileType.Font)
                {
                    // A PCL5 font that fails to tokenize or is not recognized as font data gets
                    // size 0.
                    if (parser.DoToken(fileName) && parser.IsPCL5FontData())
                    {
                        // GetTempFileName creates a new empty file; its length is read after the
                        // parser call, so the size is whatever that call leaves there.
                        string temp = System.IO.Path.GetTempFileName();
                        parser.CreateOriginalPCL5Data(fileName, temp);

                        // Get size
                        System.IO.FileInfo fi = new System.IO.FileInfo(temp);
                        fileSize = (int)fi.Length;
                    }
                }
                else if (pdlType == FdPdlType.PCL5 &&
                         fileType == FdFileType.Macro)
                {
                    // Macros are regenerated without the token check used for fonts.
                    string temp = System.IO.Path.GetTempFileName();
                    parser.CreateOriginalPCL5Macro(fileName, temp);

                    // Get size
                    System.IO.FileInfo fi = new System.IO.FileInfo(temp);
                    fileSize = (int)fi.Length;
                }

                return fileSize;
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DbgLogIO.ToFontSize] Exception");
                return 0;
            }
        }

    }
}
