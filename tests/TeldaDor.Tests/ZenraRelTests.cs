/*
 * Checks ZenraRel's Fnt2Data against the sample files in the Data folder: which format each file
 * counts as, the ID read from a PCL font or macro, and the exact bytes of download and delete jobs
 * for each file format, controller and destination. Download turns one file into a job in a temp
 * file and returns the job's bytes along with the status code. Each theory then compares those
 * bytes with a job built here from the PJL wrapper, the parsed font and the macro body. Most cases
 * expect status 0, while the combinations expected to be refused expect -1 and an empty job.
 */
using System.IO;
using System.Linq;
using Xunit;
using ZenraRel;

namespace TeldaDor.Tests
{
    public class ZenraRelTests
    {
        /// <summary>
        /// These are ints because the library takes controller and destination as int, and they are
        /// consts so that InlineData attributes can use them.
        /// </summary>
        const int Emperor = (int)ePrinterController.Emperor, Peerless = (int)ePrinterController.Peerless;
        const int HDD = (int)eDestination.HDD, RAM = (int)eDestination.RAM;
        const string Pjl = "\x1B%-12345X@PJL\n", PjlEnd = "\n\u001BE\x1B%-12345X";
        // The font minus its ESC*c100D: header ESC)s64W and one character (ESC*c65E ESC(s20W).
        static readonly byte[] ParsedFont = File.ReadAllBytes(Data("font.sfp")).Skip(7).ToArray();
        /// <summary>
        /// This is the macro content without any define, start or stop commands; its Length
        /// supplies the SIZE and length fields of the expected macro jobs.
        /// </summary>
        const string MacroBody = "\x1B*p30x40YForm\x1B(s3B";

        /// <summary>
        /// The samples are resolved beside the test assembly, so the Data files must be copied to
        /// the output folder.
        /// </summary>
        static string Data(string name) { return Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Data", name); }
        /// <summary>
        /// Each char becomes one byte with its high byte dropped, so only characters below 256 keep
        /// their value.
        /// </summary>
        static byte[] B(string s) { return s.Select(c => (byte)c).ToArray(); }
        /// <summary>
        /// Builds a job from text, then raw bytes, then text.
        /// </summary>
        static byte[] B(string pre, byte[] data, string post) { return B(pre).Concat(data).Concat(B(post)).ToArray(); }

        // Runs one download job as the program does: into a fresh temp file, returning the code and the job bytes.
        static byte[] Download(string file, eFileFormat format, int dest, int ctrl, long id, out long sts)
        {
            string job = Path.GetTempFileName();
            // A new Fnt2Data is used on each call, so no run can see another run's state.
            sts = new Fnt2Data().ExchangeToDownloadData(Data(file), job, format, dest, ctrl, id);
            byte[] bytes = File.ReadAllBytes(job);
            // The bytes are already read at this point, so the temp file can go.
            File.Delete(job);
            return bytes;
        }

        [Theory]
        [InlineData("font.sfp", eFileFormat.PCL5Font)]
        [InlineData("form.mac", eFileFormat.PCL5Form)]
        [InlineData("font.pfa", eFileFormat.PSType1Font)]
        [InlineData("font.pfb", eFileFormat.PSType1Font)]
        [InlineData("form.ps", eFileFormat.PSForm)]
        [InlineData("font.ttf", eFileFormat.OOXMLFont)]
        public void CheckAcceptsEachKindOfFile(string file, eFileFormat format)
        {
            Assert.True(new Fnt2Data().IsFileFormat(Data(file), format));
        }

        /// <summary>
        /// The cases cover the wrong format for a valid file, Unknown, and a missing file, which is
        /// expected to be rejected without throwing.
        /// </summary>
        [Theory]
        [InlineData("font.sfp", eFileFormat.PCL5Form)]     // one font header makes it a font, not a form
        [InlineData("form.mac", eFileFormat.PCL5Font)]
        [InlineData("font.pfa", eFileFormat.PCL5Form)]     // PostScript fonts and forms are no PCL forms
        [InlineData("form.ps", eFileFormat.PCL5Form)]
        [InlineData("form.mac", eFileFormat.PSType1Font)]  // only .pfa/.pfb can be Type 1 fonts
        [InlineData("font.sfp", eFileFormat.Unknown)]
        [InlineData("missing.sfp", eFileFormat.PCL5Font)]
        public void CheckRejectsOtherFormats(string file, eFileFormat format)
        {
            Assert.False(new Fnt2Data().IsFileFormat(Data(file), format));
        }

        [Theory]
        [InlineData("font.sfp", 100)]  // ESC*c100D
        [InlineData("form.mac", 7)]    // ESC&f7Y
        [InlineData("font.pfa", -1)]
        public void IdIsReadFromPclFontOrMacro(string file, long id)
        {
            // -1 is the expected ID for a file that has none, such as the Type 1 font.
            Assert.Equal(id, new Fnt2Data().GetIDFromFile(Data(file), Peerless));
        }

        /// <summary>
        /// All of these use ID 100. ParsedFont is font.sfp without its 7-byte ESC*c100D, and
        /// SIZE=102 is its length: header 6+64, ESC*c65E 6, ESC(s20W 6+20. Peerless frames are
        /// split before "FONTL2D" and "MACROLD" so that \x02 is not read as \x02F or \x02M.
        /// </summary>
        public static TheoryData<eFileFormat, int, int, byte[]> PclJobs = new TheoryData<eFileFormat, int, int, byte[]>
        {
            { eFileFormat.PCL5Font, Emperor, HDD, B(Pjl + "@PJL ENTER LANGUAGE = PCL\n@PJL FSDOWNLOAD FORMAT:BINARY NAME=\"0:/PCL5files/hardfonts/100.fdl\" SIZE=102\n", ParsedFont, PjlEnd) },
            { eFileFormat.PCL5Font, Emperor, RAM, B("\x1B*c100D", ParsedFont, "\x1B*c5F") },
            { eFileFormat.PCL5Font, Peerless, HDD, B("\x1B\x01\x02" + "FONTL2D,100,102,", ParsedFont, "\x03") },
            { eFileFormat.PCL5Form, Emperor, HDD, B(Pjl + "@PJL ENTER LANGUAGE = PCL\n@PJL FSDOWNLOAD FORMAT:BINARY NAME=\"0:/PCL5files/hardmacros/100.mac\" SIZE=" + MacroBody.Length + "\n" + MacroBody + PjlEnd) },
            { eFileFormat.PCL5Form, Peerless, HDD, B("\x1B\x01\x02" + "MACROLD,100," + MacroBody.Length + "," + MacroBody + "\x03") },
            { eFileFormat.PCL5Form, Peerless, RAM, B("\x1B&f100Y\x1B&f0X" + MacroBody + "\x1B&f1x10X") },
        };

        [Theory]
        [MemberData(nameof(PclJobs))]
        public void PclDownloadJob(eFileFormat format, int ctrl, int dest, byte[] expected)
        {
            long sts;
            // Note that Download takes dest before ctrl, the reverse of this method's parameter
            // order.
            Assert.Equal(expected, Download(format == eFileFormat.PCL5Font ? "font.sfp" : "form.mac", format, dest, ctrl, 100, out sts));
            Assert.Equal(0, sts);
        }

        // The job defines the macro itself, so only the body between the file's own start and stop goes in.
        [Theory]
        [InlineData("combined.mac", MacroBody)]  // ESC&f8y0X ... ESC&f1x10X
        [InlineData("empty.mac", "")]
        public void PclMacroJobTakesOnlyTheMacroBody(string file, string body)
        {
            // The file's own ESC&f8y0X and ESC&f1x10X are expected to be dropped and replaced by
            // the job's uppercase define and start/stop around the body; empty.mac leaves only
            // that frame.
            long sts;
            Assert.Equal(B("\x1B&f8Y\x1B&f0X" + body + "\x1B&f1x10X"), Download(file, eFileFormat.PCL5Form, RAM, Emperor, 8, out sts));
        }

        /// <summary>
        /// Each case lists the expected head after the PostScript header and the expected tail of
        /// the job. The ID passed is 0, so names come from the files.
        /// </summary>
        public static TheoryData<string, eFileFormat, int, int, string, byte[]> PsJobs = new TheoryData<string, eFileFormat, int, int, string, byte[]>
        {
            // .pfb becomes .pfa: binary segments as hex, each segment ending on a new line; the name follows a tab
            { "font.pfb", eFileFormat.PSType1Font, Emperor, HDD, "(%disk0%Resource/Font/PfbFont) /f exch def\n",
                B("%!FontType1-1.0: PfbFont\n/FontName\t/PfbFont def\ncurrentfile eexec\ndead050a\r\n0000\ncleartomark\n") },
            { "font.pfa", eFileFormat.PSType1Font, Peerless, HDD, "(fonts/TestFont) /f exch def\n", File.ReadAllBytes(Data("font.pfa")) },
            { "font.pfa", eFileFormat.PSType1Font, Peerless, RAM, "true 0000 startjob\n", File.ReadAllBytes(Data("font.pfa")) },
            { "form.ps", eFileFormat.PSForm, Emperor, HDD, "(%disk0%Overlay/form.ps) /f exch def\n", File.ReadAllBytes(Data("form.ps")) },
            { "form.ps", eFileFormat.PSForm, Emperor, RAM, "(%disk1%Overlay/form.ps) /f exch def\n", File.ReadAllBytes(Data("form.ps")) },
            { "form.ps", eFileFormat.PSForm, Peerless, HDD, "(Resource/Form/form.ps) /f exch def\n", File.ReadAllBytes(Data("form.ps")) },
        };

        [Theory]
        [MemberData(nameof(PsJobs))]
        public void PsDownloadJob(string file, eFileFormat format, int ctrl, int dest, string target, byte[] payload)
        {
            long sts;
            byte[] job = Download(file, format, dest, ctrl, 0, out sts);
            byte[] head = B("%!PS-Adobe-3.0\n" + target);
            // Only the head and the tail are checked; whatever lies between them may vary.
            Assert.Equal(head, job.Take(head.Length));
            Assert.Equal(payload, job.Skip(job.Length - payload.Length));
            Assert.Equal(0, sts);
        }

        [Theory]
        [InlineData(Emperor, HDD, 0)]
        [InlineData(Emperor, RAM, 0)]  // no job
        [InlineData(Peerless, HDD, -1)]
        public void OoxmlDownloadJob(int ctrl, int dest, long code)
        {
            long sts;
            byte[] job = Download("font.ttf", eFileFormat.OOXMLFont, dest, ctrl, 0, out sts);
            // Emperor with RAM is expected to return 0 and still write nothing.
            Assert.Equal(code, sts);
            // SIZE=12 is hard-coded here, so it ties this case to the sample font.ttf.
            byte[] expected = B(Pjl + "@PJL FSDOWNLOAD FORMAT:BINARY NAME=\"0:/OOXMLfiles/font.ttf\" SIZE=12\n", File.ReadAllBytes(Data("font.ttf")), PjlEnd);
            Assert.Equal(ctrl == Emperor && dest == HDD ? expected : new byte[0], job);
        }

        /// <summary>
        /// The ID is 100 and 102 is passed as a size. The name is used for PostScript and OOXML,
        /// and " font.ttf " expects the trimmed name in the job.
        /// </summary>
        [Theory]
        [InlineData(eFileFormat.PCL5Font, Emperor, HDD, null, Pjl + "@PJL ENTER LANGUAGE = PCL\n@PJL FSDELETE NAME=\"0:/PCL5files/hardfonts/100.fdl\"" + PjlEnd)]
        [InlineData(eFileFormat.PCL5Form, Emperor, HDD, null, Pjl + "@PJL ENTER LANGUAGE = PCL\n@PJL FSDELETE NAME=\"0:/PCL5files/hardmacros/100.mac\"" + PjlEnd)]
        [InlineData(eFileFormat.PCL5Font, Peerless, RAM, null, "\x1B*c100d2F")]
        [InlineData(eFileFormat.PCL5Form, Emperor, RAM, null, "\x1B&f100y8X")]
        [InlineData(eFileFormat.PCL5Font, Peerless, HDD, null, "\x1B\x01\x02" + "FONTD2D,100,\x03")]
        [InlineData(eFileFormat.PCL5Form, Peerless, HDD, null, "\x1B\x01\x02" + "MACRODD,100,\x03")]
        [InlineData(eFileFormat.PSType1Font, Emperor, HDD, "TestFont", "%!PS-Adobe\n(%disk0%Resource/Font/TestFont) deletefile\n")]
        [InlineData(eFileFormat.PSType1Font, Peerless, HDD, "TestFont", "%!PS-Adobe\n(fonts/TestFont) deletefile\n")]
        [InlineData(eFileFormat.PSForm, Emperor, HDD, "form.ps", "%!PS-Adobe\n(%disk0%Overlay/form.ps) deletefile\n")]
        [InlineData(eFileFormat.PSForm, Peerless, HDD, "form.ps", "%!PS-Adobe\n(Resource/Form/form.ps) deletefile\n")]
        [InlineData(eFileFormat.PSType1Font, Emperor, RAM, "TestFont", null)]  // a RAM download ends with the job
        [InlineData(eFileFormat.OOXMLFont, Emperor, HDD, " font.ttf ", Pjl + "@PJL FSDELETE NAME=\"0:/OOXMLfiles/font.ttf\"" + PjlEnd)]
        public void DeleteJob(eFileFormat format, int ctrl, int dest, string name, string expected)
        {
            string job = Path.GetTempFileName();
            long sts = new Fnt2Data().CreateDeleteData(job, format, dest, ctrl, 100, 102, name);
            // A null expectation means a refused combination, which must return -1.
            Assert.Equal(expected == null ? -1 : 0, sts);
            // The temp file starts out empty, so a refused job must leave it that way.
            Assert.Equal(B(expected ?? ""), File.ReadAllBytes(job));
            File.Delete(job);
        }
    }
}
