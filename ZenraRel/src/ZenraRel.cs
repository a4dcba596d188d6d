/*
 * Tokenizes a PCL-5 byte stream and pulls downloaded font or macro data out of it. Pcl5Paser
 * drives one reused Pcl5Token over a FileStream. Emulate only traces each escape sequence, while
 * DoToken stores a snapshot of every parameterized escape sequence, with its byte offsets, in a
 * list that the query and copy methods search by index. The token sorts bytes through a
 * CharCategory bit table and keeps a parser state across calls, so a combined sequence such as
 * ESC&l1o2A yields one token per parameter. The ID queries and both copy methods need DoToken to
 * have run on the same source file first, because they read the recorded list and seek by its
 * offsets. Pcl5Peerless builds download and delete command headers for a derived PCL-5 language
 * class.
 */
using System;
using System.IO;
using System.Collections;
using System.Diagnostics;

namespace ZenraRel
{
    //--------------------------------------------------------------------------------------------
    /// <summary>
    /// Parse Class for PCL-5
    /// </summary>
    //--------------------------------------------------------------------------------------------
    public class Pcl5Paser
    {
        ///<summary>Parser Type</summary>
        public const byte pcl_CTRL_CHAR = 0;
        ///<summary>Parser Type</summary>
        public const byte pcl_2CHAR_ESCSEQ = 1;
        ///<summary>Parser Type</summary>
        public const byte pcl_PARAM_ESCSEQ = 2;
        ///<summary>Parser Type</summary>
        public const byte pcl_PRINT_STRING = 3;
        ///<summary>Parser Type</summary>
        public const byte pcl_EOF = 4;

        /// <summary>
        /// Holds CopyTo snapshots of each parameterized escape sequence from the last DoToken call,
        /// in file order. The query methods return indexes into this list, so it must not change
        /// between a query and the lookup that uses its result.
        /// </summary>
        private ArrayList tokenCmdInfoAL = new ArrayList();    // parameterized escape sequences of the parsed file

        public Pcl5Paser()
        {}

        /// <summary>
        /// Parse the file and trace every escape sequence
        /// </summary>
        public void Emulate(string fileName)
        {
            // Exceptions from opening or reading are swallowed, so a missing file or a read error
            // just ends the trace; the finally block still closes the stream.
            FileStream fs = null;
            try {
                fs = File.OpenRead(fileName);
                fs.Seek(0, SeekOrigin.Begin);
                // One token object serves the whole file. Initialize clears its fields on each
                // pass, but the parser state set here survives across GetToken calls, so a
                // combined escape sequence carries on into the next pass.
                Pcl5Token token = new Pcl5Token();
                token.InitParserState();
                bool loop = true;
                long start = 0;
                long end = 0;
                while (loop) {
                    token.Initialize();
                    // The positions before and after GetToken bracket the bytes the token
                    // consumed; here they are only traced, in hexadecimal.
                    start = fs.Position;
                    // Passing 0 tells GetToken that no character is pending, so it reads the first
                    // byte itself.
                    token.GetToken(fs, 0);
                    end = fs.Position;
                    switch (token.Type) {
                        case pcl_2CHAR_ESCSEQ:
                        case pcl_PARAM_ESCSEQ:
                            Trace.WriteLineIf(true, string.Format("Emulate (pcl_2CHAR_ESCSEQ/pcl_PARAM_ESCSEQ): start = {0}, end = {1}",
                                                                    start.ToString("X"), end.ToString("X")));
                            token.DoEscape();
                            break;
                        case pcl_EOF:
                            loop = false;
                            Trace.WriteLineIf(true, "Pcl5GetToken (pcl_EOF): " + fs.Position.ToString("X"));
                            break;
                        // Control characters and printable strings are consumed but produce no
                        // trace.
                        case pcl_CTRL_CHAR:
                            break;
                        case pcl_PRINT_STRING:
                            break;
                        default:
                            Trace.WriteLineIf(true, "Unknown token type");
                            break;
                    }
                }
            }
            catch (Exception) {
            }
            finally {
                if (fs != null) {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Parse the file and collect the parameterized escape sequences
        /// </summary>
        public bool DoToken(string fileName)
        {
            bool loop = true;
            FileStream fs = null;
            // Clearing comes first, so the list describes only the most recent file, even when
            // this call fails partway through.
            tokenCmdInfoAL.Clear();
            try {
                fs = File.OpenRead(fileName);
                fs.Seek(0, SeekOrigin.Begin);
                Pcl5Token token = new Pcl5Token();
                token.InitParserState();
                long start = 0;
                long end = 0;
                bool abort = false;
                while (loop) {
                    token.Initialize();
                    start = fs.Position;
                    token.GetToken(fs, 0);
                    end = fs.Position;
                    switch (token.Type) {
                        case pcl_PARAM_ESCSEQ:
                            // CurOffset is the stream position before the token was read, and
                            // NextOffset is where reading resumes for the next token.
                            token.CurOffset = start;
                            token.NextOffset = end;
                            // skip the binary data following a font header or character download
                            if ((token.PChar == ')' && token.Group == 's' && token.ParamChar == 'W') ||
                                (token.PChar == '(' && token.Group == 's' && token.ParamChar == 'W')) {
                                // The integer value of ESC)s#W and ESC(s#W is a byte count of
                                // binary data after the command. NextOffset is pushed past that
                                // data and the stream is moved there, so the payload is never
                                // tokenized and the recorded range covers command plus payload.
                                // Example: ESC)s64W ending at 0x20 gives NextOffset 0x60.
                                token.NextOffset = end + token.GetUnsignedInt();
                                fs.Seek(token.NextOffset, SeekOrigin.Begin);
                            }
                            // CopyTo is needed because the token object is reused; storing the
                            // token itself would leave every list entry showing the last-parsed
                            // values.
                            tokenCmdInfoAL.Add(token.CopyTo());
                            break;
                        case pcl_EOF:
                            loop = false;
                            break;
                        case pcl_CTRL_CHAR:
                            break;
                        // Two-character escapes, control characters and text are consumed without
                        // being recorded.
                        case pcl_2CHAR_ESCSEQ:
                            break;
                        case pcl_PRINT_STRING:
                            break;
                        default:
                            // Any other Type value stops the scan with loop still true, so the
                            // method reports failure.
                            abort = true;
                            break;
                    }
                    if (abort) {
                        break;
                    }
                }
            }
            catch (Exception) {
            }
            finally {
                if (fs != null) {
                    fs.Close();
                }
            }
            // Returns true only when a pcl_EOF token ended the loop. An exception or an unknown
            // token type leaves loop true and returns false, while the tokens collected so far
            // stay in the list.
            return !loop;
        }

        /// <summary>
        /// Indexes of the parameterized escape sequences with the given characters
        /// </summary>
        public ArrayList GetParamEscSeqIndexArray(byte p_char, byte group, byte param_char)
        {
            // Returns boxed int indexes into tokenCmdInfoAL in ascending order, and an empty list
            // when nothing matches. The PChar getter masks off the sign bits, so the prefix
            // matches whatever the value's sign.
            ArrayList indexes = new ArrayList();
            for (int i = 0; i < tokenCmdInfoAL.Count; i++) {
                TokenCmdInfo info = (TokenCmdInfo)tokenCmdInfoAL[i];
                if (info.Type == pcl_PARAM_ESCSEQ && info.PChar == p_char && info.Group == group && info.ParamChar == param_char) {
                    indexes.Add(i);
                }
            }
            return indexes;
        }

        /// <summary>
        /// Indexes of the parameterized escape sequences with the given characters and value
        /// </summary>
        public ArrayList GetParamEscSeqIndexArray(byte p_char, byte group, byte param_char_Upper, byte param_char_Lower, int val)
        {
            // Either case of the parameter character matches. That lets one query find both the
            // terminating upper-case form and the combined lower-case form that ParseParamEscSeq
            // produces. The value test compares only the clamped unsigned integer part, so -1 and
            // 1.5 both match val 1.
            ArrayList indexes = new ArrayList();
            for (int i = 0; i < tokenCmdInfoAL.Count; i++) {
                TokenCmdInfo info = (TokenCmdInfo)tokenCmdInfoAL[i];
                if (info.Type == pcl_PARAM_ESCSEQ && info.PChar == p_char && info.Group == group) {
                    if (info.ParamChar == param_char_Upper || info.ParamChar == param_char_Lower) {
                        if (val == info.GetUnsignedInt()) {
                            indexes.Add(i);
                        }
                    }
                }
            }
            return indexes;
        }

        /// <summary>
        /// Indexes of the parameterized escape sequences with the given characters and value
        /// </summary>
        public ArrayList GetParamEscSeqIndexArray(byte p_char, byte group, byte param_char, int val)
        {
            // Works like the case-insensitive overload but needs the exact parameter character
            // byte.
            ArrayList indexes = new ArrayList();
            for (int i = 0; i < tokenCmdInfoAL.Count; i++) {
                TokenCmdInfo info = (TokenCmdInfo)tokenCmdInfoAL[i];
                if (info.Type == pcl_PARAM_ESCSEQ && info.PChar == p_char && info.Group == group && info.ParamChar == param_char
                    && val == info.GetUnsignedInt()) {
                    indexes.Add(i);
                }
            }
            return indexes;
        }

        /// <summary>
        /// Needs DoToken to have run first. The file counts as font data only when exactly one
        /// ESC)s#W font header was recorded, so zero headers and several headers both give false.
        /// </summary>
        public bool IsPCL5FontData()
        {
            ArrayList headers = GetParamEscSeqIndexArray((byte)')', (byte)'s', (byte)'W');
            return headers.Count == 1;
        }

        /// <summary>
        /// Returns the value of the single ESC*c#D command, from 0 to 65535 after clamping and
        /// without its sign. Returns -1 when the command is missing or appears more than once.
        /// </summary>
        public int GetPCL5FontID()
        {
            ArrayList ids = GetParamEscSeqIndexArray((byte)'*', (byte)'c', (byte)'D');
            if (ids.Count == 1) {
                int index = (int)ids[0];
                TokenCmdInfo info = (TokenCmdInfo)tokenCmdInfoAL[index];
                ushort id = info.GetUnsignedInt();
                return id;
            }
            return -1;
        }

        /// <summary>
        /// Applies the GetPCL5FontID rule to ESC&amp;f#Y; -1 means none or several.
        /// </summary>
        public int GetPCL5FormID()
        {
            ArrayList ids = GetParamEscSeqIndexArray((byte)'&', (byte)'f', (byte)'Y');
            if (ids.Count == 1) {
                int index = (int)ids[0];
                TokenCmdInfo info = (TokenCmdInfo)tokenCmdInfoAL[index];
                ushort id = info.GetUnsignedInt();
                return id;
            }
            return -1;
        }

        /// <summary>
        /// Copy the font header and the character data to a new file
        /// </summary>
        public bool CreateOriginalPCL5Data(string sourceFileName, string destFileName)
        {
            // Exactly one font header is required, and it is copied first wherever it sat in the
            // file.
            ArrayList headers = GetParamEscSeqIndexArray((byte)')', (byte)'s', (byte)'W');
            if (headers.Count != 1) {
                return false;
            }
            int headerIndex = (int)headers[0];
            ArrayList chars = GetParamEscSeqIndexArray((byte)'*', (byte)'c', (byte)'E');
            ArrayList charData = GetParamEscSeqIndexArray((byte)'(', (byte)'s', (byte)'W');
            chars.AddRange(charData);
            // Character code commands (ESC*c#E) and character data commands (ESC(s#W) are found
            // separately, then merged and sorted by list index. Since the list is in file order,
            // the result interleaves them as they appeared: indexes [3,7] and [4,8] become
            // [3,4,7,8].
            chars.Sort(new IntObjComparer());

            if (chars.Count == 0) {
                return false;
            }
            // File.OpenWrite does not truncate an existing file, so the old file is deleted first;
            // otherwise bytes past the end of the new data would remain.
            if (File.Exists(destFileName)) {
                File.Delete(destFileName);
            }
            FileStream src = File.OpenRead(sourceFileName);
            FileStream dest = File.OpenWrite(destFileName);
            // The step n = -1 selects the header before the loop walks the sorted character
            // commands.
            for (int n = -1; n < chars.Count; n++) {
                int index = (n == -1) ? headerIndex : (int)chars[n];
                TokenCmdInfo info = (TokenCmdInfo)tokenCmdInfoAL[index];
                // Each range holds the command bytes plus, for W commands, the payload that
                // DoToken skipped. The offsets refer to the file given to DoToken, so
                // sourceFileName must be that same file.
                long remain = info.NextOffset - info.CurOffset;
                src.Seek(info.CurOffset, SeekOrigin.Begin);
                do {
                    int size = 0;
                    // Copies in chunks of at most int.MaxValue bytes because the Read and Write
                    // counts are int. The do-while runs once even when remain is 0, and then
                    // copies nothing.
                    if (remain > int.MaxValue) {
                        size = int.MaxValue;
                    }
                    else {
                        size = (int)remain;
                    }
                    remain -= size;
                    byte[] buff = new byte[size];
                    src.Read(buff, 0, size);
                    dest.Write(buff, 0, size);
                } while (remain >= 1);
            }
            src.Close();
            dest.Close();
            return true;
        }

        /// <summary>
        /// Copy the macro data to a new file
        /// </summary>
        public bool CreateOriginalPCL5Macro(string sourceFileName, string destFileName)
        {
            Trace.WriteLine(string.Format("Cmd Count = {0}", tokenCmdInfoAL.Count));
            // Start commands (ESC&f0X or ESC&f0x) and stop commands (value 1) are found in either
            // case; only the first start and the last stop are used below.
            ArrayList starts = GetParamEscSeqIndexArray((byte)'&', (byte)'f', (byte)'X', (byte)'x', 0);
            Trace.WriteLine(string.Format("font header cmd Count = {0}", starts.Count));
            ArrayList ends = GetParamEscSeqIndexArray((byte)'&', (byte)'f', (byte)'X', (byte)'x', 1);
            Trace.WriteLine(string.Format("font header cmd Count = {0}", starts.Count));
            // The old file is deleted for the same reason as in CreateOriginalPCL5Data: OpenWrite
            // leaves existing bytes in place.
            if (File.Exists(destFileName)) {
                File.Delete(destFileName);
            }
            FileStream src = File.OpenRead(sourceFileName);
            FileStream dest = File.OpenWrite(destFileName);
            // The whole file is copied when no usable start or stop command is found.
            long start = 0;
            // A start counts only if it lies in the first third of the command list, and a stop
            // only if it lies in the last third, measured by list index rather than byte offset.
            // Example: with 30 tokens, start index 2 (below 10) begins the copy after that
            // command, and stop index 28 (above 20) ends it just before that command, so both
            // markers are left out.
            if (starts.Count > 0 && (int)starts[0] < tokenCmdInfoAL.Count / 3) {
                int index = (int)starts[0];
                start = ((TokenCmdInfo)tokenCmdInfoAL[index]).NextOffset;
            }
            long remain = src.Length - start;
            if (ends.Count > 0 && (int)ends[ends.Count - 1] > tokenCmdInfoAL.Count * 2 / 3) {
                int index = (int)ends[ends.Count - 1];
                // remain becomes the byte count from the copy start up to, but not including, the
                // stop command.
                remain = ((TokenCmdInfo)tokenCmdInfoAL[index]).CurOffset - start;
            }
            src.Seek(start, SeekOrigin.Begin);
            // Uses the chunked copy from CreateOriginalPCL5Data. The method returns true whenever
            // it finishes without throwing.
            do {
                int size = 0;
                if (remain > int.MaxValue) {
                    size = int.MaxValue;
                }
                else {
                    size = (int)remain;
                }
                remain -= size;
                byte[] buff = new byte[size];
                src.Read(buff, 0, size);
                dest.Write(buff, 0, size);
            } while (remain >= 1);
            src.Close();
            dest.Close();
            return true;
        }

        /// <summary>
        /// PCL-5 token
        /// </summary>
        public class Pcl5Token : TokenCmdInfo
        {
            /// <summary>
            /// Category bit flags, each a distinct power of two, so one CharCategory entry can
            /// carry several; GetValue results are tested with bitwise AND.
            /// </summary>
            public const ushort NORM_CHAR  = (ushort)1;
            public const ushort ESCAPE     = (ushort)2;
            public const ushort CTRL_CHAR  = (ushort)4;
            public const ushort ESC2_CHAR  = (ushort)8;
            public const ushort DIGIT      = (ushort)16;
            public const ushort PARAMED_CHAR   = (ushort)32;
            public const ushort GROUP_CHAR = (ushort)64;
            public const ushort N1_CHAR = (ushort)128;  // N1 parameter character
            public const ushort N2_CHAR = (ushort)256;  // N2 parameter character
            public const ushort C_PARAM_CHAR = (ushort)512;
            public const ushort T_PARAM_CHAR = (ushort)1024;
            public const ushort DOT        = (ushort)2048;
            public const ushort SIGN       = (ushort)4096;
            public const ushort EOF_CHAR   = (ushort)32768;
            public const byte DEL_CHAR = (byte)127;
            /// <summary>
            /// Sets the size of the print-string buffer and of the token's str array. Its value,
            /// 128, is also the N1_CHAR bit, and the category table and parser use it as that bit
            /// to mark the characters skipped before a parameter value.
            /// </summary>
            public const int PRINTBUFFSIZE = 128;
            /// <summary>
            /// Ceiling for a parameter's integer part, which must fit the ushort LeftDec.
            /// </summary>
            public const long MAXINTPARAM = 65535L;

            /// <summary>
            /// Getc returns this at end of stream, the same -1 that FileStream.ReadByte gives;
            /// CharCategory maps it to slot 0.
            /// </summary>
            public const int EOF      = -1;
            public const int pcl_TEXT_PARSING_COMMAND_0  = 0;      // ESC-E or whenever we're not parsing text
            public const int pcl_TEXT_PARSING_COMMAND_1  = 1;      // ESC-&p<n>X
            public const int pcl_TEXT_PARSING_COMMAND_21 = 21;     // ESC-&p<n>X93
            public const int pcl_TEXT_PARSING_COMMAND_31 = 31;     // ESC-&p<n>X99
            public const int pcl_TEXT_PARSING_COMMAND_38 = 38;     // ESC-&t<n>P
            private CharCategory category;   // The array object to manage the character code type to maintain
            /// <summary>
            /// Selects which double-byte rule GetToken applies while buffering text; any value
            /// other than 21, 31 or 38, including 0, treats every byte on its own.
            /// </summary>
            private int  textParsing;      // Type of string being parsed
            /// <summary>
            /// Nonzero while inside a combined escape sequence. It holds the raw prefix byte, sign
            /// bits included, from bit 8 up and the group character in the low byte, so the next
            /// GetToken can resume the same command. TokenCmdInfo.Initialize does not reset it.
            /// </summary>
            private uint paramState;       // Remember parameter status

            /// <summary>
            /// Sizes the inherited string buffer at PRINTBUFFSIZE so that SetString can take a full
            /// print buffer.
            /// </summary>
            public Pcl5Token() : base(PRINTBUFFSIZE)
            {
                category = new CharCategory();
            }

            /// <summary>
            /// Call this before parsing a new stream, so that a half-finished combined sequence
            /// from an earlier file is not resumed.
            /// </summary>
            public void InitParserState()
            {
                paramState = 0; // Init pasrer's Parameter SequenceState
            }

            /// <summary>
            /// Returns the next byte as 0 to 255, or EOF once the position has reached the length.
            /// </summary>
            private int Getc(FileStream fs)             {                // getc equivalent
                if (fs.Length != fs.Position) {
                    return fs.ReadByte();
                }
                else {
                    return EOF;
                }
            }
            /// <summary>
            /// ungetc equivalent
            /// </summary>
            private int Ungetc(int c1, FileStream fs)
            {
                // Steps the stream back one byte so the next Getc reads the same character again;
                // c1 itself is not written anywhere. If the seek throws, for example at position
                // 0, EOF is returned.
                int ret = c1;
                try {
                    fs.Seek(-1, SeekOrigin.Current);
                }
                catch (Exception) {
                    ret = EOF;
                }
                return ret;
            }

            /// <summary>
            /// Combine group code and parameter char
            /// </summary>
            private ushort GroupParam(byte group, byte param)    // Concatenate the code of Group and Param
            {
              // Example: group 's' (0x73) and param 'W' (0x57) give 0x7377, because OR 0x20 folds
              // an upper-case letter to lower case.
              return (ushort) ((group << 8) | (param |0x20));
            }

            /// <summary>
            /// Parameterized escape sequence parsing
            /// </summary>
            private void ParseParamEscSeq(FileStream fs, int c1)    // Parameterized escape enough to the parsing
            {
                int type = 0;
                ulong val = 0;

                // c1 is the first character after the prefix and group. The bit tested is 128, the
                // PRINTBUFFSIZE constant used as a category flag. The table sets it on 0x20 to
                // 0x3F except digits, signs, '.', ',', ';' and '<', so those leading characters
                // are skipped.
                while ((category.GetValue(c1) & PRINTBUFFSIZE) != 0)
                {                    // blank gobbler
                    c1 = Getc(fs);                    // blank gobble the leading blanks
                }
                // process possible sign
                if ((category.GetValue(c1) & SIGN) != 0)
                {
                    // The sign goes into the high bits of the raw prefix byte through OrPChar. The
                    // PChar getter masks it away, and IsNeg reads it back; '+' sets
                    // pcl_SIGNED_POS.
                    OrPChar((byte) ((c1 == '-')?pcl_SIGNED_NEG:pcl_SIGNED_POS));
                    c1 = Getc(fs);
                    while ((category.GetValue(c1) & PRINTBUFFSIZE) != 0)
                    {                    // blank gobbler
                        c1 = Getc(fs);                    // blank gobble the leading blanks
                    }
                }
                // process integer portion
                val = 0;
                // Accumulates decimal digits; once val reaches MAXINTPARAM, further digits are
                // consumed but not added. Example: 70000 builds 7000, then 70000, stops growing,
                // and is clamped to 65535 below.
                while (((type = category.GetValue(c1)) & DIGIT) != 0)   // Process numeric values before the decimal point
                {
                    if (val < MAXINTPARAM)
                    {
                        val = (10 * val) + ((ulong)c1 - '0');    // Until the maximum value to allow
                    }
                    c1 = Getc(fs);
                }

                if (val > MAXINTPARAM)
                {
                    LeftDec = (ushort)MAXINTPARAM;
                }
                else
                {
                    LeftDec = (ushort)val;
                }
                // take care of remainder
                val = 0;
                // type still holds the category of the character that ended the integer digits, so
                // this branch runs only when that character was '.'.
                if ((type & DOT) != 0)
                {
                    // get fraction part, limiting precision
                    int i = 0;
                    // Reads fraction digits, keeping four and rounding on the fifth: '1.23456'
                    // gives 2346, and any later digits are consumed and ignored.
                    while (((type = category.GetValue(c1 = Getc(fs))) & DIGIT) != 0)
                    {
                        if (++i < 5)
                        {
                            val = (10 * val) + ((ulong)c1 - '0');
                        }
                        else if (i == 5 && c1 >= '5')
                        {
                            val++;
                        }
                    }
                        // Scales fewer than four digits up to ten-thousandths, the unit RightDec
                        // is kept in. '1.5' reads one digit (i = 1), so 5 * 1000 = 5000, and
                        // GetUnsignedReal later returns 1 + 5000/10000 = 1.5. A bare '1.' gives 0.
                        if (i < 4)
                        {
                           int[] scaler = new int[]{10000,1000,100,10};
                            val *= (ulong)scaler[i];
                        }
                }

                RightDec = (ushort)val;
                // gobble all the leading blanks after the parameter
                while ((category.GetValue(c1) & N2_CHAR) != 0)
                {                    // blank gobbler
                    // Skips every character from 0x20 to 0x3F, the N2_CHAR range, so that the
                    // tests below see the parameter character.
                    c1 = Getc(fs);                    // blank gobble the trailing blanks, this is IMPORTANT, for some escape's had backout mechanism
                }

                // A lower-case parameter character (0x60 to 0x7E) means more parameters follow.
                // paramState records prefix and group, so the next GetToken call starts a new
                // token for the same command. Example: ESC&l1o2A yields prefix '&', group 'l',
                // param 'o' with value 1, then param 'A' with value 2.
                if ((category.GetValue(c1) & C_PARAM_CHAR) != 0)
                {
                    ParamChar = (byte)c1;
                    paramState = ((uint)GetPCharAllBit() << 8 | Group);

                    return;  // keep parsing parameter
                }
                else if((category.GetValue(c1) & T_PARAM_CHAR) != 0){
                    // An upper-case character from 0x40 to 0x5E ends the command and clears the
                    // combined-sequence state.
                    InitParserState();
                    ParamChar = (byte)c1;
                    return;
                }

                // Any other character is no parameter character. The state is cleared and that
                // character goes to GetToken as the start of the next token, which sets this
                // token's Type anew.
                InitParserState(); // reset parameter processing
                GetToken(fs, c1);    // not a letter, new token
            }

            /// <summary>
            /// get next token; tokens are either a single char, or escape sequence
            /// </summary>
            public void GetToken(FileStream fs, int c1)
            {                    // next token
                // A c1 of 0 means no character is pending. A NUL byte read from the file also
                // becomes 0 and is skipped by the text loop below, so it never yields a
                // control-character token.
                if (c1 == 0) {
                    c1 = Getc(fs);
                }

                // This branch runs only when no combined sequence is pending; otherwise control
                // goes to the resume code after the loop.
                if(paramState == 0) {
                    sbyte[] printBuff = new sbyte[PRINTBUFFSIZE];
                    int ix = 0;
                    int type = 0;
                    while(true) {
                        if (c1 == 0) {
                            c1 = Getc(fs);
                            continue;
                        }
                        if (c1 == EOF) {
                            Type = pcl_EOF;
                            return;
                        }
                        type = category.GetValue(c1);
                        // Bytes that keep the NORM_CHAR bit are gathered into one pcl_PRINT_STRING
                        // token of up to PRINTBUFFSIZE bytes. That is every byte except 0x00, 0x07
                        // to 0x0F and ESC.
                        if ((type & NORM_CHAR) != 0) {
                            printBuff[ix++] = (sbyte)c1;  // print next character

                            // In the double-byte modes, a lead byte in the listed range pulls the
                            // following byte into the buffer unexamined, so the pair is never
                            // split.
                            switch(textParsing) {
                                case pcl_TEXT_PARSING_COMMAND_21:
                                    if(c1 >= 33 && c1 <= 255) {
                                        printBuff[ix++] = (sbyte)Getc(fs); // simple read and store
                                    }
                                    break;
                                case pcl_TEXT_PARSING_COMMAND_31:
                                    if((c1 >= 129 && c1 <= 159) || (c1 >= 224 && c1 <= 252)) {  // JIS
                                        printBuff[ix++] = (sbyte)Getc(fs);  // read second byte
                                    }
                                    break;

                                case pcl_TEXT_PARSING_COMMAND_38:
                                    if(c1 >= 128 && c1 <= 255) { // large character sets
                                        printBuff[ix++] = (sbyte)Getc(fs);
                                    }
                                    break;
                            }

                            // When the buffer fills, c1 is set to 0 so nothing is pushed back and
                            // the string is returned; the next call starts with a fresh read.
                            if (ix < printBuff.Length)
                            {                // not at end of buffer, keep going ..
                                c1 = Getc(fs);                // get next character
                                continue;
                            }
                            else
                            {                    // buffer full condition ...
                                c1 = 0;
                            }
                        }

                        // The first non-printable byte ends a buffered string. Ungetc pushes it
                        // back so the next call reads it as its own token.
                        if (ix > 0)
                        {                        // buffered string stored..
                            if (c1 != 0)
                            {
                                Ungetc(c1, fs);            // have to put it back for next pass..
                            }
                            Type = pcl_PRINT_STRING;
                            SetString(printBuff, (ushort)ix);
                            return;
                        }
                        // Bytes 0x07 to 0x0F become single-byte pcl_CTRL_CHAR tokens.
                        if ( (type & CTRL_CHAR) != 0 )
                        {                    // control character
                            Type = pcl_CTRL_CHAR;
                            CChar = (byte)c1;
                            return;
                        }
                        // A byte whose category has no ESCAPE bit at this point is reported as
                        // pcl_EOF, which ends the callers' loops.
                        if ( (type & ESCAPE) == 0 )
                        {                      // shouldn't be anything else at this point..
                            Type = pcl_EOF;  // garbage char., return EOF
                            return;
                        }

                        // escape
                        c1 = Getc(fs); // get 1st char
                        type = category.GetValue(c1);

                        // ESC followed by 0x21 to 0x2F starts a parameterized sequence. A
                        // following byte from 0x60 to 0x7E is its group; otherwise Group is 0 and
                        // that byte begins the value. Example: ESC%-12345X has no group, so '-' is
                        // parsed as the sign.
                        if ((type & PARAMED_CHAR) != 0)
                        { // is this Parameterized escape sequences 1st char?
                            Type = pcl_PARAM_ESCSEQ;
                            PChar = (byte)c1;
                            c1 = Getc(fs);
                            type = category.GetValue(c1);
                            if((type & GROUP_CHAR) != 0)
                            {
                                Group = (byte)c1;
                                c1 = Getc(fs);
                                ParseParamEscSeq(fs, c1);
                                return;
                            }
                            else
                            {
                                Group = 0;
                                ParseParamEscSeq(fs, c1);
                                return;
                            }

                        }

                        // ESC followed by 0x30 to 0x7E or DEL forms a two-character sequence, such
                        // as ESC E.
                        if ((type & ESC2_CHAR) != 0)
                        {        // two character escape sequences
                            Type = pcl_2CHAR_ESCSEQ;
                            EChar = (byte)c1;
                            return;
                        }
                        // any other character starts a new token
                    } // while
                }
                // get parameters back from the parser state
                uint paramVal = paramState;

                // Resume path for a combined sequence: prefix and group come from paramState, and
                // c1 is the first byte of the next value. Masking with 0x3F drops the earlier
                // parameter's sign bits, so each value's sign is parsed afresh.
                Type = pcl_PARAM_ESCSEQ; // were processing previous parameter, reset token
                PChar = (byte)((paramVal >>       8) & 0x3F);
                Group = (byte)( paramVal           & 0xFF);

                ParseParamEscSeq(fs, c1); // parse paramterized member, and are off to the races..
            }

            public void DoEscape()
            {
                // Dispatch for tracing only: it changes no token or parser state.
                if (Type == pcl_PARAM_ESCSEQ)
                {
                    Trace.WriteLineIf(true, "   parameterized escape sequences: " + (char)PChar);
                    switch (PChar)
                    {                    // Parameterized Escape Sequence
                        case (byte)'&':
                            DoAmpersand();
                            break;
                        case (byte)'*':
                            DoAsterisk();
                            break;
                        case (byte)'(': case (byte)')':
                            DoFontSelect();
                            break;
                        case (byte)'%':
                            // ESC%#B and ESC%-12345X are the two '%' commands recognized.
                            // GetSignedInt is negative only because the '-' sign flag was set in
                            // the prefix byte.
                            if (ParamChar == 'B')
                            {
                                Trace.WriteLineIf(true, "   Enter GL2: " + (char)ParamChar);
                            }
                            else if (ParamChar == 'X' && GetSignedInt() == -12345)
                            {
                                Trace.WriteLineIf(true, "   PJL Universal emulation exit: " + (char) ParamChar + GetSignedInt());
                            }
                            break;
                        default:
                            Trace.WriteLineIf(true, "   do_escape: failed switch");
                            break;
                    }
                }
                else
                {
                    Trace.WriteLineIf(true, "   2 character escape sequence: " + (char) EChar);

                    // The listed two-character escapes pass without a trace; any other EChar is
                    // traced as a failed match.
                    switch (EChar)
                    {                    // 2 Character escape sequence
                        case (byte)'9':
                            break;
                        case (byte)'=':
                            break;
                        case (byte)'E':
                            break;
                        case (byte)'Y':
                            break;
                        case (byte)'z':
                            break;
                        case DEL_CHAR:
                            break;
                        default:
                            Trace.WriteLineIf(true, "   do_escape: failed switch");
                            break;
                    }
                }
            }
            private void DoFontSelect()
            {
                Trace.WriteLineIf(true, string.Format("   Group Char: {0}, Param Char: {1}, Value: {2}",
                                                        (char)Group, ParamChar, GetSignedInt()));

                // 115 and 87 are the codes of 's' and 'W', so ESC(s#W and ESC)s#W get no separator
                // lines and every other font selection command does.
                if (115 == Group && 87 == ParamChar)
                {}else
                {
                    Trace.WriteLineIf(true, " *********************** ");
                    Trace.WriteLineIf(true, " ");
                }
            }
            private void DoAsterisk()
            {
                // Uses the unsigned value, so a '-' sign does not appear in the trace.
                int Val = GetUnsignedInt();

                Trace.WriteLineIf(true, string.Format("   Group Char: {0}, Param Char: {1}, Value: {2}",
                                                        (char)Group, ParamChar, Val));

                // 99 and 69 are 'c' and 'E', so only ESC*c#E skips the separator lines.
                if (99 == Group && 69 == ParamChar)
                {}else
                {
                    Trace.WriteLineIf(true, " *********************** ");
                    Trace.WriteLineIf(true, " ");
                }

            }
            private void DoAmpersand()
            {
                Trace.WriteLineIf(true, string.Format("   Group Char: {0}, Param Char: {1}",
                                                        (char)Group, ParamChar));
                Trace.WriteLineIf(true, " *********************** ");
                Trace.WriteLineIf(true, " ");
            }

            /// <summary>
            /// Character Category
            /// </summary>
            public class CharCategory
            {
                /// <summary>
                /// One entry per byte value plus one for EOF. Index c + 1 maps -1 to slot 0 and 0
                /// to 255 to slots 1 to 256; any other c throws IndexOutOfRangeException.
                /// </summary>
                private ushort[] charCategory = new ushort[257];

                public CharCategory()
                {
                    InitCategoryTable();
                }
                public ushort GetValue(int c)
                {
                  return charCategory[c+1];
                }
                private void SetValue(int c, ushort v)
                {
                    charCategory[c+1] = v;
                }
                private void OrValue(int c, ushort v)
                {
                    charCategory[c+1] |= v;
                }

                private void InitCategoryTable()    // Initialize the table charCategory[]
                {
                    int i;

                    // Initialize to NORM_CHAR
                    for(i = 0; i < charCategory.Length-1; i++) {
                        // The first pass marks every byte from 0 to 255 as printable. The SetValue
                        // calls below replace that for control bytes and ESC, while the OrValue
                        // calls only add bits.
                        SetValue(i, NORM_CHAR);
                    }

                    // CTRL_CHAR for [0x07-0x0F]
                    for(i = 0x07; i <= 0x0F; i++) {
                        // Bytes 0x07 to 0x0F lose NORM_CHAR, which is how GetToken tells them from
                        // text. Bytes 0x01 to 0x06, and 0x10 to 0x1F other than ESC, stay
                        // printable.
                        SetValue(i, CTRL_CHAR);
                    }

                    // CTRL_CHAR for 0x00
                    SetValue(0x00, CTRL_CHAR);
                    SetValue(0x1B, ESCAPE);
                    SetValue(EOF, EOF_CHAR);

                    // ESC2_CHAR for [0x30-0x7E]
                    for(i = 0x30; i <= 0x7E; i++) {
                        // Bytes 0x30 to 0x7E keep NORM_CHAR and gain ESC2_CHAR, and later loops
                        // add more bits, so a byte's meaning depends on whether it follows ESC.
                        OrValue(i, ESC2_CHAR);
                    }
                    // DIGIT for [0x30-0x39]
                    for(i = 0x30; i <= 0x39; i++) {
                        OrValue(i, DIGIT);
                    }
                    // PARAMED_CHAR for [0x21-0x2F]
                    for(i = 0x21; i <= 0x2F; i++) {
                        OrValue(i, PARAMED_CHAR);
                    }
                    // GROUP_CHAR for [0x60-0x7E]
                    for(i = 0x60; i <= 0x7E; i++) {
                        OrValue(i, GROUP_CHAR);
                    }
                    // SIGN for [-+]
                    OrValue('-', SIGN);
                    OrValue('+', SIGN);
                    // DOT
                    OrValue('.', DOT);

                    OrValue(DEL_CHAR, ESC2_CHAR);

                    // PRINTBUFFER for [0x20-0x3F] except .,;< SIGN DIGIT
                    for(i = 0x20; i <= 0x3F; i++) {
                        // N2_CHAR goes on all of 0x20 to 0x3F. The 128 bit (PRINTBUFFSIZE) goes on
                        // the same range minus '.', ',', ';', '<', signs and digits.
                        // ParseParamEscSeq skips the 128-marked bytes before a value and the
                        // N2-marked ones after it. The sign and digit bits must already be set,
                        // because the exclusion reads them back.
                        OrValue(i, N2_CHAR);
                        if((i != '.') && (i != ',') && (i != ';') && (i != '<')
                            && ((GetValue(i) & (SIGN|DIGIT)) == 0)) {
                            OrValue(i, PRINTBUFFSIZE);
                        }
                    }
                    // T_PARAM_CHAR for [0x40-0x5E]
                    for(i = 0x40; i <= 0x5E; i++) {
                        // Upper-case terminators 0x40 to 0x5E end a command. 0x5F and DEL fall in
                        // neither parameter range, so after a value they count as non-parameter
                        // characters.
                        OrValue(i, T_PARAM_CHAR);
                    }
                    // C_PARAM_CHAR for [0x60-0x7E]
                    for(i = 0x60; i <=0x7E; i++) {
                        // Lower-case 0x60 to 0x7E continue a combined sequence. The same range
                        // doubles as GROUP_CHAR, so a lower-case byte straight after the prefix is
                        // taken as the group.
                        OrValue(i, C_PARAM_CHAR);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Token information of a PCL command
    /// </summary>
    public class TokenCmdInfo
    {
        /// <summary>
        /// Sign flags live in the top two bits of the raw prefix byte. Prefix characters 0x21 to
        /// 0x2F fit in the low six bits, so pcl_SIGN_MASK keeps the two apart.
        /// </summary>
        public const byte pcl_NOT_SIGNED = 0;
        public const byte pcl_SIGNED_POS = 64;
        public const byte pcl_SIGNED_NEG = 128;
        public const byte pcl_SIGN_MASK = 192;

        private Byte type;                      // Type of parser token
        private Byte cChar;                    // Control characters STX,DLE,SI,SO,CR,LF
        private Byte eChar;                    // 2 character escape sequence character
        private Byte pChar;                    // Parrameterized escape sequence character, Sign bit
        private Byte group;                    // Parrameterized escape sequende character
        private Byte paramChar;	              // Parrameterized escape sequence character
        /// <summary>
        /// leftDec and rightDec together hold a value as integer part and ten-thousandths, so 12.25
        /// is stored as 12 and 2500.
        /// </summary>
        private UInt16 leftDec;                 // Integer part
        private UInt16 rightDec;                // Fractional part
        private UInt16 length;                  // Print character strings of length
        private sbyte[] str;                    // Print character string array
        /// <summary>
        /// Byte range of the command in the source file, set by Pcl5Paser.DoToken; Initialize
        /// leaves these untouched.
        /// </summary>
        private long curOffset;            // Parser's Token value for the current position
        private long nextOffset;           // Parser's Token value for the next position


        /// <summary>
        /// Builds an empty token whose string buffer has size bytes.
        /// </summary>
        public TokenCmdInfo(int size) :
          this(size, 0, 0, 0, 0, 0, 0, 0, 0, 0, null, 0, 0)
        {}

        public TokenCmdInfo(int size, Byte type, Byte cChar, Byte eChar, Byte pChar, Byte group, Byte paramChar,
                           UInt16 leftDec, UInt16 rightDec, UInt16 length, sbyte[] str) :
          this(size, type, cChar, eChar, pChar, group, paramChar, leftDec, rightDec, length, str, 0, 0)
        {}

        public TokenCmdInfo(int size, Byte type, Byte cChar, Byte eChar, Byte pChar, Byte group, Byte paramChar,
                            UInt16 leftDec, UInt16 rightDec, UInt16 length, sbyte[] str, long curOffset, long nextOffset)
        {
            this.type = type;
            this.cChar = cChar;
            this.eChar = eChar;
            this.pChar = pChar;
            this.group = group;
            this.paramChar = paramChar;
            this.leftDec = leftDec;
            this.rightDec = rightDec;
            this.length = length;
            // Always allocates a new array of size bytes and copies only the first length bytes,
            // so a copy never shares its buffer with the source token. length must not exceed size
            // or the length of str.
            this.str = new sbyte[size];
            this.curOffset = curOffset;
            this.nextOffset = nextOffset;

            for(int i = 0; i < this.str.Length; i++) {
                this.str[i] = 0;
            }
            if(this.length > 0) {
                for(int i = 0; i < this.length; i++) {
                    this.str[i] = str[i];
                }
            }
        }

        /// <summary>
        /// Clears the per-token fields before each GetToken call; the offsets and the Pcl5Token
        /// parser state are kept.
        /// </summary>
        public void Initialize()
        {
            type = 0;
            cChar = 0;
            eChar = 0;
            pChar = 0;
            group = 0;
            paramChar = 0;
            leftDec = 0;
            rightDec = 0;
            length = 0;
            for(int i = 0; i < str.Length; i++) {
                str[i] = 0;
            }
        }

        public Byte Type
        {
            get { return type; }
            set { type = value; }
        }
        public Byte CChar
        {
            get { return cChar; }
            set { cChar = value; }
        }
        public Byte EChar
        {
            get { return eChar; }
            set { eChar = value; }
        }
        public Byte PChar
        {
            // Masks off the sign bits so callers compare plain prefix characters; GetPCharAllBit
            // returns the raw byte with them.
            get { return (byte)(pChar & 0x3F); }
            set { pChar = value; }
        }
        public Byte Group
        {
            get { return group; }
            set { group = value; }
        }
        public Byte ParamChar
        {
            get { return paramChar;}
            set { paramChar = value; }
        }
        /// <summary>
        /// Write-only; the value is read back through GetUnsignedInt and GetUnsignedReal.
        /// </summary>
        public UInt16 LeftDec
        {
            set { leftDec = value; }
        }
        public UInt16 RightDec
        {
            set { rightDec = value; }
        }

        public Byte GetPCharAllBit()
        {
            return pChar;
        }

        /// <summary>
        /// Copies lenth bytes into the existing buffer, which for a Pcl5Token holds PRINTBUFFSIZE
        /// bytes.
        /// </summary>
        public void SetString(sbyte[] str, UInt16 lenth)
        {
            length = lenth;
            for(int i = 0; i < length; i++) {
                this.str[i] = str[i];
            }
        }
        /// <summary>
        /// ORs rather than assigns, so the sign flags can be added after the prefix character is
        /// already set.
        /// </summary>
        public void OrPChar(Byte pChar)
        {
            this.pChar |= pChar;
        }

        public Boolean IsSigned()
        {
            // True for either sign flag, while IsNeg is true only when the masked bits equal
            // pcl_SIGNED_NEG.
            return !((pChar & pcl_SIGN_MASK) == 0);
        }
        public Boolean IsNeg()
        {
            return ((pChar & pcl_SIGN_MASK) == pcl_SIGNED_NEG);
        }

        public double GetUnsignedReal()
        {
            // rightDec is in ten-thousandths: leftDec 3 and rightDec 2500 give 3.25.
            return leftDec + rightDec / 10000.0;
        }

        /// <summary>
        /// Returns the integer part only, already clamped to 65535 by the parser; fraction and sign
        /// are dropped.
        /// </summary>
        public UInt16 GetUnsignedInt()
        {
            return leftDec;
        }

        public int GetSignedInt()
        {
            // Negates the unsigned integer part when the negative flag is set, so ESC%-12345X
            // gives -12345.
            if (IsNeg()) {
                return -GetUnsignedInt();
            }
            return GetUnsignedInt();
        }

        public double GetSignedReal()
        {
            if (IsNeg()) {
                return -GetUnsignedReal();
            }
            return GetUnsignedReal();
        }

        public long CurOffset
        {
            get { return curOffset; }
            set { curOffset = value; }
        }
        public long NextOffset
        {
            get { return nextOffset; }
            set { nextOffset = value; }
        }
        public long GetCmdLength()
        {
            // Length of the recorded range, including any binary payload that DoToken skipped.
            return nextOffset - curOffset;
        }

        /// <summary>
        /// Makes a snapshot to store in the command list: the fields are copied by value, and the
        /// constructor gives the copy its own string buffer.
        /// </summary>
        public TokenCmdInfo CopyTo()
        {
            return new TokenCmdInfo(str.Length, type, cChar, eChar, pChar, group, paramChar,
                leftDec, rightDec, length, str, curOffset, nextOffset);
        }
    }

    /// <summary>
    /// Compares boxed int values
    /// </summary>
    public class IntObjComparer : IComparer
    {
        /// <summary>
        /// Orders boxed ints ascending for ArrayList.Sort; unboxing throws InvalidCastException if
        /// either object is not an int.
        /// </summary>
        int IComparer.Compare(object x, object y)
        {
            int xx = (int)x;
            int yy = (int)y;
            if (xx == yy) {
                return 0;
            }
            else if (xx > yy) {
                return +1;
            }
            else {  // xx < yy
                return -1;
            }
        }
    }

    /// <summary>
    /// PCL-5 commands for printers with a Peerless controller
    /// </summary>
    public class Pcl5Peerless : Pcl5
    {
        public Pcl5Peerless() : base()
        {}

        // ----- Downloading ---------------------------------------------------

        public override void AddCmdForFontDownloadOnHDD(string sourceFileName, string destFileName, int id, long size)
        {
            // The header is a fixed control-byte prefix followed by the command name, id and size,
            // comma separated. The one-character string in initer is passed to CreateDownloadCmd
            // as the tailer.
            string inheader = String.Format("\x01b\x01\x02{0},{1},{2},", "FONTL2D", id, size);
            string initer = "\x003";
            byte[] header = ToAsciiByteArray(inheader);
            byte[] tailer = ToAsciiByteArray(initer);

            CreateDownloadCmd(sourceFileName, destFileName, header, tailer);
        }
        public override void CreateCmdForFontDeleteOnHDD(string fileName, int id, long size)
        {
            // The delete command carries the name and id only, closed with the same character used
            // as the download tailer.
            string header = String.Format("\x01b\x01\x02{0},{1},\x003", "FONTD2D", id);
            byte[] header_b = ToAsciiByteArray(header);

            CreateDeleteCmd(fileName, header_b);
        }

        public override void AddCmdForFormDownloadOnHDD(string sourceFileName, string destFileName, int id, long size)
        {
            // Uses the font download's layout with a different command name, for forms.
            string inheader = String.Format("\x01b\x01\x02{0},{1},{2},", "MACROLD", id, size);
            string initer = "\x003";
            byte[] header = ToAsciiByteArray(inheader);
            byte[] tailer = ToAsciiByteArray(initer);

            CreateDownloadCmd(sourceFileName, destFileName, header, tailer);
        }
        public override void CreateCmdForFormDeleteOnHDD(string fileName, int id, long size)
        {
            // Uses the font delete's layout with the form command name; size does not appear in
            // the bytes.
            string header = String.Format("\x01b\x01\x02{0},{1},\x003", "MACRODD", id);
            byte[] header_b = ToAsciiByteArray(header);

            CreateDeleteCmd(fileName, header_b);
        }
    }
}
