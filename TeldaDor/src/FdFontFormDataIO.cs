/*
 * Reads and writes a comma-separated list of font and macro entries held as FdDevFontInfo objects.
 * Export writes a header row, then a row whose first field is the record count, then one row per
 * entry flagged Adding. Each of those rows holds numeric codes for PDL type, file type and source,
 * plus the name, the id and a PostScript font name. Import skips the header, takes the count from
 * the second row and parses up to that many rows back into entries, marking each as Adding or
 * Deleting. Both return 1 on success and 0 on an unknown code or any exception, logging through
 * the shared trace switch.
 */
using System;
using System.IO;
using System.Collections;
using System.Diagnostics;

namespace TeldaDor
{
	public class FdFontFormDataIO
	{
		public FdFontFormDataIO()
		{
		}

		/// <summary>
		/// Shares the main form's trace switch, so trace output here follows its level.
		/// </summary>
		static System.Diagnostics.TraceSwitch trcSwitch = MainForm.TrcSwitch;

		public const String DEF_NUM		 = "Num";
		public const String	DEF_LANGUAGE = "Language" ;
		public const String	DEF_KIND	 = "Kind";
		public const String	DEF_FILENAME = "FileName string";
		public const String	DEF_ID	= "Id";
		public const String	DEF_DESTINATION = "Destination";
		public const String	DEF_NAME = "Name";

		/// <summary>
		/// Appends to AL_FontInfo rather than replacing it, and entries added before a failure stay
		/// in the list even when 0 is returned.
		/// </summary>
		public int Import(String strFileName, Boolean bType, ref ArrayList AL_FontInfo)
		{
			try
			{
				using (StreamReader rStm = new StreamReader(strFileName))
				{
					try
					{

						if (rStm == null)
						{
							Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdFontFormDataIO.Import] strFileName : " + strFileName);
							return 0;		// file none
						}

						// The first line is the header row and is discarded; the second holds the
						// record count in its first field.
						String strline = rStm.ReadLine();

						// ヘッダ行を読み飛ばす。
						strline = rStm.ReadLine();

						// If the file has fewer than two lines, strline is null, the split throws
						// and Import returns 0.
						String[] tmpstr = strline.Split(',', '\r', '\n');
						//読み込んだ1行をカンマ区切りで分割

						int num = Convert.ToInt32(tmpstr[0]);

						for (int i = 0; i < num; i++)
						{
							strline = rStm.ReadLine();

							// Field 0 is the count column, empty in data rows, so the
							// pre-increment starts reading at field 1.
							int ptrPDL = 0;

							// Running out of lines ends the loop early and still returns 1.
							if (strline == null || strline == "\n")
							{
								break;
							}

							FdDevFontInfo fdFont = new FdDevFontInfo();
							tmpstr = strline.Split(',', '\r', '\n');
							String strtmp = tmpstr[++ptrPDL];
							switch (strtmp)
							{
								case "0":
									fdFont.PdlType = FdPdlType.Unknown;
									break;
								case "1":
									fdFont.PdlType = FdPdlType.PCL5;
									break;
								case "2":
									fdFont.PdlType = FdPdlType.PS;
									break;
								case "3":
								    fdFont.PdlType = FdPdlType.OOXML;
								    break;
								default:
									Trace.WriteLineIf(trcSwitch.TraceError, "[FdFontFormDataIO.Import] strtmp : " + strtmp);
									return 0;
							}
							strtmp = tmpstr[++ptrPDL];

							switch (strtmp)
							{
								case "0":
									fdFont.FileType = FdFileType.Unknown;
									break;
								case "1":
									fdFont.FileType = FdFileType.Font;
									break;
								case "2":
									fdFont.FileType = FdFileType.Macro;
									break;
								default:
									Trace.WriteLineIf(trcSwitch.TraceError, "[FdFontFormDataIO.Import] strtmp : " + strtmp);
									return 0;
							}
							strtmp = tmpstr[++ptrPDL];
							fdFont.Name = strtmp;
							strtmp = tmpstr[++ptrPDL];
							// A non-numeric id throws a FormatException, which makes Import return
							// 0.
							fdFont.Id = Convert.ToInt32(strtmp);
							strtmp = tmpstr[++ptrPDL];

							switch (strtmp)
							{
								case "0":
									fdFont.Source = FdSource.Unknown;
									break;
								case "1":
									fdFont.Source = FdSource.Hdd;
									break;
								case "2":
									fdFont.Source = FdSource.Ram;
									// An OOXML entry held in RAM is skipped and never added to the
									// list.
									if (fdFont.PdlType == FdPdlType.OOXML)
									{
										continue;
									}
									break;
								default:
									Trace.WriteLineIf(trcSwitch.TraceError, "[FdFontFormDataIO.Import] strtmp : " + strtmp);
									return 0;
							}

							// With bType set, field 6, the PostScript name column written by
							// Export, replaces the name from field 3 and the entry is marked for
							// deletion; otherwise it is marked for adding. Both paths clear Added.
							if (bType)
							{
								strtmp = tmpstr[++ptrPDL];
								fdFont.Name = strtmp;
								fdFont.ExecFlags &= ~FdExecFlags.Added;
								fdFont.ExecFlags |= FdExecFlags.Deleting;
							}
							else
							{
								fdFont.ExecFlags &= ~FdExecFlags.Added;
								fdFont.ExecFlags |= FdExecFlags.Adding;
							}

							AL_FontInfo.Add(fdFont);

						}
						// An exception inside the loop is caught here, the reader is closed and
						// the exception is rethrown, so Import returns 0.
						rStm.Close();
					}
					catch
					{
						rStm.Close();
						throw;
					}
				}
				return 1;
			}
			catch (Exception e1)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, e1.ToString());
				return 0;
			}
		}

		public int Export(String strFileName, ArrayList AL_FontInfo)
		{
			try
			{
				using (StreamWriter wStm = new StreamWriter(strFileName))
				{
					try
					{
						if (wStm == null)
						{
							Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdFontFormDataIO.Export] strFileName : " + strFileName);
							return 0;
						}
						ArrayList AL_Output = new ArrayList();
						String strline;
						String tmpstr;

						// The seven column names match the field order of the data rows written
						// below.
						strline = DEF_NUM + "," +
								DEF_LANGUAGE + "," +
								DEF_KIND + "," +
								DEF_FILENAME + "," +
								DEF_ID + "," +
								DEF_DESTINATION + "," +
								DEF_NAME;

						wStm.WriteLine(strline);

						for (int i = 0; i < AL_FontInfo.Count; i++)
						{
							FdDevFontInfo fdFont = (FdDevFontInfo)AL_FontInfo[i];

							// Only non-null entries flagged Adding are exported; all others are
							// skipped and left out of the count.
							if (fdFont != null && (fdFont.ExecFlags & FdExecFlags.Adding) != 0)
							{
								String strValue;
								switch (fdFont.PdlType)
								{
									case FdPdlType.Unknown:
										strValue = "0";
										break;
									case FdPdlType.PCL5:
										strValue = "1";
										break;
									case FdPdlType.PS:
										strValue = "2";
										break;
									case FdPdlType.OOXML:
										strValue = "3";
										break;
									default:
										Trace.WriteLineIf(trcSwitch.TraceError, "[FdFontFormDataIO.Export] fdFont.PdlType : " + fdFont.PdlType);
										return 0;
								}
								// Each row starts with a comma, leaving the count column empty as
								// Import expects.
								tmpstr = "," + strValue + ",";
								switch (fdFont.FileType)
								{
									case FdFileType.Unknown:
										strValue = "0";
										break;
									case FdFileType.Font:
										strValue = "1";
										break;
									case FdFileType.Macro:
										strValue = "2";
										break;
									default:
										Trace.WriteLineIf(trcSwitch.TraceError, "[FdFontFormDataIO.Export] fdFont.FileType : " + fdFont.FileType);
										return 0;
								}
								tmpstr += strValue + ",";
								tmpstr += fdFont.Name + ",";
								tmpstr += Convert.ToString(fdFont.Id) + ",";

								switch (fdFont.Source)
								{
									case FdSource.Unknown:
										strValue = "0";
										break;
									case FdSource.Hdd:
										strValue = "1";
										break;
									case FdSource.Ram:
										strValue = "2";
										break;
									default:
										Trace.WriteLineIf(trcSwitch.TraceError, "[FdFontFormDataIO.Export] fdFont.Source : " + fdFont.Source);
										return 0;
								}

								tmpstr += strValue + ",";

								ZenraRel.PSPaser waPSPaser = new ZenraRel.PSPaser();
								
								// When no PostScript Type 1 name comes back, the file-name part of
								// Name is used, e.g. a Name of C:\fonts\a.pfb gives a.pfb.
								String strPostScriptFontName = waPSPaser.GetPostScriptType1FontName(fdFont.Name);
								if (strPostScriptFontName == null || strPostScriptFontName == "")
								{
									strPostScriptFontName = Path.GetFileName(fdFont.Name);
								}

								tmpstr += strPostScriptFontName;

								strline = tmpstr;
								AL_Output.Add(strline);
							}
						}
						// Rows are buffered so that the count row can precede them; two rows give
						// "2,,,,,,", padded to the header's seven columns.
						strline = Convert.ToString(AL_Output.Count + ",,,,,,");
						wStm.WriteLine(strline);

						foreach (string str in AL_Output)
						{
							wStm.WriteLine(str);
						}

						wStm.Flush();
						wStm.Close();
					}
					catch
					{
						wStm.Close();
						throw;
					}
				}
				return 1;
			}
			catch (Exception e1)
			{
				Trace.WriteLineIf(trcSwitch.TraceError, e1.ToString());
				return 0;
			}
		}
	}
}
