/*
 * Runs a modal dialog that collects one font or form entry and writes it into an FdDevFontInfo:
 * its kind, file, ID and storage destination. The entry is either a new one flagged as Adding or
 * the one passed in for editing. The constructor fills the kind and ID lists from the startup mode
 * and device flags and picks the storage mode. The Load handler then applies resources and calls
 * InitializeFontSettingForm, whose SelectedIndex assignments fire the change handlers that fill
 * the ID box and prune the lists. The GetSelected* and ToAdd* helpers translate list positions to
 * PDL type, file type, source and ID sign, and all assume the list orders built here. The OK
 * handler validates input, checks file format and ID clashes, stores the result and sets
 * DialogResult.OK; on any failure it shows a message or traces, and the dialog stays open.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ZenraRel;
using PluginAppInterface;

namespace TeldaDor
{
    public class FontSettingForm : Form
    {
        /// <summary>
        /// Shared trace switch taken from MainForm; every catch block and invalid-index branch in
        /// this class logs through it at error level.
        /// </summary>
        private static TraceSwitch trcSwitch = MainForm.TrcSwitch;

        /// <summary>
        /// Positions in the full five-entry kind list built by the constructor. ToAddFontFormKind
        /// returns these values as list indexes, and GetSelectedPdlType and GetSelectedFileType
        /// decode the same order: 0–1 PCL, 2–3 PS, 4 OOXML, with even PCL/PS entries fonts and odd
        /// ones macros.
        /// </summary>
        private enum FdFontMode
        {
            PCLFont = 0,
            PCLForm = 1,
            PSFont = 2,
            PSForm = 3,
            OOXMLFont = 4,
        }

        /// <summary>
        /// Matches the ID list positions in AddDelete mode: index 0 triggers automatic ID filling
        /// and a negative stored ID, index 1 unlocks the ID text box for manual entry.
        /// </summary>
        private enum FdIdMode
        {
            Auto = 0,
            Manual = 1,
        }

        /// <summary>
        /// Which storage destinations the destination list offers, set by SetOptMode; Unknown is
        /// the default left when the device reports neither RAM nor HDD, and the destination list
        /// then stays empty.
        /// </summary>
        private enum FdOptMode
        {
            Unknown = 0,
            RAM = 1,
            RAMHDD = 2,
            HDD = 3,
        }

        /// <summary>
        /// Cast from the constructor's uint mode. The two collective modes drop the FSIDMode1 ID
        /// entry and always start with the FSKindMode5 kind, and AddCollectively also forces the
        /// RAMHDD storage mode.
        /// </summary>
        private enum StartupMode
        {
            AddDelete = 0,
            AddCollectively = 1,
            DeleteCollectively = 2,
        }

        private Button FontSettingCancelButton;
        private Button FontSettingOKButton;
        private GroupBox FontSettingGroupBox;
        private ComboBox FontDestinationComboBox;
        private TextBox FontIDTextBox;
        private ComboBox FontIDComboBox;
        private Button FontFileBrowseButton;
        private TextBox FontFileTextBox;
        private ComboBox FontKindComboBox;
        private Label FontDestinationLabel;
        private Label FontIDLabel;
        private Label FontFileLabel;
        private Label FontKindLabel;
        private Label FontSettingCommentLabel;
        private ToolTip toolTip1;
        private LinkLabel FontSettingHelpLinkLabel;
        private HelpProvider helpProvider1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Static, so it holds whichever FdInfo the most recently constructed instance received; it
        /// supplies next free IDs, duplicate checks and the current device info.
        /// </summary>
        private static FdInfo fdInfo;
        private FdOptMode fdOptMode;
        /// <summary>
        /// Entry being edited, or null when adding; the OK handler fills it in, creating it first
        /// when it is null.
        /// </summary>
        public FdDevFontInfo fdDevFontInfo;
        private StartupMode stMode;

        /// <summary>
        /// True only when the dialog opens in AddDelete mode for a device in security mode; the
        /// kind list then holds just the two PS entries, so kind indexes are shifted by
        /// nPSIdxAdjust before decoding.
        /// </summary>
        private bool SecurityMode = false;
        /// <summary>
        /// Offset from a security-mode kind index to the full-layout index: entry 0 maps to 2 (PS
        /// font), entry 1 to 3 (PS form).
        /// </summary>
        private readonly int nPSIdxAdjust = 2;
        /// <summary>
        /// ID of the entry being edited with its sign, or 0 when adding; the OK handler skips the
        /// duplicate checks when the typed ID equals its absolute value.
        /// </summary>
        private int tmpNum;

        /// <summary>
        /// Opens in single-entry AddDelete mode.
        /// </summary>
        public FontSettingForm(FdDevFontInfo f, FdDevInfo d, FdInfo i) :
            this(f, d, i, (uint)StartupMode.AddDelete)
        {
        }

        /// <summary>
        /// Builds the kind and ID lists before any selection is made, so the Load-time
        /// SelectedIndex assignments land on these entries. f may be null for a new entry; d
        /// supplies the security, OOXML and installed-storage flags. Exceptions are traced and
        /// swallowed, which can leave the form partly filled.
        /// </summary>
        public FontSettingForm(FdDevFontInfo f, FdDevInfo d, FdInfo i, uint mode)
        {
            InitializeComponent();

            try
            {
                stMode = (StartupMode)mode;

                // Security mode with AddDelete offers only the PS font and PS form kinds, which
                // then sit at indexes 0 and 1.
                if (stMode == StartupMode.AddDelete && d.SecurityMode == true)
                {
                    SecurityMode = d.SecurityMode;
                    FontKindComboBox.Items.Add(FdResource.GetString("TeldaDor_String_FSKindMode3"));
                    FontKindComboBox.Items.Add(FdResource.GetString("TeldaDor_String_FSKindMode4"));
                }
                else
                {
                    FontKindComboBox.Items.Add(FdResource.GetString("TeldaDor_String_FSKindMode1"));
                    FontKindComboBox.Items.Add(FdResource.GetString("TeldaDor_String_FSKindMode2"));
                    FontKindComboBox.Items.Add(FdResource.GetString("TeldaDor_String_FSKindMode3"));
                    FontKindComboBox.Items.Add(FdResource.GetString("TeldaDor_String_FSKindMode4"));

                    // The FSKindMode5 kind, decoded as OOXML at index 4, is always offered in
                    // collective modes but in AddDelete only when the device's OoxmlFlags is set.
                    if (stMode == StartupMode.AddCollectively || stMode == StartupMode.DeleteCollectively)
                    {
                        FontKindComboBox.Items.Add(FdTxtResource.GetString("TeldaDor_String_FSKindMode5"));
                    }
                    else if (stMode == StartupMode.AddDelete)
                    {
                        if (d.OoxmlFlags)
                        {
                            FontKindComboBox.Items.Add(FdTxtResource.GetString("TeldaDor_String_FSKindMode5"));
                        }
                    }
                }

                // Only AddDelete gets the FSIDMode1 entry; in collective modes FSIDMode2 sits
                // alone at index 0, so every test for index 0 treats it like the first AddDelete
                // entry (automatic fill, negative sign).
                if (stMode == StartupMode.AddDelete)
                {
                    FontIDComboBox.Items.Add(FdResource.GetString("TeldaDor_String_FSIDMode1"));
                }

                FontIDComboBox.Items.Add(FdResource.GetString("TeldaDor_String_FSIDMode2"));

                // tmpNum keeps the original ID for the duplicate check in the OK handler.
                if (f != null)
                {
                    fdDevFontInfo = f;
                    tmpNum = fdDevFontInfo.Id;
                }

                fdInfo = i;
                // Must run after stMode is set, because AddCollectively skips the device query.
                SetOptMode(d);
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.FontSettingForm] Exception");
            }
        }

        /// <summary>
        /// Disposes the designer components, such as the tool tip, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: controls take localized properties from the form's resources and get
        /// their event handlers. The Cancel button carries DialogResult.Cancel and is the form's
        /// CancelButton, so Esc or a click closes the dialog. The OK button is the AcceptButton but
        /// has no DialogResult, so the dialog only closes when FontSettingOKButtonClick sets one.
        /// All three lists are DropDownList, so their Text is one of their items or empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontSettingForm));
            this.FontSettingCancelButton = new System.Windows.Forms.Button();
            this.FontSettingOKButton = new System.Windows.Forms.Button();
            this.FontSettingGroupBox = new System.Windows.Forms.GroupBox();
            this.FontDestinationComboBox = new System.Windows.Forms.ComboBox();
            this.FontIDTextBox = new System.Windows.Forms.TextBox();
            this.FontIDComboBox = new System.Windows.Forms.ComboBox();
            this.FontFileBrowseButton = new System.Windows.Forms.Button();
            this.FontFileTextBox = new System.Windows.Forms.TextBox();
            this.FontKindComboBox = new System.Windows.Forms.ComboBox();
            this.FontDestinationLabel = new System.Windows.Forms.Label();
            this.FontIDLabel = new System.Windows.Forms.Label();
            this.FontFileLabel = new System.Windows.Forms.Label();
            this.FontKindLabel = new System.Windows.Forms.Label();
            this.FontSettingCommentLabel = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.FontSettingHelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.FontSettingGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // FontSettingCancelButton
            // 
            this.FontSettingCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.FontSettingCancelButton, "FontSettingCancelButton");
            this.FontSettingCancelButton.Name = "FontSettingCancelButton";
            this.FontSettingCancelButton.Click += new System.EventHandler(this.FontSettingCancelButtonClick);
            // 
            // FontSettingOKButton
            // 
            resources.ApplyResources(this.FontSettingOKButton, "FontSettingOKButton");
            this.FontSettingOKButton.Name = "FontSettingOKButton";
            this.FontSettingOKButton.Click += new System.EventHandler(this.FontSettingOKButtonClick);
            // 
            // FontSettingGroupBox
            // 
            this.FontSettingGroupBox.Controls.Add(this.FontDestinationComboBox);
            this.FontSettingGroupBox.Controls.Add(this.FontIDTextBox);
            this.FontSettingGroupBox.Controls.Add(this.FontIDComboBox);
            this.FontSettingGroupBox.Controls.Add(this.FontFileBrowseButton);
            this.FontSettingGroupBox.Controls.Add(this.FontFileTextBox);
            this.FontSettingGroupBox.Controls.Add(this.FontKindComboBox);
            this.FontSettingGroupBox.Controls.Add(this.FontDestinationLabel);
            this.FontSettingGroupBox.Controls.Add(this.FontIDLabel);
            this.FontSettingGroupBox.Controls.Add(this.FontFileLabel);
            this.FontSettingGroupBox.Controls.Add(this.FontKindLabel);
            this.FontSettingGroupBox.Controls.Add(this.FontSettingCommentLabel);
            resources.ApplyResources(this.FontSettingGroupBox, "FontSettingGroupBox");
            this.FontSettingGroupBox.Name = "FontSettingGroupBox";
            this.FontSettingGroupBox.TabStop = false;
            // 
            // FontDestinationComboBox
            // 
            this.FontDestinationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.FontDestinationComboBox, "FontDestinationComboBox");
            this.FontDestinationComboBox.Name = "FontDestinationComboBox";
            this.FontDestinationComboBox.SelectedIndexChanged += new System.EventHandler(this.FontDestinationComboBox_SelectedIndexChanged);
            // 
            // FontIDTextBox
            // 
            resources.ApplyResources(this.FontIDTextBox, "FontIDTextBox");
            this.FontIDTextBox.Name = "FontIDTextBox";
            this.FontIDTextBox.TextChanged += new System.EventHandler(this.FontIDTextBox_TextChanged);
            this.FontIDTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FontIDTextBoxKeyPress);
            // 
            // FontIDComboBox
            // 
            this.FontIDComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.FontIDComboBox, "FontIDComboBox");
            this.FontIDComboBox.Name = "FontIDComboBox";
            this.FontIDComboBox.SelectedIndexChanged += new System.EventHandler(this.FontIDComboBoxSelectedIndexChanged);
            // 
            // FontFileBrowseButton
            // 
            resources.ApplyResources(this.FontFileBrowseButton, "FontFileBrowseButton");
            this.FontFileBrowseButton.Name = "FontFileBrowseButton";
            this.FontFileBrowseButton.Click += new System.EventHandler(this.FontFileBrowseButtonClick);
            // 
            // FontFileTextBox
            // 
            resources.ApplyResources(this.FontFileTextBox, "FontFileTextBox");
            this.FontFileTextBox.Name = "FontFileTextBox";
            this.FontFileTextBox.TextChanged += new System.EventHandler(this.FontFileTextBox_TextChanged);
            // 
            // FontKindComboBox
            // 
            this.FontKindComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.FontKindComboBox, "FontKindComboBox");
            this.FontKindComboBox.Name = "FontKindComboBox";
            this.FontKindComboBox.SelectedIndexChanged += new System.EventHandler(this.FontKindComboBoxSelectedIndexChnaged);
            // 
            // FontDestinationLabel
            // 
            resources.ApplyResources(this.FontDestinationLabel, "FontDestinationLabel");
            this.FontDestinationLabel.Name = "FontDestinationLabel";
            // 
            // FontIDLabel
            // 
            resources.ApplyResources(this.FontIDLabel, "FontIDLabel");
            this.FontIDLabel.Name = "FontIDLabel";
            // 
            // FontFileLabel
            // 
            resources.ApplyResources(this.FontFileLabel, "FontFileLabel");
            this.FontFileLabel.Name = "FontFileLabel";
            // 
            // FontKindLabel
            // 
            resources.ApplyResources(this.FontKindLabel, "FontKindLabel");
            this.FontKindLabel.Name = "FontKindLabel";
            // 
            // FontSettingCommentLabel
            // 
            resources.ApplyResources(this.FontSettingCommentLabel, "FontSettingCommentLabel");
            this.FontSettingCommentLabel.Name = "FontSettingCommentLabel";
            // 
            // FontSettingHelpLinkLabel
            // 
            resources.ApplyResources(this.FontSettingHelpLinkLabel, "FontSettingHelpLinkLabel");
            this.FontSettingHelpLinkLabel.Name = "FontSettingHelpLinkLabel";
            this.FontSettingHelpLinkLabel.TabStop = true;
            this.FontSettingHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.FontSettingHelpLinkLabel_LinkClicked);
            // 
            // FontSettingForm
            // 
            this.AcceptButton = this.FontSettingOKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.FontSettingCancelButton;
            this.Controls.Add(this.FontSettingHelpLinkLabel);
            this.Controls.Add(this.FontSettingCancelButton);
            this.Controls.Add(this.FontSettingOKButton);
            this.Controls.Add(this.FontSettingGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FontSettingForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.FontSettingForm_Load);
            this.FontSettingGroupBox.ResumeLayout(false);
            this.FontSettingGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Fills the destination list, points help at the help URL and selects initial values. Each
        /// SelectedIndex assignment fires its change handler, so the order of assignments decides
        /// which handler sees which state.
        /// </summary>
        private void InitializeFontSettingForm()
        {
            try
            {
                InitializeFontDestinationComboBox();
                this.helpProvider1.HelpNamespace = FdHelp.GetHelpUrl();

                if (fdDevFontInfo == null)
                {
                    // Runs while the kind list is still unselected; without security mode,
                    // GetSelectedPdlType sees -1 and returns Unknown, so the ID handler fills the
                    // box with the next free font ID.
                    FontIDComboBox.SelectedIndex = 0;

                    // With both RAM and HDD, HDD is listed first, so this also resolves to index
                    // 0.
                    if (fdOptMode == FdOptMode.RAMHDD)
                    {
                        FontDestinationComboBox.SelectedIndex =
                            ToAddFontDestination(FdSource.Hdd);
                    }
                    else
                    {
                        FontDestinationComboBox.SelectedIndex = 0;
                    }

                    // Set again after the ID handler's fill; selecting kind 0 next fires
                    // UpdateEnableControl and the OK-button check.
                    FontIDTextBox.Text = fdInfo.GetNextFontID().ToString();

                    FontKindComboBox.SelectedIndex = 0;
                }
                else
                {
                    if (this.SecurityMode == true)
                    {
                        // In security mode the full-layout index from ToAddFontFormKind is shifted
                        // back by 2, so a PS font (2) selects entry 0 and a PS form (3) entry 1.
                        FontKindComboBox.SelectedIndex = ToAddFontFormKind(fdDevFontInfo.PdlType, fdDevFontInfo.FileType) - this.nPSIdxAdjust;
                    }
                    else
                    {
                        FontKindComboBox.SelectedIndex = ToAddFontFormKind(fdDevFontInfo.PdlType, fdDevFontInfo.FileType);
                    }

                    // Setting the file before the ID list lets the ID handler read an ID from this
                    // file when index 0 is chosen for a PCL entry.
                    FontFileTextBox.Text = fdDevFontInfo.Name;
                    // PS and OOXML entries carry no ID, so index 0 is selected. For PCL the sign
                    // of the stored ID picks the entry: negative selects 0, zero or positive
                    // selects 1 when both entries exist.
                    if (fdDevFontInfo.PdlType == FdPdlType.PS)
                    {
                        FontIDComboBox.SelectedIndex = 0;
                    }
                    else if (fdDevFontInfo.PdlType != FdPdlType.OOXML)
                    {
                        if (FontIDComboBox.Items.Count > 1)
                        {
                            FontIDComboBox.SelectedIndex = (fdDevFontInfo.Id < 0) ? 0 : 1;
                        }
                        else
                        {
                            FontIDComboBox.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        FontIDComboBox.SelectedIndex = 0;
                    }

                    // Maps the stored RAM/HDD source to its list position; a source the current
                    // storage mode does not list falls back to index 0 with a trace.
                    FontDestinationComboBox.SelectedIndex = ToAddFontDestination(fdDevFontInfo.Source);

                    // The sign only records the ID list choice, so the box shows the magnitude: an
                    // Id of -120 displays as 120. This runs last, so it replaces whatever the ID
                    // handler filled in above.
                    int nRawFontId = (fdDevFontInfo.Id < 0) ? -fdDevFontInfo.Id : fdDevFontInfo.Id;

                    FontIDTextBox.Text = nRawFontId.ToString();
                }
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.InitializeFontSettingForm] Exception");
            }
        }

        /// <summary>
        /// Returns the file-dialog filter for the selected kind, converting a security-mode index
        /// to the full layout first; an unselected or unknown kind yields null after a trace.
        /// </summary>
        private string GetFontFileBrowseFilter()
        {
            try
            {
                string strFilter = ( string )null;

                switch( FontKindComboBox.SelectedIndex + ( SecurityMode ? nPSIdxAdjust : 0 ) )
                {
                    case 0:
                    {
                        strFilter = FdResource.GetString( "TeldaDor_String_FSPCLFontFilter" );

                        break;
                    }

                    case 1:
                    {
                        strFilter = FdResource.GetString( "TeldaDor_String_FSPCLFormFilter" );

                        break;
                    }

                    case 2:
                    {
                        strFilter = FdResource.GetString( "TeldaDor_String_FSPSFontFilter" );

                        break;
                    }

                    case 3:
                    {
                        strFilter = FdResource.GetString( "TeldaDor_String_FSPSFormFilter" );

                        break;
                    }

                    case 4:
                    {
                        strFilter = FdTxtResource.GetString( "TeldaDor_String_FSOOXMLFormFilter" );

                        break;
                    }

                    default :
                    {
                        Trace.WriteLineIf( trcSwitch.TraceError, "[FontSettingForm.GetFontFileBrowseFilter] Invalid SelectedIndex : " + FontKindComboBox.SelectedIndex );

                        break;
                    }
                }

                return strFilter;
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.GetFontFileBrowseFilter] Exception");
                return null;
            }
        }

        /// <summary>
        /// Lets the user pick a file, then for a PCL kind in automatic ID mode reads the ID from
        /// that file. Setting the file text also fires CheckOKButtun; the explicit enabling below
        /// only ever turns the button on.
        /// </summary>
        private void FontFileBrowseButtonClick(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();

                ofd.Filter = GetFontFileBrowseFilter();

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    Trace.WriteLineIf(
                        trcSwitch.TraceError,
                        "[FontSettingForm.FontFileBrowseButtonClick] FileName : "
                        + ofd.FileName);

                    FontFileTextBox.Text = ofd.FileName;

                    if (GetSelectedPdlType() == FdPdlType.PCL5)
                    {
                        // Index 0 is the automatic entry; a manually typed ID is left untouched.
                        if (FontIDComboBox.SelectedIndex == 0)
                        {
                            Fnt2Data fnt2Data = new Fnt2Data();
                            int nType = 0;

                            // The ID reader is told the controller type: 1 when the device's PCL
                            // controller is Peerless, otherwise 0.
                            if( fdInfo.GetCurConDevInfo().GetPdlCtrlType( FdPdlType.PCL5 ) == FdCtrlType.Peerless )
                            {
                                nType = 1;
                            }

                            long id = fnt2Data.GetIDFromFile(ofd.FileName, nType);
                            // -1 means no ID came out of the file, so the next free ID from fdInfo
                            // is used instead.
                            if (id == -1)
                            {
                                FontIDTextBox.Text = fdInfo.GetNextFontID().ToString();
                            }
                            else
                            {
                                FontIDTextBox.Text = id.ToString();
                            }
                        }
                    }

                    // A PCL entry needs an ID as well as a file before OK is enabled; other kinds
                    // need only the file, which was just set.
                    if (GetSelectedPdlType() == FdPdlType.PCL5)
                    {
                        if (0 < FontIDTextBox.Text.Length)
                        {
                            FontSettingOKButton.Enabled = true;
                        }
                    }
                    else
                    {
                        FontSettingOKButton.Enabled = true;
                    }
                }

                ofd.Dispose();
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.FontFileBrowseButtonClick] Exception");
            }
        }

        /// <summary>
        /// Validates in a fixed order and stops at the first problem with a warning: destination,
        /// kind, empty path, missing file, file format, then the ID for PCL. Only a full pass
        /// writes fdDevFontInfo and sets DialogResult.OK, which closes the modal dialog; an
        /// exception is only traced and leaves it open.
        /// </summary>
        private void FontSettingOKButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The lists are DropDownList, so this fails only when nothing is selected, for
                // example when the storage mode left the destination list empty.
                if (FontDestinationComboBox.Text != FdResource.GetString("TeldaDor_String_FSDestMode1")
                    && FontDestinationComboBox.Text != FdResource.GetString("TeldaDor_String_FSDestMode2"))
                {
                    System.Windows.Forms.MessageBox.Show
                        (FdResource.GetString("TeldaDor_String_FSErrorMsg3"),
                                FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (FontKindComboBox.Text != FdResource.GetString("TeldaDor_String_FSKindMode1")
                            && FontKindComboBox.Text != FdResource.GetString("TeldaDor_String_FSKindMode2")
                            && FontKindComboBox.Text != FdResource.GetString("TeldaDor_String_FSKindMode3")
                            && FontKindComboBox.Text != FdResource.GetString("TeldaDor_String_FSKindMode4")
                            && FontKindComboBox.Text != FdTxtResource.GetString("TeldaDor_String_FSKindMode5"))
                {
                    System.Windows.Forms.MessageBox.Show
                        (FdResource.GetString("TeldaDor_String_FSErrorMsg4"),
                                FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (FontFileTextBox.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show
                        (FdResource.GetString("TeldaDor_String_FSErrorMsg1"),
                                FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // File.Exists returns false both for a missing file and for a path it cannot
                // check.
                if (!File.Exists(FontFileTextBox.Text))
                {
                    System.Windows.Forms.MessageBox.Show
                        (FdResource.GetString("TeldaDor_String_FSErrorMsg2"),
                                FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                FdPdlType pdlType = GetSelectedPdlType();
                FdFileType fileType = GetSelectedFileType();
                string strFileName = FontFileTextBox.Text;

                Fnt2Data fnt2Data = new Fnt2Data();
                // FdComFunc.GetFileFormat pairs the PDL and file type into the format that
                // Fnt2Data.IsFileFormat checks the file against; a mismatch falls through to the
                // per-format warnings below.
                eFileFormat fileFormat = FdComFunc.GetFileFormat(pdlType, fileType);

                if (fnt2Data.IsFileFormat(strFileName, fileFormat) == true) 
                {
                    FdSource source = GetSelectedSource();
                    UInt16 id = 0;
                    bool bMinus = true;

                    // Only the PCL kinds carry an ID. Other kinds keep id 0, and
                    // bMinus stays true.
                    if (pdlType == FdPdlType.PCL5)
                    {
                        if (FontIDTextBox.Text.Length == 0)
                        {
                            System.Windows.Forms.MessageBox.Show
                                (FdResource.GetString("TeldaDor_String_FSWarningMsg100"),
                                 FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // The key filter admits only digits and backspace, so base-10 parsing
                        // normally succeeds; text too large for Int32 throws, and the outer catch
                        // only traces it.
                        int tmpId = Convert.ToInt32(FontIDTextBox.Text, 10);

                        // IDs are limited to 0–32767, so the value fits the UInt16 and can be
                        // negated without overflow.
                        if (tmpId < 0 || tmpId > 32767)
                        {
                            System.Windows.Forms.MessageBox.Show(
                                FdResource.GetString("TeldaDor_String_FSWarningMsg100"),
                                FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        id = (ushort)tmpId;

                        DialogResult dr;
                        // Unchanged IDs skip the duplicate checks: editing an entry with Id -120
                        // and keeping 120 passes straight through.
                        if (tmpId != Math.Abs(tmpNum))
                        {
                            bool sw = true;
                            // A clash found by ExistFontID can be accepted with OK; sw then
                            // becomes false and is passed to ExistLstFontID, and any clash that
                            // call reports blocks the save with an error.
                            if (fdInfo.ExistFontID(tmpId, GetSelectedFileType()))
                            {
                                dr = System.Windows.Forms.MessageBox.Show(
                                  FdResource.GetString("TeldaDor_String_FSWarningMsg1"),
                                  FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                  MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                                if (dr == DialogResult.Cancel)
                                {
                                    return;
                                }
                                sw = false;
                            }
                            if (fdInfo.ExistLstFontID(tmpId, GetSelectedFileType(), sw))
                            {
                                System.Windows.Forms.MessageBox.Show(
                                  FdResource.GetString("TeldaDor_String_FSWarningMsg2"),
                                  FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }

                        // Index 0 (automatic in AddDelete, the only entry in collective modes)
                        // stores the ID negated; index 1 stores it as typed.
                        bMinus = (FontIDComboBox.SelectedIndex != 0) ? false : true;
                    }

                    // A new entry is created only here, flagged as Adding; an entry passed in is
                    // updated in place.
                    if (fdDevFontInfo == null)
                    {
                        fdDevFontInfo = new FdDevFontInfo();
                        fdDevFontInfo.ExecFlags = FdExecFlags.Adding;
                    }

                    fdDevFontInfo.PdlType = pdlType;
                    fdDevFontInfo.FileType = fileType;
                    fdDevFontInfo.Name = strFileName;
                    fdDevFontInfo.Source = source;
                    // Manual 150 stores 150 and automatic 150 stores -150; non-PCL kinds store 0,
                    // since -0 is 0.
                    fdDevFontInfo.Id = (bMinus == false) ? id : -id;

                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // Picks the warning for the expected format; an unmatched format is only
                    // traced, and in every case the dialog stays open.
                    switch (fileFormat)
                    {
                        case eFileFormat.PCL5Font:
                            {
                                System.Windows.Forms.MessageBox.Show(
                                    FdResource.GetString("TeldaDor_String_FSWarningMsg5"),
                                    FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                        case eFileFormat.PCL5Form:
                            {
                                System.Windows.Forms.MessageBox.Show(
                                    FdResource.GetString("TeldaDor_String_FSWarningMsg6"),
                                    FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                        case eFileFormat.PSType1Font:
                            {
                                System.Windows.Forms.MessageBox.Show(
                                    FdResource.GetString("TeldaDor_String_FSWarningMsg7"),
                                    FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                        case eFileFormat.PSForm:
                            {
                                System.Windows.Forms.MessageBox.Show(
                                    FdResource.GetString("TeldaDor_String_FSWarningMsg8"),
                                    FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                        case eFileFormat.OOXMLFont:
                            {
                                System.Windows.Forms.MessageBox.Show(
                                    FdTxtResource.GetString("TeldaDor_String_FSWarningMsg9"),
                                    FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                        default:
                            {
                                Trace.WriteLineIf(trcSwitch.TraceError,
                                    "[FontSettingForm.FontSettingOKButtonClick] Invalid eFileFormat : " + fileFormat);
                                break;
                            }
                    }
                }
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.FontSettingOKButtonClick] Exception");
            }
        }

        /// <summary>
        /// Empty: the button's DialogResult.Cancel already closes the dialog.
        /// </summary>
        private void FontSettingCancelButtonClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Syncs control state with the selected kind and destination. For PCL in AddDelete the ID
        /// box is editable only on index 1; collective modes lock the ID list and always allow
        /// typing; other kinds lock both. It also removes the RAM destination (FSDestMode1) when
        /// the OOXML kind is selected, and the OOXML kind when RAM is selected.
        /// </summary>
        private void UpdateEnableControl()
        {
            try
            {
                if (GetSelectedPdlType() == FdPdlType.PCL5)	// PCL
                {
                    if (stMode == StartupMode.AddDelete)
                    {
                        FontIDComboBox.Enabled = true;

                        if (FontIDComboBox.SelectedIndex == 1)
                        {
                            FontIDTextBox.Enabled = true;
                        }
                        else
                        {
                            FontIDTextBox.Enabled = false;
                        }
                    }
                    else
                    {
                        FontIDComboBox.Enabled = false;
                        FontIDTextBox.Enabled = true;
                    }
                }
                else
                {
                    FontIDComboBox.Enabled = false;
                    FontIDTextBox.Enabled = false;
                }

                // Index 4 is the OOXML kind only in the full layout; the security-mode list has
                // two entries, so this never matches there. Without the RAM entry, OOXML entries
                // can only go to HDD, and in RAM-only mode the list becomes empty. A removed entry
                // is re-added at the end, which for RAMHDD restores index 1.
                if (FontKindComboBox.SelectedIndex == 4)
                {
                    FontDestinationComboBox.Items.Remove(FdResource.GetString("TeldaDor_String_FSDestMode1"));
                }
                else
                {
                    if (FontDestinationComboBox.Items.Contains(FdResource.GetString("TeldaDor_String_FSDestMode1")) == false)
                    {
                        FontDestinationComboBox.Items.Add(FdResource.GetString("TeldaDor_String_FSDestMode1"));
                    }
                }

                // Choosing RAM removes the OOXML kind. Otherwise it is restored as in the
                // constructor, except that AddDelete also requires security mode off and
                // DeleteCollectively never restores it.
                if (FontDestinationComboBox.Text == FdResource.GetString("TeldaDor_String_FSDestMode1"))
                {
                    FontKindComboBox.Items.Remove(FdTxtResource.GetString("TeldaDor_String_FSKindMode5"));
                }
                else
                {
                    FdDevInfo fdDevInfo = fdInfo.GetCurConDevInfo();
                    if (stMode == StartupMode.AddDelete)
                    {
                        if (fdDevInfo.OoxmlFlags)
                        {
                            if (FontKindComboBox.Items.Contains(FdTxtResource.GetString("TeldaDor_String_FSKindMode5")) == false
                                && fdDevInfo.SecurityMode == false)
                            {
                                FontKindComboBox.Items.Add(FdTxtResource.GetString("TeldaDor_String_FSKindMode5"));
                            }
                        }
                    }
                    else if (stMode == StartupMode.AddCollectively)
                    {
                        if (FontKindComboBox.Items.Contains(FdTxtResource.GetString("TeldaDor_String_FSKindMode5")) == false)
                        {
                            FontKindComboBox.Items.Add(FdTxtResource.GetString("TeldaDor_String_FSKindMode5"));
                        }
                    }
                }
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.UpdateEnableControl] Exception");
            }
        }

        /// <summary>
        /// Maps a stored PDL/file type pair to its full-layout kind index (the FdFontMode value):
        /// PCL font 0, PCL macro 1, PS font 2, PS macro 3, OOXML font 4. Any other pair is traced
        /// and falls back to 0.
        /// </summary>
        private int ToAddFontFormKind(FdPdlType pdlType, FdFileType fileType)
        {
            try
            {
                FdFontMode mode = FdFontMode.PCLFont;

                switch( pdlType )
                {
                    case FdPdlType.PCL5:
                    {
                        if( fileType == FdFileType.Font )
                        {
                            mode = FdFontMode.PCLFont;
                        }
                        else if( fileType == FdFileType.Macro )
                        {
                            mode = FdFontMode.PCLForm;
                        }
                        else
                        {
                            Trace.WriteLineIf( trcSwitch.TraceError, string.Format( "[FontSettingForm.ToAddFontFormKind] Invalid Mode (PdlType : {0}, FileType : {1}", pdlType, fileType ) );
                        }

                        break;
                    }

                    case FdPdlType.PS:
                    {
                        if( fileType == FdFileType.Font )
                        {
                            mode = FdFontMode.PSFont;
                        }
                        else if( fileType == FdFileType.Macro )
                        {
                            mode = FdFontMode.PSForm;
                        }
                        else
                        {
                            Trace.WriteLineIf( trcSwitch.TraceError, string.Format( "[FontSettingForm.ToAddFontFormKind] Invalid Mode (PdlType : {0}, FileType : {1}", pdlType, fileType ) );
                        }

                        break;
                    }

                    case FdPdlType.OOXML:
                        {
                            if (fileType == FdFileType.Font)
                            {
                                mode = FdFontMode.OOXMLFont;
                            }
                            else
                            {
                                Trace.WriteLineIf(trcSwitch.TraceError,
                                    string.Format("[FontSettingForm.ToAddFontFormKind] Invalid Mode (PdlType : {0}, FileType : {1}", pdlType, fileType));
                            }
                            break;
                        }

                    default:
                    {
                        Trace.WriteLineIf( trcSwitch.TraceError, string.Format( "[FontSettingForm.ToAddFontFormKind] Invalid Mode (PdlType : {0}, FileType : {1}", pdlType, fileType ) );

                        break;
                    }
                }

                return ( int )mode;
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.ToAddFontFormKind] Exception");
                return 0;
            }
        }

        /// <summary>
        /// Inverse of GetSelectedSource: turns a stored source into the destination index for the
        /// current storage mode. In RAMHDD, HDD is 0 and RAM is 1 because
        /// InitializeFontDestinationComboBox adds HDD first; a source the mode does not list is
        /// traced and gives 0.
        /// </summary>
        private int ToAddFontDestination(FdSource source)
        {
            try
            {
                int idxAddFontDestination = 0;

                switch( fdOptMode )
                {
                    case FdOptMode.RAM:
                    {
                        if( source == FdSource.Ram )
                        {
                            idxAddFontDestination = 0;
                        }
                        else
                        {
                            Trace.WriteLineIf( trcSwitch.TraceError, string.Format( "[FontSettingForm.ToAddFontDestination] Invalid fdOptMode (source : {0}, fdOptMode : {1}", source, fdOptMode ) );
                        }

                        break;
                    }

                    case FdOptMode.RAMHDD:
                    {
                        if( source == FdSource.Ram )
                        {
                            idxAddFontDestination = 1;
                        }
                        else if( source == FdSource.Hdd )
                        {
                            idxAddFontDestination = 0;
                        }
                        else
                        {
                            Trace.WriteLineIf( trcSwitch.TraceError, string.Format( "[FontSettingForm.ToAddFontDestination] Invalid fdOptMode (source : {0}, fdOptMode : {1}", source, fdOptMode ) );
                        }

                        break;
                    }

                    case FdOptMode.HDD:
                    {
                        if( source == FdSource.Hdd )
                        {
                            idxAddFontDestination = 0;
                        }
                        else
                        {
                            Trace.WriteLineIf( trcSwitch.TraceError, string.Format( "[FontSettingForm.ToAddFontDestination] Invalid fdOptMode (source : {0}, fdOptMode : {1}", source, fdOptMode ) );
                        }

                        break;
                    }

                    default:
                    {
                        Trace.WriteLineIf( trcSwitch.TraceError, string.Format( "[FontSettingForm.ToAddFontDestination] Invalid fdOptMode (source : {0}, fdOptMode : {1}", source, fdOptMode ) );

                        break;
                    }
                }

                return idxAddFontDestination;
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.ToAddFontDestination] Exception");
                return 0;
            }
        }

        /// <summary>
        /// Decodes the kind index to a PDL type. In AddDelete with the current device in security
        /// mode, 2 is added first, so entry 1 reads as 3 and gives PS. Without the shift, no
        /// selection (-1) gives Unknown with a trace.
        /// </summary>
        private FdPdlType GetSelectedPdlType()
        {
            try
            {
                int wkidx = FontKindComboBox.SelectedIndex;
                FdPdlType pdlType = FdPdlType.Unknown;

                if (stMode == StartupMode.AddDelete && fdInfo.GetCurConDevInfo().SecurityMode)
                {
                    wkidx = wkidx + nPSIdxAdjust;
                }

                if (wkidx == 0 || wkidx == 1)
                {
                    pdlType = FdPdlType.PCL5;
                }
                else if (wkidx == 2 || wkidx == 3)
                {
                    pdlType = FdPdlType.PS;
                }
                else if (wkidx == 4)
                {
                    pdlType = FdPdlType.OOXML;
                }
                else
                {
                    Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.GetSelectedPdlType] Invalid Index : " + wkidx);
                }

                return pdlType;
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.GetSelectedPdlType] Exception");
                return FdPdlType.Unknown;
            }
        }

        /// <summary>
        /// Decodes the kind index to a file type without the security offset. The shift is 2 and
        /// the Font/Macro pattern repeats every two entries below 4, so security entries 0 and 1
        /// decode as Font and Macro, just as 2 and 3 would.
        /// </summary>
        private FdFileType GetSelectedFileType()
        {
            try
            {
                int wkidx = FontKindComboBox.SelectedIndex;
                FdFileType fileType = FdFileType.Unknown;

                if (wkidx == 0 || wkidx == 2)
                {
                    fileType = FdFileType.Font;
                }
                else if (wkidx == 1 || wkidx == 3)
                {
                    fileType = FdFileType.Macro;
                }
                else if (wkidx == 4)
                {
                    fileType = FdFileType.Font;
                }
                else
                {
                    Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.GetSelectedFileType] Invalid Index : " + wkidx);
                }

                return fileType;
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.GetSelectedFileType] Exception");
                return FdFileType.Unknown;
            }
        }

        /// <summary>
        /// Turns the destination index back into a source for the current storage mode; in RAMHDD
        /// index 0 is HDD and 1 is RAM. Unlisted combinations, including no selection, give Unknown
        /// with a trace.
        /// </summary>
        private FdSource GetSelectedSource()
        {
            try
            {
                int idx = FontDestinationComboBox.SelectedIndex;
                FdSource source = FdSource.Unknown;

                switch( fdOptMode )
                {
                    case FdOptMode.RAM:
                    {
                        if( idx == 0 )
                        {
                            source = FdSource.Ram;
                        }
                        else
                        {
                            Trace.WriteLineIf( trcSwitch.TraceError, string.Format( "[FontSettingForm.GetSelectedSource] Invalid fdOptMode (index : {0}, fdOptMode : {1}", idx, fdOptMode ) );
                        }

                        break;
                    }

                    case FdOptMode.RAMHDD:
                    {
                        if( idx == 0 )
                        {
                            source = FdSource.Hdd;
                        }
                        else if( idx == 1 )
                        {
                            source = FdSource.Ram;
                        }
                        else
                        {
                            Trace.WriteLineIf( trcSwitch.TraceError, string.Format( "[FontSettingForm.GetSelectedSource] Invalid fdOptMode (index : {0}, fdOptMode : {1}", idx, fdOptMode ) );
                        }

                        break;
                    }

                    case FdOptMode.HDD:
                    {
                        if( idx == 0 )
                        {
                            source = FdSource.Hdd;
                        }
                        else
                        {
                            Trace.WriteLineIf( trcSwitch.TraceError, string.Format( "[FontSettingForm.GetSelectedSource] Invalid fdOptMode (index : {0}, fdOptMode : {1}", idx, fdOptMode ) );
                        }

                        break;
                    }

                    default:
                    {
                        Trace.WriteLineIf( trcSwitch.TraceError, string.Format( "[FontSettingForm.GetSelectedSource] Invalid fdOptMode (index : {0}, fdOptMode : {1}", idx, fdOptMode ) );

                        break;
                    }
                }

                return source;
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.GetSelectedSource] Exception");
                return FdSource.Unknown;
            }
        }

        /// <summary>
        /// UpdateEnableControl runs first because it may add or remove list entries; the OK-button
        /// rule runs after it because that rule depends on whether the kind is PCL.
        /// </summary>
        private void FontKindComboBoxSelectedIndexChnaged(object sender, EventArgs e)
        {
            try
            {
                UpdateEnableControl();
                CheckOKButtun();
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.FontKindComboBoxSelectedIndexChnaged] Exception");
            }
        }

        /// <summary>
        /// Selecting index 0 refills the ID box. For PCL the ID is read from the current file path,
        /// falling back to the next free ID on -1; any other or unknown kind takes the next free ID
        /// directly. Index 1 keeps the typed value.
        /// </summary>
        private void FontIDComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if( FontIDComboBox.SelectedIndex == 0 )
                {
                    if( GetSelectedPdlType() == FdPdlType.PCL5 )
                    {
                        Fnt2Data fnt2Data = new Fnt2Data();
                        int nType = 0;

                        if (fdInfo.GetCurConDevInfo().GetPdlCtrlType(FdPdlType.PCL5) == FdCtrlType.Peerless)
                        {
                            nType = 1;
                        }

                        long lRetFontID = fnt2Data.GetIDFromFile(FontFileTextBox.Text, nType);

                        if( lRetFontID == -1 )
                        {
                            FontIDTextBox.Text = fdInfo.GetNextFontID().ToString();
                        }
                        else
                        {
                            FontIDTextBox.Text = lRetFontID.ToString();
                        }
                    }
                    else
                    {
                        FontIDTextBox.Text = fdInfo.GetNextFontID().ToString();
                    }
                }

                UpdateEnableControl();
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.FontIDComboBoxSelectedIndexChanged] Exception");
            }
        }

        /// <summary>
        /// Rebuilds the destination list from fdOptMode; the order here fixes the index mapping
        /// used by ToAddFontDestination and GetSelectedSource. Unknown leaves the list empty.
        /// </summary>
        private void InitializeFontDestinationComboBox()
        {
            try
            {
                FontDestinationComboBox.Items.Clear();

                switch( fdOptMode )
                {
                    case FdOptMode.RAM:
                    {
                        FontDestinationComboBox.Items.Add(FdResource.GetString("TeldaDor_String_FSDestMode1"));

                        break;
                    }

                    case FdOptMode.RAMHDD:
                    {
                        FontDestinationComboBox.Items.Add(FdResource.GetString("TeldaDor_String_FSDestMode2"));
                        FontDestinationComboBox.Items.Add(FdResource.GetString("TeldaDor_String_FSDestMode1"));

                        break;
                    }

                    case FdOptMode.HDD:
                    {
                        FontDestinationComboBox.Items.Add(FdResource.GetString("TeldaDor_String_FSDestMode2"));

                        break;
                    }

                    default:
                    {
                        Trace.WriteLineIf( trcSwitch.TraceError, "[FontSettingForm.InitializeFontDestinationComboBox] Invalid fdOptMode : " + fdOptMode );

                        break;
                    }
                }
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.InitializeFontDestinationComboBox] Exception");
            }
        }

        /// <summary>
        /// AddCollectively always offers both destinations without asking the device; other modes
        /// derive the mode from the installed RAM and HDD flags. With neither installed, fdOptMode
        /// keeps its default Unknown and only a trace is written.
        /// </summary>
        private void SetOptMode(FdDevInfo d)
        {
            try
            {
                if (stMode == StartupMode.AddCollectively)
                {
                    fdOptMode = FdOptMode.RAMHDD;
                }
                else
                {
                    bool bRAM = d.IsInstalledRAM();
                    bool bHDD = d.IsInstalledHdd();

                    if (bRAM == true && bHDD == false)
                    {
                        fdOptMode = FdOptMode.RAM;
                    }
                    else if (bRAM == true && bHDD == true)
                    {
                        fdOptMode = FdOptMode.RAMHDD;
                    }
                    else if (bRAM == false && bHDD == true)
                    {
                        fdOptMode = FdOptMode.HDD;
                    }
                    else
                    {
                        Trace.WriteLineIf(trcSwitch.TraceError,
                            String.Format(
                            "[FontSettingForm.SetOptMode] Error Option (bRAM = {0}, bHDD = {1})",
                            bRAM,
                            bHDD));
                    }
                }
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.SetOptMode] Exception");
            }
        }

        /// <summary>
        /// Rejects every typed character except digits 0–9 and backspace (char 8) by marking the
        /// key handled.
        /// </summary>
        private void FontIDTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (((e.KeyChar < '0') || ('9' < e.KeyChar)) && (e.KeyChar != 8))
                {
                    e.Handled = true;
                }
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.FontIDTextBoxKeyPress] Exception");
            }
        }

        /// <summary>
        /// Runs on Load, after the constructor has filled the lists: resource text and form style
        /// first, then the initial selections. The security note replaces the comment label only in
        /// AddDelete with security mode on.
        /// </summary>
        private void FontSettingForm_Load(object sender, EventArgs e)
        {
            myFormResourceSetting();

            FdComFunc.InitFormStyle(this);

            InitializeFontSettingForm();

            if (stMode == StartupMode.AddDelete)
            {
                if (SecurityMode == true)
                {
                    FontSettingCommentLabel.Text = FdTxtResource.GetString("TeldaDor_String_FontSettingLabel").ToString();
                }
            }
        }
        /// <summary>
        /// Both text boxes re-run the OK-button rule on every change, including programmatic ones
        /// from the ID and browse handlers.
        /// </summary>
        private void FontFileTextBox_TextChanged(object sender, EventArgs e)
        {
            CheckOKButtun();
        }
        private void FontIDTextBox_TextChanged(object sender, EventArgs e)
        {
            CheckOKButtun();
        }
        /// <summary>
        /// Enables OK when the required fields are non-empty: both file and ID for PCL, the file
        /// alone otherwise. Whether the file exists or the ID is in range is checked only when OK
        /// is pressed.
        /// </summary>
        private void CheckOKButtun()
        {
            if (GetSelectedPdlType() == FdPdlType.PCL5)
            {
                if (0 < FontIDTextBox.Text.Length && 0 < FontFileTextBox.Text.Length)
                {
                    FontSettingOKButton.Enabled = true;
                }
                else
                {
                    FontSettingOKButton.Enabled = false;
                }
            }
            else
            {
                if (0 < FontFileTextBox.Text.Length)
                {
                    FontSettingOKButton.Enabled = true;
                }
                else
                {
                    FontSettingOKButton.Enabled = false;
                }
            }

        }

        /// <summary>
        /// Both branches open the same help topic, Page8.
        /// </summary>
        private void FontSettingHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.fdDevFontInfo == null)
            {
                FdHelp.ShowHelp(this, FdHelp.ShowTopic.Page8);
            }
            else
            {
                FdHelp.ShowHelp(this, FdHelp.ShowTopic.Page8);
            }
        }

        /// <summary>
        /// Tool-tip delays are in milliseconds: a tip appears after 1 s, stays 5 s and waits 0.5 s
        /// between tips, even when the form is inactive. The title and control texts are looked up
        /// by the form's full type name.
        /// </summary>
        private void myFormResourceSetting()
        {
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            this.Text = FdResource.GetString(this.GetType().ToString());

            FdResource.ResourceSetting(Controls, toolTip1, this.GetType().ToString());
        }

        /// <summary>
        /// Choosing index 1, which is the RAM entry in RAMHDD mode, removes the OOXML kind.
        /// Otherwise the kind is restored under the same conditions as in UpdateEnableControl,
        /// which then runs the full check again.
        /// </summary>
        private void FontDestinationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (FontDestinationComboBox.SelectedIndex == 1)
                {
                    FontKindComboBox.Items.Remove(FdTxtResource.GetString("TeldaDor_String_FSKindMode5"));
                }
                else
                {
                    FdDevInfo fdDevInfo = fdInfo.GetCurConDevInfo();
                    if (stMode == StartupMode.AddDelete)
                    {
                        if (fdDevInfo.OoxmlFlags)
                        {
                            if (FontKindComboBox.Items.Contains(FdTxtResource.GetString("TeldaDor_String_FSKindMode5")) == false
                                && fdDevInfo.SecurityMode == false)
                            {
                                FontKindComboBox.Items.Add(FdTxtResource.GetString("TeldaDor_String_FSKindMode5"));
                            }
                        }
                    }
                    else if (stMode == StartupMode.AddCollectively)
                    {
                        if (FontKindComboBox.Items.Contains(FdTxtResource.GetString("TeldaDor_String_FSKindMode5")) == false)
                        {
                            FontKindComboBox.Items.Add(FdTxtResource.GetString("TeldaDor_String_FSKindMode5"));
                        }
                    }
                }
                UpdateEnableControl();
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FontSettingForm.FontDestinationComboBox_SelectedIndexChanged] Exception");
            }
        }
    }
}
