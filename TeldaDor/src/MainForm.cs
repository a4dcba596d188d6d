/*
 * Runs a Windows Forms tool that adds and deletes PCL5 and PS fonts and forms on registered
 * devices through the OpenAPI SDK wrappers, either on one connected device or on many checked
 * devices at once. Main reads registry settings and optional command-line arguments and fixes the
 * UI culture. It then asks for a mode, loads stored device data into the shared static fdInfo, and
 * may register, connect to and log in to a device named on the command line before running
 * MainForm. MainForm shows the one tab page that startupMode selects and rebuilds its list views
 * from fdInfo's lists: DevFontInfoList, DevFontInfoList2, DevFontInfoList3 and DevInfoList. Device
 * work goes through DevConnect, DevLogin and ConfirmDevice, which open progress and password
 * dialogs. Bits in FdDevInfo.Attribute carry per-device state between those steps and the
 * collective add and delete runs. Changes to devices and defaults are written back through
 * SetFdDataToBinRegistryKey.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Principal;

using DRADEVIO.OpenApiSDKv3.Outer;
using ZenraRel;

namespace TeldaDor
{
	/// <summary>
	/// Device data lives in the static fdInfo and sort state lives in static fields, so nothing
	/// about devices is kept per form instance; only the error collection of a collective run is an
	/// instance field.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
        private System.Windows.Forms.MainMenu			MainMenu;
		private System.Windows.Forms.MenuItem			MenuItemFile;
		private System.Windows.Forms.MenuItem			MenuItemHelp;
		private System.Windows.Forms.MenuItem			MenuItemSave;
		private System.Windows.Forms.MenuItem			MenuItemSeparateLine;
		private System.Windows.Forms.MenuItem			MenuItemExit;
		private System.Windows.Forms.MenuItem			MenuItemSavePCLFontList;
		private System.Windows.Forms.MenuItem			MenuItemSavePSFormList;
		private System.Windows.Forms.MenuItem			MenuItemFontDLHelp;
		private System.Windows.Forms.MenuItem			MenuItemAboutFontDL;
		private System.Windows.Forms.ImageList			ListViewImageList;
		private System.Windows.Forms.TextBox			DeviceNameTextBox;
		private System.Windows.Forms.Label				DeviceNameLabel;
		private System.Windows.Forms.ComboBox			FontFormListComboBox;
		private System.Windows.Forms.Label				FontFormListLabel;
		private System.Windows.Forms.ListView			FontFormListView;
		private System.Windows.Forms.Button				DeleteFontFormButton;
		private System.Windows.Forms.Button				AddFontFormButton;
		private System.Windows.Forms.Button				RefreshFontFormListButton;
		private System.Windows.Forms.Button				ChangeDeviceButton;
		private System.Windows.Forms.MenuItem			MenuItemSavePCLFormList;
		private System.Windows.Forms.MenuItem			MenuItemSavePSFontList;
		private System.Windows.Forms.MenuItem			MenuItemMode;
		private System.Windows.Forms.MenuItem			MenuItemAddDelete;
		private System.Windows.Forms.MenuItem			MenuItemAddCollect;
		private System.Windows.Forms.MenuItem			MenuItemDeleteCollect;
		private System.Windows.Forms.TabControl			ModeTabControl;
		private System.Windows.Forms.TabPage			AddDeleteTabPage;
		private System.Windows.Forms.TabPage			AddCollectTabPage;
		private System.Windows.Forms.TabPage			DeleteCollectTabPage;
		private System.Windows.Forms.GroupBox			AddDeleteModeGroupBox;
		private System.Windows.Forms.GroupBox			AddCollectModeGroupBox;
		private System.Windows.Forms.GroupBox			DeleteCollectModeGroupBox;
		private System.Windows.Forms.GroupBox			groupBox1;
		private System.Windows.Forms.GroupBox			groupBox2;
		private System.Windows.Forms.Label				label1;
		private System.Windows.Forms.Button				AddFontFormCollectButtobutton;
		private System.Windows.Forms.Button				AddFontFormListButton;
		private System.Windows.Forms.Button				EditAddFontFormListButton;
		private System.Windows.Forms.Button				DeleteAddFontFormListButton;
		private System.Windows.Forms.Button				ImportAddFontFormListButton;
		private System.Windows.Forms.Button				ExportAddFontFormListButton;
		private System.Windows.Forms.Button				SelectAllAddDeviceListButton;
		private System.Windows.Forms.Button				ClearAllAddDeviceListButton;
		private System.Windows.Forms.GroupBox			groupBox3;
		private System.Windows.Forms.Label				label2;
		private System.Windows.Forms.GroupBox			groupBox4;
		private System.Windows.Forms.Button				DeleteFontFormCollectButtobutton;
		private System.Windows.Forms.Button				SelectAllDelDeviceListButton;
		private System.Windows.Forms.Button				ClearAllDelDeviceListButton;
		private System.Windows.Forms.Button				RetrieveDeviceButton;
		private System.Windows.Forms.ListView			AddFontFormRegDeviceListView;
		private System.Windows.Forms.ListView			DeleteFontFormListView;
		private System.Windows.Forms.ListView			DeleteFontFormRegDeviceListView;
		private System.Windows.Forms.MenuItem			MenuItemDevice;
		private System.Windows.Forms.MenuItem			MenuItemRegDevice;
		private System.Windows.Forms.MenuItem			MenuItemDefaultDevPswd;
		private System.Windows.Forms.Button				ImportDelFontFormListButton;

		/// <summary>
		/// Necessary for designer support
		/// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The constructor sets this to the opposite of its argument. Main passes bNormalLaunch, so
        /// this is true when command-line arguments were used and FDDBG_IGNORE_ARG was clear.
        /// </summary>
        public static bool bPlugInStart;
        /// <summary>
        /// Main sets this from WindowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator) for the
        /// current Windows account.
        /// </summary>
        public static bool bInRoleUser;
        /// <summary>
        /// Shows only the DevFontInfoList2 entries whose ExecFlags is Adding; each row's Tag is
        /// that entry's index in DevFontInfoList2.
        /// </summary>
        private ListView AddFontFormListView;
        private Button ClearAllDelFontListButton;
        private Button SelectAllDelFontListButton;
        /// <summary>
        /// Reset to false at the start of each collective add or delete run and set by
        /// errorJobToDeivceHandler when the progress dialog reports a failed job; ErrorJobListForm
        /// is shown at the end of the run only when this is true.
        /// </summary>
        bool isExistError;
        /// <summary>
        /// A new collection is created just before each run's device loop, which must come before
        /// any ErrorJobEvent can fire, because the handler adds to this field directly.
        /// </summary>
        FdErrorDetailsJobCollection errDetailList;
	
        /// <summary>
        /// Every trace call in this file is gated by this switch. Its level starts at Info, and a
        /// TraceLevelSwitch entry in the application configuration can override it, since
        /// TraceSwitch reads its level from there.
        /// </summary>
        public static TraceSwitch			TrcSwitch = new TraceSwitch("TraceLevelSwitch", "TeldaDor", "Info");
        /// <summary>
        /// Shared state for the whole program: registered devices, the current connected device,
        /// the three font/form lists, default credentials, stored binary data and the SDK objects.
        /// It is static so Main can fill it before any form exists and every dialog works on the
        /// same instance.
        /// </summary>
        public static FdInfo				fdInfo     = new FdInfo();

		/// <summary>
		/// The startupMode property casts these values to and from Common.StartupMode, so their
		/// order must stay in step with that enum.
		/// </summary>
		public enum StartupMode
		{
			AddDelete,
			AddCollectively,
			DeleteCollectively
		};
		/// <summary>
		/// DevConnect and DevLogin read this to decide whether a cancelled password dialog asks
		/// about continuing. It is BaseForm.startupMode, from which FdInfo and OpenAPISDKIFForm
		/// choose the font list of the mode.
		/// </summary>
		public static StartupMode startupMode
		{
			get { return (StartupMode)PluginGui.BaseForm.startupMode; }
			set { PluginGui.BaseForm.startupMode = (Common.StartupMode)value; }
		}

		// list view header sort state
		static int FontListClickColumn		= -1;
		/// <summary>
		/// Each ClickColumn field pairs with one comparer below. A value of -1 makes the next sort
		/// of that list descending, and any other value is the column that was last sorted
		/// ascending. The column click handlers toggle these fields, and the Initialize methods
		/// reset them to -1 whenever a list is rebuilt.
		/// </summary>
		static int DeviceListClickColumn	= -1;

		static int AddCollectivelyDeviceListClickColumn		= -1;
		static int AddCollectivelyFontListClickColumn			= -1;

		static int DeleteCollectivelyDeviceListClickColumn	= -1;
		static int DeleteCollectivelyFontListClickColumn	= -1;

        /// <summary>
        /// Upper bound on AddFontFormListView rows. AddFontFormListButtonClick disables its button
        /// when the row count reaches 256, and DeleteAddFontFormListButtonClick enables it again
        /// once the count drops below 256.
        /// </summary>
        private static readonly int maxList = 256;

        /// <summary>
        /// Main reads this from the registry. Only FDDBG_IGNORE_ARG is tested against it in this
        /// file: when that bit is set, command-line arguments are ignored and the program starts as
        /// a normal launch.
        /// </summary>
        public static int			DbgFlags = 0;
        /// <summary>
        /// The SENDJOB, SEARCH and CONNECT values are also OR-ed into FdDevInfo.Attribute further
        /// down, where they act as device state bits. 0x100 is the same bit as the literal 256u
        /// that the collective runs clear.
        /// </summary>
        public const  UInt32        FDDBG_IGNORE_ARG                = 0x00000001;
        public const  UInt32        FDDBG_SDK_LOGOUT                = 0x00000002;
        public const  UInt32        FDDBG_SDK_SENDJOB_DUMMY         = 0x00000100;
        public const  UInt32        FDDBG_SDK_SDK_SEARCH_DUMMY      = 0x00000200;
        public const  UInt32        FDDBG_SDK_SDK_CONNECT_DUMMY     = 0x00000400;
        public const  UInt32        FDDBG_SDK_GETDEV_DUMMY          = 0x00000800;
        public const  UInt32        FDDBG_SDK_SDK_GETFONT_DUMMY     = 0x00001000;

		/// <summary>
		/// InitializeFontFormListView and IsEnableFdDevFontInfo cast
		/// FontFormListComboBox.SelectedIndex to this enum, and the combo items are added in order
		/// from MNSelectMode1 to MNSelectMode5. Item index 2 therefore reads as PSFont, and
		/// reordering either side changes which filter a choice applies.
		/// </summary>
		public enum SelectFontMode
		{
			PCLFont,
			PCLForm,
			PSFont,
			PSForm,
			All
		};

		public enum SelectIconMode
		{
			Success,
			Error
		};

		/// <summary>
		/// Chosen by the File &gt; Save menu handlers and passed to SaveAsList. Log writes
		/// fdInfo.DevLogInfoList instead of a font/form list.
		/// </summary>
		public enum SelectSaveMode
		{
			PCLFont,
			PCLForm,
			PSFont,
			PSForm,
			Log
		};

		/// <summary>
		/// ItemCheck fires before a ListView item's Checked state changes, so CheckedItems still
		/// reflects the old state. The ItemCheck handlers pass On when the first item is being
		/// checked and Off when the last checked item is being unchecked, which lets the enable
		/// logic act on the coming state. Normal means the state is recomputed from the current
		/// Checked values.
		/// </summary>
		public enum CheckChange
		{
			Normal,
			On,
			Off
		};
		/// <summary>
		/// Compares two rows by the text of one sub-item using culture-sensitive String.Compare.
		/// The sort direction is read from FontListClickColumn at compare time, not fixed at
		/// construction, so the click handler must update that field before calling Sort.
		/// </summary>
		private class FontFormListViewItemComparer : IComparer
		{
			private int col;
			public FontFormListViewItemComparer()
			{
				col = 0;
			}
			public FontFormListViewItemComparer( int column )
			{
				col = column;
			}
			/// <summary>
			/// Rows that lack the column compare as equal. Any exception, such as an argument that
			/// is not a ListViewItem, is traced and also gives 0, so a bad row never aborts Sort.
			/// </summary>
			public int Compare( object x , object y )
			{
				try
				{
					if(col < ((ListViewItem)x).SubItems.Count && col < ((ListViewItem)y).SubItems.Count)
					{
						// Example: after column 2 is clicked once, FontListClickColumn is 2 and
						// rows sort A to Z. A second click on column 2 sets it to -1, and the
						// negated result sorts Z to A.
						if( FontListClickColumn == -1 )
							return -String.Compare( ((ListViewItem)x).SubItems[col].Text ,
								((ListViewItem)y).SubItems[col].Text);
						else
							return String.Compare( ((ListViewItem)x).SubItems[col].Text ,
								((ListViewItem)y).SubItems[col].Text);
					}
					else
					{
						return 0;
					}
 				}
				catch(Exception e)
				{
					Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
				}
				return 0;
			}
		}

		/// <summary>
		/// Same rule as FontFormListViewItemComparer, with the direction taken from
		/// DeviceListClickColumn.
		/// </summary>
		private class DeviceListViewItemComparer : IComparer
		{
			private int col;
			public DeviceListViewItemComparer()
			{
				col = 0;
			}
			public DeviceListViewItemComparer( int column )
			{
				col = column;
			}
			public int Compare( object x , object y )
			{
				try
				{
					if(col < ((ListViewItem)x).SubItems.Count && col < ((ListViewItem)y).SubItems.Count)
					{
						if( DeviceListClickColumn == -1 )
							return -String.Compare( ((ListViewItem)x).SubItems[col].Text ,
								((ListViewItem)y).SubItems[col].Text);
						else
							return String.Compare( ((ListViewItem)x).SubItems[col].Text ,
								((ListViewItem)y).SubItems[col].Text);
					}
					else
					{
						return 0;
					}
 				}
				catch(Exception e)
				{
					Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
				}
				return 0;
			}
		}

		/// <summary>
		/// Same rule as FontFormListViewItemComparer, with the direction taken from
		/// AddCollectivelyDeviceListClickColumn; AddFontFormRegDeviceListView sorts with it.
		/// </summary>
		private class AddFontFormRegDeviceListViewItemComparer : IComparer
		{
			private int col;
			public AddFontFormRegDeviceListViewItemComparer()
			{
				col = 0;
			}
			public AddFontFormRegDeviceListViewItemComparer( int column )
			{
				col = column;
			}
			public int Compare( object x , object y )
			{
				try
				{
					if(col < ((ListViewItem)x).SubItems.Count && col < ((ListViewItem)y).SubItems.Count)
					{
						if( AddCollectivelyDeviceListClickColumn == -1 )
							return -String.Compare( ((ListViewItem)x).SubItems[col].Text ,
								((ListViewItem)y).SubItems[col].Text);
						else
							return String.Compare( ((ListViewItem)x).SubItems[col].Text ,
								((ListViewItem)y).SubItems[col].Text);
					}
					else
					{
						return 0;
					}
 				}
				catch(Exception e)
				{
					Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
				}
				return 0;
			}
		}

		/// <summary>
		/// Same rule as FontFormListViewItemComparer, with the direction taken from
		/// AddCollectivelyFontListClickColumn; AddFontFormListView sorts with it.
		/// </summary>
		private class AddFontFormListViewItemComparer : IComparer
		{
			private int col;
			public AddFontFormListViewItemComparer()
			{
				col = 0;
			}
			public AddFontFormListViewItemComparer( int column )
			{
				col = column;
			}
			public int Compare( object x , object y )
			{
				try
				{
					if(col < ((ListViewItem)x).SubItems.Count && col < ((ListViewItem)y).SubItems.Count)
					{
						if( AddCollectivelyFontListClickColumn == -1 )
							return -String.Compare( ((ListViewItem)x).SubItems[col].Text ,
								((ListViewItem)y).SubItems[col].Text);
						else
							return String.Compare( ((ListViewItem)x).SubItems[col].Text ,
								((ListViewItem)y).SubItems[col].Text);
					}
					else
					{
						return 0;
					}
 				}
				catch(Exception e)
				{
					Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
				}
				return 0;
			}
		}

		/// <summary>
		/// Same rule as FontFormListViewItemComparer, with the direction taken from
		/// DeleteCollectivelyDeviceListClickColumn; DeleteFontFormRegDeviceListView sorts with it.
		/// </summary>
		private class DeleteFontFormRegDeviceListViewItemComparer : IComparer
		{
			private int col;
			public DeleteFontFormRegDeviceListViewItemComparer()
			{
				col = 0;
			}
			public DeleteFontFormRegDeviceListViewItemComparer( int column )
			{
				col = column;
			}
			public int Compare( object x , object y )
			{
				try
				{
					if(col < ((ListViewItem)x).SubItems.Count && col < ((ListViewItem)y).SubItems.Count)
					{
						if( DeleteCollectivelyDeviceListClickColumn == -1 )
							return -String.Compare( ((ListViewItem)x).SubItems[col].Text ,
								((ListViewItem)y).SubItems[col].Text);
						else
							return String.Compare( ((ListViewItem)x).SubItems[col].Text ,
								((ListViewItem)y).SubItems[col].Text);
					}
					else
					{
						return 0;
					}
 				}
				catch(Exception e)
				{
					Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
				}
				return 0;
			}
		}
		
		/// <summary>
		/// Same rule as FontFormListViewItemComparer, with the direction taken from
		/// DeleteCollectivelyFontListClickColumn; DeleteFontFormListView sorts with it.
		/// </summary>
		private class DeleteFontFormListViewItemComparer : IComparer
		{
			private int col;
			public DeleteFontFormListViewItemComparer()
			{
				col = 0;
			}
			public DeleteFontFormListViewItemComparer( int column )
			{
				col = column;
			}
			public int Compare( object x , object y )
			{
				try
				{
					if(col < ((ListViewItem)x).SubItems.Count && col < ((ListViewItem)y).SubItems.Count)
					{
						if( DeleteCollectivelyFontListClickColumn == -1 )
							return -String.Compare( ((ListViewItem)x).SubItems[col].Text ,
								((ListViewItem)y).SubItems[col].Text);
						else
							return String.Compare( ((ListViewItem)x).SubItems[col].Text ,
								((ListViewItem)y).SubItems[col].Text);
					}
					else
					{
						return 0;
					}
 				}
				catch(Exception e)
				{
					Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
				}
				return 0;
			}
		}

		/// <summary>
		/// bNotPlugIn is Main's bNormalLaunch. startupMode must already hold the wanted mode,
		/// because SetMenuItemSelectMode and InitializeMainFrom both read it. An exception after
		/// InitializeComponent is only traced, so the form can open partly initialised.
		/// </summary>
		public MainForm( bool bNotPlugIn)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			try
			{
				// Set the menu item
				SetMenuItemSelectMode();

				// Set the tab mode
				ModeTabControl.SizeMode = TabSizeMode.Fixed;
				// With fixed sizing, a tab height of 1 pixel leaves the tab headers practically
				// invisible. The user changes pages only through the Mode menu, and
				// InitializeMainFrom swaps in the page for the new mode.
				ModeTabControl.ItemSize = new System.Drawing.Size(0, 1);

				bPlugInStart = bNotPlugIn ? false : true;

				InitializeMainFrom();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// The designer container owns MainMenu and ListViewImageList, so it is disposed here
		/// before the base class disposes the controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if( disposing )
			{
                if (components != null) 
				{
					components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		#region Initial process
		/// <summary>
		/// Designer-generated. Builds the menus, all three mode pages and their event wiring,
		/// taking text, size and position from the resource file. ModeTabControl holds all three
		/// pages at this point, but InitializeMainFrom clears them and re-adds only the active one.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.MainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.MenuItemFile = new System.Windows.Forms.MenuItem();
            this.MenuItemSave = new System.Windows.Forms.MenuItem();
            this.MenuItemSavePCLFontList = new System.Windows.Forms.MenuItem();
            this.MenuItemSavePCLFormList = new System.Windows.Forms.MenuItem();
            this.MenuItemSavePSFontList = new System.Windows.Forms.MenuItem();
            this.MenuItemSavePSFormList = new System.Windows.Forms.MenuItem();
            this.MenuItemSeparateLine = new System.Windows.Forms.MenuItem();
            this.MenuItemExit = new System.Windows.Forms.MenuItem();
            this.MenuItemMode = new System.Windows.Forms.MenuItem();
            this.MenuItemAddDelete = new System.Windows.Forms.MenuItem();
            this.MenuItemAddCollect = new System.Windows.Forms.MenuItem();
            this.MenuItemDeleteCollect = new System.Windows.Forms.MenuItem();
            this.MenuItemDevice = new System.Windows.Forms.MenuItem();
            this.MenuItemRegDevice = new System.Windows.Forms.MenuItem();
            this.MenuItemDefaultDevPswd = new System.Windows.Forms.MenuItem();
            this.MenuItemHelp = new System.Windows.Forms.MenuItem();
            this.MenuItemFontDLHelp = new System.Windows.Forms.MenuItem();
            this.MenuItemAboutFontDL = new System.Windows.Forms.MenuItem();
            this.ListViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.DeleteFontFormButton = new System.Windows.Forms.Button();
            this.AddFontFormButton = new System.Windows.Forms.Button();
            this.RefreshFontFormListButton = new System.Windows.Forms.Button();
            this.FontFormListComboBox = new System.Windows.Forms.ComboBox();
            this.FontFormListLabel = new System.Windows.Forms.Label();
            this.FontFormListView = new System.Windows.Forms.ListView();
            this.ChangeDeviceButton = new System.Windows.Forms.Button();
            this.DeviceNameTextBox = new System.Windows.Forms.TextBox();
            this.DeviceNameLabel = new System.Windows.Forms.Label();
            this.ModeTabControl = new System.Windows.Forms.TabControl();
            this.AddDeleteTabPage = new System.Windows.Forms.TabPage();
            this.AddDeleteModeGroupBox = new System.Windows.Forms.GroupBox();
            this.AddCollectTabPage = new System.Windows.Forms.TabPage();
            this.AddCollectModeGroupBox = new System.Windows.Forms.GroupBox();
            this.AddFontFormCollectButtobutton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ExportAddFontFormListButton = new System.Windows.Forms.Button();
            this.ImportAddFontFormListButton = new System.Windows.Forms.Button();
            this.DeleteAddFontFormListButton = new System.Windows.Forms.Button();
            this.EditAddFontFormListButton = new System.Windows.Forms.Button();
            this.AddFontFormListButton = new System.Windows.Forms.Button();
            this.AddFontFormListView = new System.Windows.Forms.ListView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ClearAllAddDeviceListButton = new System.Windows.Forms.Button();
            this.SelectAllAddDeviceListButton = new System.Windows.Forms.Button();
            this.AddFontFormRegDeviceListView = new System.Windows.Forms.ListView();
            this.DeleteCollectTabPage = new System.Windows.Forms.TabPage();
            this.DeleteCollectModeGroupBox = new System.Windows.Forms.GroupBox();
            this.DeleteFontFormCollectButtobutton = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ClearAllDelFontListButton = new System.Windows.Forms.Button();
            this.SelectAllDelFontListButton = new System.Windows.Forms.Button();
            this.ImportDelFontFormListButton = new System.Windows.Forms.Button();
            this.RetrieveDeviceButton = new System.Windows.Forms.Button();
            this.DeleteFontFormListView = new System.Windows.Forms.ListView();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ClearAllDelDeviceListButton = new System.Windows.Forms.Button();
            this.SelectAllDelDeviceListButton = new System.Windows.Forms.Button();
            this.DeleteFontFormRegDeviceListView = new System.Windows.Forms.ListView();
            this.ModeTabControl.SuspendLayout();
            this.AddDeleteTabPage.SuspendLayout();
            this.AddDeleteModeGroupBox.SuspendLayout();
            this.AddCollectTabPage.SuspendLayout();
            this.AddCollectModeGroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.DeleteCollectTabPage.SuspendLayout();
            this.DeleteCollectModeGroupBox.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItemFile,
            this.MenuItemMode,
            this.MenuItemDevice,
            this.MenuItemHelp});
            // 
            // MenuItemFile
            // 
            this.MenuItemFile.Index = 0;
            this.MenuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItemSave,
            this.MenuItemSeparateLine,
            this.MenuItemExit});
            resources.ApplyResources(this.MenuItemFile, "MenuItemFile");
            this.MenuItemFile.Click += new System.EventHandler(this.MenuItemFile_Click);
            // 
            // MenuItemSave
            // 
            this.MenuItemSave.Index = 0;
            this.MenuItemSave.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItemSavePCLFontList,
            this.MenuItemSavePCLFormList,
            this.MenuItemSavePSFontList,
            this.MenuItemSavePSFormList});
            resources.ApplyResources(this.MenuItemSave, "MenuItemSave");
            // 
            // MenuItemSavePCLFontList
            // 
            this.MenuItemSavePCLFontList.Index = 0;
            resources.ApplyResources(this.MenuItemSavePCLFontList, "MenuItemSavePCLFontList");
            this.MenuItemSavePCLFontList.Click += new System.EventHandler(this.MenuItemSavePCLFontListClick);
            // 
            // MenuItemSavePCLFormList
            // 
            this.MenuItemSavePCLFormList.Index = 1;
            resources.ApplyResources(this.MenuItemSavePCLFormList, "MenuItemSavePCLFormList");
            this.MenuItemSavePCLFormList.Click += new System.EventHandler(this.MenuItemSavePCLFormListClick);
            // 
            // MenuItemSavePSFontList
            // 
            this.MenuItemSavePSFontList.Index = 2;
            resources.ApplyResources(this.MenuItemSavePSFontList, "MenuItemSavePSFontList");
            this.MenuItemSavePSFontList.Click += new System.EventHandler(this.MenuItemSavePSFontListClick);
            // 
            // MenuItemSavePSFormList
            // 
            this.MenuItemSavePSFormList.Index = 3;
            resources.ApplyResources(this.MenuItemSavePSFormList, "MenuItemSavePSFormList");
            this.MenuItemSavePSFormList.Click += new System.EventHandler(this.MenuItemSavePSFormListClick);
            // 
            // MenuItemSeparateLine
            // 
            this.MenuItemSeparateLine.Index = 1;
            resources.ApplyResources(this.MenuItemSeparateLine, "MenuItemSeparateLine");
            // 
            // MenuItemExit
            // 
            this.MenuItemExit.Index = 2;
            resources.ApplyResources(this.MenuItemExit, "MenuItemExit");
            this.MenuItemExit.Click += new System.EventHandler(this.MenuItemExitClick);
            //
			// MenuItemMode
			//
            this.MenuItemMode.Index = 1;
            this.MenuItemMode.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItemAddDelete,
            this.MenuItemAddCollect,
            this.MenuItemDeleteCollect});
            resources.ApplyResources(this.MenuItemMode, "MenuItemMode");
            // 
            // MenuItemAddDelete
            // 
            this.MenuItemAddDelete.Index = 0;
            this.MenuItemAddDelete.RadioCheck = true;
            resources.ApplyResources(this.MenuItemAddDelete, "MenuItemAddDelete");
            this.MenuItemAddDelete.Click += new System.EventHandler(this.MenuItemAddDeleteClick);
            // 
            // MenuItemAddCollect
            // 
            this.MenuItemAddCollect.Index = 1;
            this.MenuItemAddCollect.RadioCheck = true;
            resources.ApplyResources(this.MenuItemAddCollect, "MenuItemAddCollect");
            this.MenuItemAddCollect.Click += new System.EventHandler(this.MenuItemAddCollectClick);
            // 
            // MenuItemDeleteCollect
            // 
            this.MenuItemDeleteCollect.Index = 2;
            this.MenuItemDeleteCollect.RadioCheck = true;
            resources.ApplyResources(this.MenuItemDeleteCollect, "MenuItemDeleteCollect");
            this.MenuItemDeleteCollect.Click += new System.EventHandler(this.MenuItemDeleteCollectClick);
            // 
            // MenuItemDevice
            // 
            this.MenuItemDevice.Index = 2;
            this.MenuItemDevice.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItemRegDevice,
            this.MenuItemDefaultDevPswd});
            resources.ApplyResources(this.MenuItemDevice, "MenuItemDevice");
            // 
            // MenuItemRegDevice
            // 
            this.MenuItemRegDevice.Index = 0;
            resources.ApplyResources(this.MenuItemRegDevice, "MenuItemRegDevice");
            this.MenuItemRegDevice.Click += new System.EventHandler(this.MenuItemRegDeviceClick);
            // 
            // MenuItemDefaultDevPswd
            // 
            this.MenuItemDefaultDevPswd.Index = 1;
            resources.ApplyResources(this.MenuItemDefaultDevPswd, "MenuItemDefaultDevPswd");
            this.MenuItemDefaultDevPswd.Click += new System.EventHandler(this.MenuItemDefaultDevPswdClick);
            // 
            // MenuItemHelp
            // 
            this.MenuItemHelp.Index = 3;
            this.MenuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItemFontDLHelp,
            this.MenuItemAboutFontDL});
            resources.ApplyResources(this.MenuItemHelp, "MenuItemHelp");
            // 
            // MenuItemFontDLHelp
            // 
            this.MenuItemFontDLHelp.Index = 0;
            resources.ApplyResources(this.MenuItemFontDLHelp, "MenuItemFontDLHelp");
            this.MenuItemFontDLHelp.Click += new System.EventHandler(this.MenuItemFontDLHelpClick);
            // 
            // MenuItemAboutFontDL
            // 
            this.MenuItemAboutFontDL.Index = 1;
            resources.ApplyResources(this.MenuItemAboutFontDL, "MenuItemAboutFontDL");
            this.MenuItemAboutFontDL.Click += new System.EventHandler(this.MenuItemAboutFontDLClick);
            // 
            // ListViewImageList
            // 
            this.ListViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ListViewImageList.ImageStream")));
            this.ListViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ListViewImageList.Images.SetKeyName(0, "");
            this.ListViewImageList.Images.SetKeyName(1, "");
            // 
            // DeleteFontFormButton
            // 
            resources.ApplyResources(this.DeleteFontFormButton, "DeleteFontFormButton");
            this.DeleteFontFormButton.Name = "DeleteFontFormButton";
            this.DeleteFontFormButton.Click += new System.EventHandler(this.DeleteFontFormButtonClick);
            // 
            // AddFontFormButton
            // 
            resources.ApplyResources(this.AddFontFormButton, "AddFontFormButton");
            this.AddFontFormButton.Name = "AddFontFormButton";
            this.AddFontFormButton.Click += new System.EventHandler(this.AddFontFormButtonClick);
            // 
            // RefreshFontFormListButton
            // 
            resources.ApplyResources(this.RefreshFontFormListButton, "RefreshFontFormListButton");
            this.RefreshFontFormListButton.Name = "RefreshFontFormListButton";
            this.RefreshFontFormListButton.Click += new System.EventHandler(this.RefreshFontFormListButtonClick);
            // 
            // FontFormListComboBox
            // 
            resources.ApplyResources(this.FontFormListComboBox, "FontFormListComboBox");
            this.FontFormListComboBox.Name = "FontFormListComboBox";
            this.FontFormListComboBox.SelectionChangeCommitted += new System.EventHandler(this.FontFormListComboBoxSelectionChangeCommitted);
            // 
            // FontFormListLabel
            // 
            this.FontFormListLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.FontFormListLabel, "FontFormListLabel");
            this.FontFormListLabel.Name = "FontFormListLabel";
            // 
            // FontFormListView
            // 
            resources.ApplyResources(this.FontFormListView, "FontFormListView");
            this.FontFormListView.FullRowSelect = true;
            this.FontFormListView.GridLines = true;
            this.FontFormListView.HideSelection = false;
            this.FontFormListView.MultiSelect = false;
            this.FontFormListView.Name = "FontFormListView";
            this.FontFormListView.UseCompatibleStateImageBehavior = false;
            this.FontFormListView.View = System.Windows.Forms.View.Details;
            this.FontFormListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.FontFormListViewColumnClick);
            // 
            // ChangeDeviceButton
            // 
            resources.ApplyResources(this.ChangeDeviceButton, "ChangeDeviceButton");
            this.ChangeDeviceButton.Name = "ChangeDeviceButton";
            this.ChangeDeviceButton.Click += new System.EventHandler(this.ChangeDeviceButtonClick);
            // 
            // DeviceNameTextBox
            // 
            resources.ApplyResources(this.DeviceNameTextBox, "DeviceNameTextBox");
            this.DeviceNameTextBox.Name = "DeviceNameTextBox";
            this.DeviceNameTextBox.ReadOnly = true;
            this.DeviceNameTextBox.TabStop = false;
            this.DeviceNameTextBox.TextChanged += new System.EventHandler(this.DeviceNameTextBox_TextChanged);
            // 
            // DeviceNameLabel
            // 
            resources.ApplyResources(this.DeviceNameLabel, "DeviceNameLabel");
            this.DeviceNameLabel.Name = "DeviceNameLabel";
            // 
            // ModeTabControl
            // 
            resources.ApplyResources(this.ModeTabControl, "ModeTabControl");
            this.ModeTabControl.Controls.Add(this.AddDeleteTabPage);
            this.ModeTabControl.Controls.Add(this.AddCollectTabPage);
            this.ModeTabControl.Controls.Add(this.DeleteCollectTabPage);
            this.ModeTabControl.Name = "ModeTabControl";
            this.ModeTabControl.SelectedIndex = 0;
            this.ModeTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ModeTabControl.TabStop = false;
            // 
            // AddDeleteTabPage
            // 
            this.AddDeleteTabPage.Controls.Add(this.AddDeleteModeGroupBox);
            resources.ApplyResources(this.AddDeleteTabPage, "AddDeleteTabPage");
            this.AddDeleteTabPage.Name = "AddDeleteTabPage";
            // 
            // AddDeleteModeGroupBox
            // 
            resources.ApplyResources(this.AddDeleteModeGroupBox, "AddDeleteModeGroupBox");
            this.AddDeleteModeGroupBox.Controls.Add(this.DeviceNameLabel);
            this.AddDeleteModeGroupBox.Controls.Add(this.DeviceNameTextBox);
            this.AddDeleteModeGroupBox.Controls.Add(this.ChangeDeviceButton);
            this.AddDeleteModeGroupBox.Controls.Add(this.FontFormListLabel);
            this.AddDeleteModeGroupBox.Controls.Add(this.FontFormListComboBox);
            this.AddDeleteModeGroupBox.Controls.Add(this.FontFormListView);
            this.AddDeleteModeGroupBox.Controls.Add(this.AddFontFormButton);
            this.AddDeleteModeGroupBox.Controls.Add(this.DeleteFontFormButton);
            this.AddDeleteModeGroupBox.Controls.Add(this.RefreshFontFormListButton);
            this.AddDeleteModeGroupBox.Name = "AddDeleteModeGroupBox";
            this.AddDeleteModeGroupBox.TabStop = false;
            this.AddDeleteModeGroupBox.Enter += new System.EventHandler(this.AddDeleteModeGroupBox_Enter);
            // 
            // AddCollectTabPage
            // 
            this.AddCollectTabPage.Controls.Add(this.AddCollectModeGroupBox);
            resources.ApplyResources(this.AddCollectTabPage, "AddCollectTabPage");
            this.AddCollectTabPage.Name = "AddCollectTabPage";
            // 
            // AddCollectModeGroupBox
            // 
            resources.ApplyResources(this.AddCollectModeGroupBox, "AddCollectModeGroupBox");
            this.AddCollectModeGroupBox.Controls.Add(this.AddFontFormCollectButtobutton);
            this.AddCollectModeGroupBox.Controls.Add(this.label1);
            this.AddCollectModeGroupBox.Controls.Add(this.groupBox2);
            this.AddCollectModeGroupBox.Controls.Add(this.groupBox1);
            this.AddCollectModeGroupBox.Name = "AddCollectModeGroupBox";
            this.AddCollectModeGroupBox.TabStop = false;
            // 
            // AddFontFormCollectButtobutton
            // 
            resources.ApplyResources(this.AddFontFormCollectButtobutton, "AddFontFormCollectButtobutton");
            this.AddFontFormCollectButtobutton.Name = "AddFontFormCollectButtobutton";
            this.AddFontFormCollectButtobutton.Click += new System.EventHandler(this.AddFontFormCollectButtonClick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.ExportAddFontFormListButton);
            this.groupBox2.Controls.Add(this.ImportAddFontFormListButton);
            this.groupBox2.Controls.Add(this.DeleteAddFontFormListButton);
            this.groupBox2.Controls.Add(this.EditAddFontFormListButton);
            this.groupBox2.Controls.Add(this.AddFontFormListButton);
            this.groupBox2.Controls.Add(this.AddFontFormListView);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // ExportAddFontFormListButton
            // 
            resources.ApplyResources(this.ExportAddFontFormListButton, "ExportAddFontFormListButton");
            this.ExportAddFontFormListButton.Name = "ExportAddFontFormListButton";
            this.ExportAddFontFormListButton.Click += new System.EventHandler(this.ExportAddFontFormListButtonClick);
            // 
            // ImportAddFontFormListButton
            // 
            resources.ApplyResources(this.ImportAddFontFormListButton, "ImportAddFontFormListButton");
            this.ImportAddFontFormListButton.Name = "ImportAddFontFormListButton";
            this.ImportAddFontFormListButton.Click += new System.EventHandler(this.ImportAddFontFormListButtonClick);
            // 
            // DeleteAddFontFormListButton
            // 
            resources.ApplyResources(this.DeleteAddFontFormListButton, "DeleteAddFontFormListButton");
            this.DeleteAddFontFormListButton.Name = "DeleteAddFontFormListButton";
            this.DeleteAddFontFormListButton.Click += new System.EventHandler(this.DeleteAddFontFormListButtonClick);
            // 
            // EditAddFontFormListButton
            // 
            resources.ApplyResources(this.EditAddFontFormListButton, "EditAddFontFormListButton");
            this.EditAddFontFormListButton.Name = "EditAddFontFormListButton";
            this.EditAddFontFormListButton.Click += new System.EventHandler(this.EditAddFontFormListButtonClick);
            // 
            // AddFontFormListButton
            // 
            resources.ApplyResources(this.AddFontFormListButton, "AddFontFormListButton");
            this.AddFontFormListButton.Name = "AddFontFormListButton";
            this.AddFontFormListButton.Click += new System.EventHandler(this.AddFontFormListButtonClick);
            // 
            // AddFontFormListView
            // 
            resources.ApplyResources(this.AddFontFormListView, "AddFontFormListView");
            this.AddFontFormListView.FullRowSelect = true;
            this.AddFontFormListView.GridLines = true;
            this.AddFontFormListView.HideSelection = false;
            this.AddFontFormListView.MultiSelect = false;
            this.AddFontFormListView.Name = "AddFontFormListView";
            this.AddFontFormListView.UseCompatibleStateImageBehavior = false;
            this.AddFontFormListView.View = System.Windows.Forms.View.Details;
            this.AddFontFormListView.SelectedIndexChanged += new System.EventHandler(this.AddFontFormListViewSelectedInedexChanged);
            this.AddFontFormListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.AddFontFormListViewColumnClick);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.ClearAllAddDeviceListButton);
            this.groupBox1.Controls.Add(this.SelectAllAddDeviceListButton);
            this.groupBox1.Controls.Add(this.AddFontFormRegDeviceListView);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ClearAllAddDeviceListButton
            // 
            resources.ApplyResources(this.ClearAllAddDeviceListButton, "ClearAllAddDeviceListButton");
            this.ClearAllAddDeviceListButton.Name = "ClearAllAddDeviceListButton";
            this.ClearAllAddDeviceListButton.Click += new System.EventHandler(this.ClearAllAddDeviceListButtonClick);
            // 
            // SelectAllAddDeviceListButton
            // 
            resources.ApplyResources(this.SelectAllAddDeviceListButton, "SelectAllAddDeviceListButton");
            this.SelectAllAddDeviceListButton.Name = "SelectAllAddDeviceListButton";
            this.SelectAllAddDeviceListButton.Click += new System.EventHandler(this.SelectAllAddDeviceListButtonClick);
            // 
            // AddFontFormRegDeviceListView
            // 
            resources.ApplyResources(this.AddFontFormRegDeviceListView, "AddFontFormRegDeviceListView");
            this.AddFontFormRegDeviceListView.CheckBoxes = true;
            this.AddFontFormRegDeviceListView.FullRowSelect = true;
            this.AddFontFormRegDeviceListView.GridLines = true;
            this.AddFontFormRegDeviceListView.Name = "AddFontFormRegDeviceListView";
            this.AddFontFormRegDeviceListView.UseCompatibleStateImageBehavior = false;
            this.AddFontFormRegDeviceListView.View = System.Windows.Forms.View.Details;
            this.AddFontFormRegDeviceListView.Enter += new System.EventHandler(this.AddFontFormRegDeviceListView_Enter);
            this.AddFontFormRegDeviceListView.SelectedIndexChanged += new System.EventHandler(this.AddFontFormRegDeviceListViewSelectedIndexChanged);
            this.AddFontFormRegDeviceListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.AddFontFormRegDeviceListView_ItemCheck);
            this.AddFontFormRegDeviceListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.AddFontFormRegDeviceListViewColumnClick);
            // 
            // DeleteCollectTabPage
            // 
            this.DeleteCollectTabPage.Controls.Add(this.DeleteCollectModeGroupBox);
            resources.ApplyResources(this.DeleteCollectTabPage, "DeleteCollectTabPage");
            this.DeleteCollectTabPage.Name = "DeleteCollectTabPage";
            this.DeleteCollectTabPage.Click += new System.EventHandler(this.DeleteCollectTabPage_Click);
            // 
            // DeleteCollectModeGroupBox
            // 
            resources.ApplyResources(this.DeleteCollectModeGroupBox, "DeleteCollectModeGroupBox");
            this.DeleteCollectModeGroupBox.Controls.Add(this.DeleteFontFormCollectButtobutton);
            this.DeleteCollectModeGroupBox.Controls.Add(this.groupBox4);
            this.DeleteCollectModeGroupBox.Controls.Add(this.label2);
            this.DeleteCollectModeGroupBox.Controls.Add(this.groupBox3);
            this.DeleteCollectModeGroupBox.Name = "DeleteCollectModeGroupBox";
            this.DeleteCollectModeGroupBox.TabStop = false;
            this.DeleteCollectModeGroupBox.Enter += new System.EventHandler(this.DeleteCollectModeGroupBox_Enter);
            // 
            // DeleteFontFormCollectButtobutton
            // 
            resources.ApplyResources(this.DeleteFontFormCollectButtobutton, "DeleteFontFormCollectButtobutton");
            this.DeleteFontFormCollectButtobutton.Name = "DeleteFontFormCollectButtobutton";
            this.DeleteFontFormCollectButtobutton.Click += new System.EventHandler(this.DeleteFontFormCollectButtobuttonClick);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.ClearAllDelFontListButton);
            this.groupBox4.Controls.Add(this.SelectAllDelFontListButton);
            this.groupBox4.Controls.Add(this.ImportDelFontFormListButton);
            this.groupBox4.Controls.Add(this.RetrieveDeviceButton);
            this.groupBox4.Controls.Add(this.DeleteFontFormListView);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // ClearAllDelFontListButton
            // 
            resources.ApplyResources(this.ClearAllDelFontListButton, "ClearAllDelFontListButton");
            this.ClearAllDelFontListButton.Name = "ClearAllDelFontListButton";
            this.ClearAllDelFontListButton.Click += new System.EventHandler(this.ClearAllDelFontListButton_Click);
            // 
            // SelectAllDelFontListButton
            // 
            resources.ApplyResources(this.SelectAllDelFontListButton, "SelectAllDelFontListButton");
            this.SelectAllDelFontListButton.Name = "SelectAllDelFontListButton";
            this.SelectAllDelFontListButton.Click += new System.EventHandler(this.SelectAllDelFontListButton_Click);
            // 
            // ImportDelFontFormListButton
            // 
            resources.ApplyResources(this.ImportDelFontFormListButton, "ImportDelFontFormListButton");
            this.ImportDelFontFormListButton.Name = "ImportDelFontFormListButton";
            this.ImportDelFontFormListButton.Click += new System.EventHandler(this.ImportDelFontFormListButtonClick);
            // 
            // RetrieveDeviceButton
            // 
            resources.ApplyResources(this.RetrieveDeviceButton, "RetrieveDeviceButton");
            this.RetrieveDeviceButton.Name = "RetrieveDeviceButton";
            this.RetrieveDeviceButton.Click += new System.EventHandler(this.RetrieveDeviceButtonClick);
            // 
            // DeleteFontFormListView
            // 
            resources.ApplyResources(this.DeleteFontFormListView, "DeleteFontFormListView");
            this.DeleteFontFormListView.CheckBoxes = true;
            this.DeleteFontFormListView.FullRowSelect = true;
            this.DeleteFontFormListView.GridLines = true;
            this.DeleteFontFormListView.MultiSelect = false;
            this.DeleteFontFormListView.Name = "DeleteFontFormListView";
            this.DeleteFontFormListView.UseCompatibleStateImageBehavior = false;
            this.DeleteFontFormListView.View = System.Windows.Forms.View.Details;
            this.DeleteFontFormListView.Enter += new System.EventHandler(this.DeleteFontFormListView_Enter);
            this.DeleteFontFormListView.SelectedIndexChanged += new System.EventHandler(this.DeleteFontFormListViewSelectedIndexChnaged);
            this.DeleteFontFormListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.DeleteFontFormListView_ItemCheck);
            this.DeleteFontFormListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.DeleteFontFormListViewColumnClick);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.ClearAllDelDeviceListButton);
            this.groupBox3.Controls.Add(this.SelectAllDelDeviceListButton);
            this.groupBox3.Controls.Add(this.DeleteFontFormRegDeviceListView);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // ClearAllDelDeviceListButton
            // 
            resources.ApplyResources(this.ClearAllDelDeviceListButton, "ClearAllDelDeviceListButton");
            this.ClearAllDelDeviceListButton.Name = "ClearAllDelDeviceListButton";
            this.ClearAllDelDeviceListButton.Click += new System.EventHandler(this.ClearAllDelDeviceListButtonClick);
            // 
            // SelectAllDelDeviceListButton
            // 
            resources.ApplyResources(this.SelectAllDelDeviceListButton, "SelectAllDelDeviceListButton");
            this.SelectAllDelDeviceListButton.Name = "SelectAllDelDeviceListButton";
            this.SelectAllDelDeviceListButton.Click += new System.EventHandler(this.SelectAllDelDeviceListButtonClick);
            // 
            // DeleteFontFormRegDeviceListView
            // 
            resources.ApplyResources(this.DeleteFontFormRegDeviceListView, "DeleteFontFormRegDeviceListView");
            this.DeleteFontFormRegDeviceListView.CheckBoxes = true;
            this.DeleteFontFormRegDeviceListView.FullRowSelect = true;
            this.DeleteFontFormRegDeviceListView.GridLines = true;
            this.DeleteFontFormRegDeviceListView.Name = "DeleteFontFormRegDeviceListView";
            this.DeleteFontFormRegDeviceListView.UseCompatibleStateImageBehavior = false;
            this.DeleteFontFormRegDeviceListView.View = System.Windows.Forms.View.Details;
            this.DeleteFontFormRegDeviceListView.SelectedIndexChanged += new System.EventHandler(this.DeleteFontFormRegDeviceListViewSelectedIndexChanged);
            this.DeleteFontFormRegDeviceListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.DeleteFontFormRegDeviceListView_ItemCheck);
            this.DeleteFontFormRegDeviceListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.DeleteFontFormRegDeviceListViewColumnClick);
            this.DeleteFontFormRegDeviceListView.Leave += new System.EventHandler(this.DeleteFontFormRegDeviceListView_Leave);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ModeTabControl);
            this.KeyPreview = true;
            this.Menu = this.MainMenu;
            this.Name = "MainForm";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainFormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainFormKeyDown);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ModeTabControl.ResumeLayout(false);
            this.AddDeleteTabPage.ResumeLayout(false);
            this.AddDeleteModeGroupBox.ResumeLayout(false);
            this.AddDeleteModeGroupBox.PerformLayout();
            this.AddCollectTabPage.ResumeLayout(false);
            this.AddCollectModeGroupBox.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.DeleteCollectTabPage.ResumeLayout(false);
            this.DeleteCollectModeGroupBox.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Entry point; Windows Forms and its common dialogs need a single-threaded apartment. The
		/// order of steps matters: the culture is fixed before resources are initialised, resources
		/// before the first message box, the SDK before stored data is read, and the form is run
		/// last. An exception at any step is traced, and the process ends without showing a form.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			try
			{
				bool bNormalLaunch = true;
				bool bConnectError = false;

				Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.Main] Starting program ...");
				// start_time only feeds the elapsed-time trace lines, so the first of them logs
				// about 0.
				int start_time = System.Environment.TickCount;
				Trace.WriteLineIf( TrcSwitch.TraceInfo, "\n[MainForm.Main] Time : "
					+ (System.Environment.TickCount - start_time) );

				// Holds the device named on the command line. On a normal launch it stays empty,
				// so the IpAddress/DnsName test further down skips the whole connect block.
				FdDevInfo	fdDevInfo = new FdDevInfo();

				// display language
				string		cultureUI = FdRegIO.GetDisplayLang();
				Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.Main] Registry CultureUI = " + cultureUI );

				// Get Debug Flags
				DbgFlags = FdRegIO.GetDbgFlags();
				Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.Main] DbgFlags = " + DbgFlags );

				// Checking the user
				WindowsIdentity winid = WindowsIdentity.GetCurrent();
				WindowsPrincipal winps = new WindowsPrincipal(winid);
				Trace.WriteLineIf( TrcSwitch.TraceInfo,
						"[MainForm.Main] WindowsBuiltInRole User = " + Convert.ToString(WindowsBuiltInRole.User) );

				bInRoleUser = winps.IsInRole(WindowsBuiltInRole.Administrator);

				// Arguments are used only when FDDBG_IGNORE_ARG is clear in DbgFlags and at least
				// one argument is present. Otherwise bNormalLaunch stays true and the mode dialog
				// is shown.
				if( ((DbgFlags & FDDBG_IGNORE_ARG) == 0) && (args.Length > 0) )
				{
					bNormalLaunch = false;

					Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.Main] Paser Command Argment ..." );
					int	DataAccessNumber = 0;
					
					FdArgParser		 argParser = new FdArgParser();

					// If Parse fails, fdDevInfo stays empty and cultureUI keeps the registry
					// value. bNormalLaunch is already false, though, so the mode dialog is skipped
					// and the form opens in whatever mode startupMode holds.
					if( argParser.Parse( args ) )
					{
						// An address that passes IsIpAddress is stored as IpAddress and any other
						// value as DnsName, so only one of the two fields is set here.
						if( FdArgParser.IsIpAddress( argParser.IpAddressOrDNS ) )
						{
							fdDevInfo.IpAddress = argParser.IpAddressOrDNS;
						}
						else
						{
							fdDevInfo.DnsName = argParser.IpAddressOrDNS;
						}
						fdDevInfo.RegDevName = argParser.RegDevName;
						fdDevInfo.MacAddress = argParser.MacAddress;
						cultureUI = argParser.CultureUI;
						// Convert.ToInt32 with base 10 returns 0 for null and throws
						// FormatException for text that is not digits, which ends Main through the
						// outer catch. A value of 0 means no admin password is derived.
						DataAccessNumber = Convert.ToInt32(argParser.DataAccessNumber, 10);
						if( DataAccessNumber != 0)
						{
							FdEncriptPassword	encrypt = new FdEncriptPassword();
							fdDevInfo.AdminPassword = encrypt.GetAdminPassword(DataAccessNumber);
						}
					}
					Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.Main] Args-IpAddress : " + fdDevInfo.IpAddress );
					Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.Main] Args-DnsName : " + fdDevInfo.DnsName );
					Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.Main] Args-RegDevName : " + fdDevInfo.RegDevName );
					Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.Main] Args-MacAddress : " + fdDevInfo.MacAddress );
					Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.Main] Args-DataAccessNumber : " + DataAccessNumber );
					Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.Main] Args-CultureUI : " + cultureUI );
					// The admin password is never written to the trace; only a mask shows whether
					// one was set.
					Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.Main] Args-AdminPassword : "
						+ ( fdDevInfo.AdminPassword == null ? "" : "********" ) );
				}

				// Check cultureUI parameter
				CheckCultureUI( ref cultureUI );
				Trace.WriteLineIf( TrcSwitch.TraceInfo,
					"[MainForm.Main] CultureUI = " + cultureUI );
				// CheckCultureUI has reduced cultureUI to an accepted name or the registry display
				// language. The UI culture set here also decides the ANSI code page that
				// FdWriteString uses for saved lists.
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureUI);

				// Resources are initialised after the culture is set and before the first message
				// box, which needs their strings.
				FdResource.Initialize();
				FdTxtResource.Initialize(cultureUI);

				// check whether the program is already running
				if( Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1 )
				{
					// More than one process with this executable's name means another copy is
					// running, since this process counts itself. This copy shows the error and
					// returns before any window opens.
					MessageBox.Show( FdResource.GetString("TeldaDor_String_OAPIErrorMsg17"),
						FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);

					Application.Exit();
					return;
				}
				Trace.WriteLineIf( TrcSwitch.TraceInfo, "\n[MainForm.Main] Time : "
					+ (System.Environment.TickCount - start_time) );

				// Only a normal launch asks for the mode, and closing the dialog without OK ends
				// the program. The radio buttons are tested in order, so DeleteCollectively is
				// chosen whenever neither of the first two is checked.
				if( bNormalLaunch )
				{
					ChangeModeForm modeChangeDlg = new ChangeModeForm();
					if(modeChangeDlg.ShowDialog() != DialogResult.OK)
					{
						Application.Exit();
						return;
					}
					if(modeChangeDlg.AddDeleteRadioButton.Checked)
						startupMode = StartupMode.AddDelete;
					else if(modeChangeDlg.AddCollectivelyRadioButton.Checked)
						startupMode = StartupMode.AddCollectively;
					else
						startupMode = StartupMode.DeleteCollectively;
				}

				// Device SDK Initialize
				OpenAPISDKIFForm	sdkForm = new OpenAPISDKIFForm(fdInfo, 7u);
				// Show followed by Update paints the progress form immediately, because Initialize
				// blocks the UI thread and no messages are pumped until it returns. The form is
				// closed right after.
				sdkForm.Show();
				sdkForm.Update();
				fdInfo.cls_lSDKv2.Initialize();
				sdkForm.Close();
				Trace.WriteLineIf( TrcSwitch.TraceInfo, "\n[MainForm.Main] Time : "
					+ (System.Environment.TickCount - start_time) );

				// Read stored data
                if (!PluginGui.BaseForm.bVer2or1)
                {
                    // bVer2or1 selects the source of stored data. When false, data comes from the
                    // bin file; when true (FdBinData found BinData values in the registry key, where
                    // every save writes), it comes from the registry key, and the default info is
                    // loaded too.
                    fdInfo.BinData.GetFdDataToBinFile();
                    fdInfo.BinDataToDevInfoList();
                    fdInfo.BinDataToDevSrchInfo();
                }
                else
                {
                    fdInfo.BinData.GetBinRegistryKeyToFdData();
                    fdInfo.BinDataToDevInfoList2();
                    fdInfo.BinDataToDevSrchInfo();
                    fdInfo.BinDataToDefaultInfo();
                }
				// Runs only for an argument launch that named an IP address or DNS name.
				if( (fdDevInfo.IpAddress != null) || (fdDevInfo.DnsName != null) )
				{
					// Just Add to RegDeviceList
					bool	bDirty = false;
					// Looks for a registered device with the same IP address or DNS name. A null
					// field never matches, so a DNS-only argument is compared only by DnsName.
					for( int i = 0; i < fdInfo.DevInfoList.Count; i++ )
					{
						FdDevInfo	devInfo= (FdDevInfo)fdInfo.DevInfoList[i];

						if( (devInfo.IpAddress == fdDevInfo.IpAddress && fdDevInfo.IpAddress != null )
						 || (devInfo.DnsName   == fdDevInfo.DnsName   && fdDevInfo.DnsName != null  ) )
						{
							bDirty = true;
							break;
						}
					}
					if( bDirty == false )
					{
						// The registration dialog receives copies of the existing devices, so
						// cancelling it leaves fdInfo.DevInfoList unchanged.
						ArrayList	sdevInfos = new ArrayList();
						foreach(FdDevInfo devInfo in fdInfo.DevInfoList)
						{
							sdevInfos.Add( devInfo.CopyTo() );
						}
						{
                            RegDeviceSettingForm2 regDlg = new RegDeviceSettingForm2(fdDevInfo, fdInfo, sdevInfos, false);

                            if(regDlg.ShowDialog() == DialogResult.OK)
							{
                                Trace.WriteLineIf(TrcSwitch.TraceInfo, "[RegDeviceForm.AddRegListButtonClick] Add to list. (RegDevName : " + regDlg.fdDevInfo.RegDevName + ", IpAddress : " + regDlg.fdDevInfo.IpAddress + ", DnsName : " + regDlg.fdDevInfo.DnsName + ")");

								// Bit 1 is set when the dialog is accepted. DevConnect and
								// DevLogin later read this bit to preset the Save option of their
								// password dialogs, and the collective device lists show devices
								// that have bit 1 or bit 8 set.
								fdDevInfo.Attribute = fdDevInfo.Attribute | 1u;
							}
						}
					}

					// Bit 2 is set on the argument device, and the device is appended to
					// DevInfoList whether or not a match was found above.
					fdDevInfo.Attribute = fdDevInfo.Attribute | 2u;
					fdInfo.DevInfoList.Add( fdDevInfo );

					{
							OpenAPISDKIFForm retryDlg = new OpenAPISDKIFForm(fdInfo, 8u);
							retryDlg.Show();
							retryDlg.Update();

							// Connect To OpenAPI
							bool	bAllflg = false;
							// If the connection fails, the error is shown and bConnectError makes
							// the program start the form without a current device, as handled
							// further down.
							if( !DevConnect( fdInfo.cls_lSDKv2, fdDevInfo, false, ref bAllflg ) )
							{
								retryDlg.Close();
								MessageBox.Show( FdResource.GetString("TeldaDor_String_OAPIErrorMsg15")
									+ "\r\n" + FdTxtResource.GetString("TeldaDor_String_FSErrorConfirmDeviceSupport"),
									FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Error );
								bConnectError = true;
							}
							else
							{
								// The search bit is set after a successful connection. DevConnect
								// tests the same bit to decide whether an empty password goes
								// straight to the password dialog.
								fdDevInfo.Attribute |= FDDBG_SDK_SDK_SEARCH_DUMMY;

								// Login to device
								if( !DevLogin( fdInfo.cls_lSDKv2, fdDevInfo, false, ref bAllflg ) )
								{
									// A failed login still leaves the connection open, so it is
									// closed before the error is shown.
									FdSDKIF.SDKDisConnect( fdInfo.cls_lSDKv2 );
									retryDlg.Close();
									MessageBox.Show( FdResource.GetString("TeldaDor_String_OAPIErrorMsg15")
										+ "\r\n" + FdTxtResource.GetString("TeldaDor_String_FSErrorConfirmDeviceSupport"),
										FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
										MessageBoxButtons.OK,
										MessageBoxIcon.Error );
									bConnectError = true;
								}
								else
								{
									// The connect bit is set after a successful login. DevLogin
									// tests this bit the same way DevConnect tests the search bit.
									fdDevInfo.Attribute |= FDDBG_SDK_SDK_CONNECT_DUMMY;

									retryDlg.Close();

									DialogResult	result = DialogResult.None;
									// If an SDK worker thread from OpenAPISDKIFForm is still
									// alive, this step is treated as cancelled instead of starting
									// a second operation.
									if(OpenAPISDKIFForm.IsThreadAlive())
									{
										result = DialogResult.Cancel;
									}
									else
									{
										OpenAPISDKIFForm	sdkForm2 = new OpenAPISDKIFForm(fdInfo, 4u);
										result = sdkForm2.ShowDialog();
										sdkForm2.Dispose();
									}

									// Cancel ends the session on the SDK object that matches the
									// product mode, logging out before disconnecting.
									if( result == DialogResult.Cancel)
									{
										// Logout and Disconnect
										if( fdDevInfo.IsProductModeMirage3rd() )
										{
											FdSDKIF.M3DevLogout( fdInfo.m3_ISDKv2 );
											FdSDKIF.M3SDKDisConnect( fdInfo.m3_ISDKv2 );
										}
										else
										{
											FdSDKIF.DevLogout( fdInfo.cls_lSDKv2 );
											FdSDKIF.SDKDisConnect( fdInfo.cls_lSDKv2 );
										}
										MessageBox.Show( FdResource.GetString("TeldaDor_String_OAPIErrorMsg1")
											+ "\r\n" + FdTxtResource.GetString("TeldaDor_String_FSErrorConfirmDeviceSupport"),
											FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
											MessageBoxButtons.OK,
											MessageBoxIcon.Error );
										bConnectError = true;
									}
									else
									{
										// On success only a logout is done, and the connection
										// stays open for the form. MainFormClosing disconnects it
										// when the program exits.
										if( fdDevInfo.IsProductModeMirage3rd() )
										{
											//Logout to device
											FdSDKIF.M3DevLogout( fdInfo.m3_ISDKv2 );
										}
										else
										{
											//Logout to device
											FdSDKIF.DevLogout( fdInfo.cls_lSDKv2 );
										}

										//Delete registration device
										fdInfo.ClearRegDevInfoDEL();

										//Convert DevInfoList to binData[]
										fdInfo.DevInfoListToBinData();

										//Write Registry
										fdInfo.BinData.SetFdDataToBinRegistryKey();
										// Bit 128 lets ConfirmDevice return success for this
										// device later without connecting again.
										fdDevInfo.Attribute |= 128u;
									}
								}
							}
					}
				}
				else
				{
					Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.Main] Start normal mode ..." );
				}

				// After any connection failure Attribute is reset to 0 and the form starts with
				// this state. This path returns before the DevSrchInfoList default below is added.
				if( bConnectError )
				{
					fdDevInfo.Attribute = 0;
					Application.Run(new MainForm(bNormalLaunch));
					return;
				}

				// Makes sure at least one search entry exists before the form runs by adding a new
				// FdDevSrchInfo when the stored data held none.
				if( fdInfo.DevSrchInfoList == null )
					fdInfo.DevSrchInfoList = new ArrayList();
				if( fdInfo.DevSrchInfoList.Count == 0 )
					fdInfo.DevSrchInfoList.Add( new FdDevSrchInfo() );

				// run MainForm
				Application.Run(new MainForm(bNormalLaunch));

				return;
			}
			catch( Exception except )
			{
				// Any failure during start-up is only traced, and Main returns without showing a
				// form.
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Connects to the device and loops on the password dialog until a connection succeeds, the
		/// user cancels, or an error other than ERROR_PASSWORD comes back. Returns true only on
		/// ERROR_SUCCESS. bAllflg is set only when, outside AddDelete mode, the user cancels the
		/// dialog and then does not answer Yes to the follow-up question; ConfirmDevice turns that
		/// into -1, which stops a collective run.
		/// </summary>
		public static bool DevConnect( OpenApiSDKv3 cls_lSDKv2, 
										FdDevInfo fdDevInfo, bool bTestflg, ref bool bAllflg )
		{
			bool	bResult = false;
			eFdSDKIFError		lResult = eFdSDKIFError.ERROR_OTHER;

			try {
			// Check the product mode
			if( fdDevInfo.IsProductModeUnkown() )
			{
				// An unknown product mode is resolved first, because the Mirage3rd test below
				// chooses which SDK object and which call are used.
				fdDevInfo.ModelId = FdSDKIF.GetModel( fdInfo.cls_lSDKv2, fdDevInfo, null );
			}

			// username
			string	userName = fdDevInfo.OpenApiLoginName;
			// password
			string	password = fdDevInfo.OpenApiPassword;

			// Default credentials fill only empty fields, and only when defaults are on and the
			// device does not keep its own password. A stored user name is kept even when the
			// password comes from the defaults.
			if (fdInfo.DefaultInfo.DefaultOnOff == true &&
						fdDevInfo.SaveOpenApiPwd == false)
			{
				if( userName == null || userName == "" )
				{
					userName = fdInfo.DefaultInfo.OpenApiLoginName;
				}
				if( password == null || password == "" )
				{
					password = fdInfo.DefaultInfo.OpenApiPassword;
				}
			}

			// first time
			bool	bFirstTime = true;
			// loop
			while( lResult != eFdSDKIFError.ERROR_SUCCESS )
			{
				// Example: on the first pass with an empty password, no saved password, the search
				// bit clear, defaults off and no test, lResult becomes ERROR_PASSWORD without any
				// connection attempt, and the dialog opens. After OK, bFirstTime is false, so
				// every later pass tries to connect, even with an empty password.
				bool	bSkipConnect = false;
				if( password == null || password == "" )
				{
					if( fdDevInfo.SaveOpenApiPwd == false &&
						(fdDevInfo.Attribute & FDDBG_SDK_SDK_SEARCH_DUMMY) == 0 )
					{
						if( bFirstTime == true )
						{
							if( fdInfo.DefaultInfo.DefaultOnOff == false ||
								(fdInfo.DefaultInfo.DefaultOnOff == true &&
								 fdInfo.DefaultInfo.SaveOpenApiPwd == false) )
							{
								if( bTestflg == false )
								{
									lResult = eFdSDKIFError.ERROR_PASSWORD;
									bSkipConnect = true;
								}
							}
						}
					}
				}

				if( !bSkipConnect )
				{
					OpenAPISDKIFForm retryDlg;
					// The test variant builds the progress form from the device itself instead of
					// the shared fdInfo.
					if( bTestflg == false )
					{
						retryDlg = new OpenAPISDKIFForm(fdInfo, 8u);
					}
					else
					{
						retryDlg = new OpenAPISDKIFForm(fdDevInfo, 8u);
					}

					retryDlg.Show();
					retryDlg.Update();

					if( fdDevInfo.IsProductModeMirage3rd())
					{
						Trace.WriteLineIf(TrcSwitch.TraceInfo, "[MainForm.DevConnect] Connect To Mirage3rd");

						// Mirage3rd devices connect through m3_ISDKv2 with an explicit port. Other
						// devices connect through fdInfo.cls_lSDKv2, which is given the whole
						// fdDevInfo.
						lResult = FdSDKIF.M3SDKConnect( fdInfo.m3_ISDKv2, fdDevInfo.IpAddress, fdDevInfo.OpenApiPortNum, userName, password);
					}
					else
					{
						Trace.WriteLineIf(TrcSwitch.TraceInfo, "[MainForm.DevConnect] Connect To No Mirage3rd");

						lResult = FdSDKIF.SDKConnect( fdInfo.cls_lSDKv2, fdDevInfo, fdDevInfo.IpAddress, userName, password);
					}
					// The progress form is closed before the result is examined, so any password
					// dialog opens without it.
					retryDlg.Close();
				}
			
			Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.DevConnect] SDKConnect : " + lResult );
			if( lResult == eFdSDKIFError.ERROR_SUCCESS )
			{
				// Success
				Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.DevConnect] Success to connect to device." );
				bResult = true;
				break;				// break; while()
			}
			else if( lResult == eFdSDKIFError.ERROR_PASSWORD )
			{
				Trace.WriteLineIf( TrcSwitch.TraceWarning, "[MainForm.DevConnect] Password to connect to device is invalid." );

				// Open Password Dialog
				bool						bSave;
				OpenAPIPasswordForm		 openApiPasswordDlg;

				// Bit 1 presets the dialog's Save option. bSave is passed twice: once as the
				// initial value and once as the last argument.
				if( (fdDevInfo.Attribute & 1u) == 0 )
				{
					bSave = false;
				}
				else
				{
					bSave = true;
				}
				Trace.WriteLineIf( TrcSwitch.TraceWarning, "[MainForm.DevConnect] bSave : " + bSave );
				// The device name, model, address and system name shown in the dialog come from
				// fdInfo.GetCurConDevInfo(), not from fdDevInfo. When there is no current device,
				// that access throws and the catch returns false.
				openApiPasswordDlg = new OpenAPIPasswordForm( userName, 
																password,
																fdDevInfo.OpenApiPortNum,
																bSave,
																fdInfo.GetCurConDevInfo().RegDevName,
																fdInfo.GetCurConDevInfo().ModelName,
																fdInfo.GetCurConDevInfo().IpAddress,
																fdInfo.GetCurConDevInfo().SysName,
																bSave );
				if(openApiPasswordDlg.ShowDialog() == DialogResult.OK)
				{
					// The chained assignments update both the loop's local values and the device
					// record. The retry then uses what was typed, and later calls find the same
					// values on the device.
					userName = fdDevInfo.OpenApiLoginName = openApiPasswordDlg.UserName;
					password = fdDevInfo.OpenApiPassword = openApiPasswordDlg.Password;
					fdDevInfo.OpenApiPortNum = openApiPasswordDlg.PortNumber;
					fdDevInfo.SaveOpenApiPwd = openApiPasswordDlg.SavePassword;
					
					bFirstTime = false;
				}
				else
				{
					Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.DevConnect] Cancel to connect." );

					// In the collective modes the user is asked whether to continue. Any answer
					// other than Yes sets bAllflg, which ConfirmDevice turns into -1 so the run
					// stops.
					if(startupMode != StartupMode.AddDelete)
					{
						if( MessageBox.Show(FdResource.GetString("TeldaDor_String_LoginErrorMsg1"),
							FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Error ) != DialogResult.Yes)
						{
							bAllflg = true;
						}
					}
					bResult = false;
					break;				// break; while()
				}
			}
			else
			{
				// Any error other than ERROR_PASSWORD ends the loop at once, without a dialog.
				Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.DevConnect] Fail to connect." );

				// Fail
				bResult = false;
				break;				// break; while()
			}
			}

			Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.DevConnect] bResult : " + bResult );
			}
			catch (Exception ex)
			{
				// An exception from a dialog or an SDK wrapper gives false.
				Trace.WriteLineIf(TrcSwitch.TraceError, ex.ToString());
				bResult = false;
			}
			return bResult;

		}

		/// <summary>
		/// Logs in to an already connected device as administrator and returns true only on
		/// ERROR_SUCCESS. It uses the same loop as DevConnect: a password dialog on ERROR_PASSWORD,
		/// and an exit on success, cancel or any other error. The admin password comes from
		/// fdDevInfo, or from the default password when defaults are on and the device keeps none.
		/// bAllflg is set only when, outside AddDelete mode, the user cancels and then does not
		/// answer Yes. Callers connect first and disconnect if this fails.
		/// </summary>
		public static bool DevLogin( OpenApiSDKv3 cls_lSDKv2, 
										FdDevInfo fdDevInfo, bool bTestflg, ref bool bAllflg )
		{
			bool	bResult = false;
			eFdSDKIFError		lResult = eFdSDKIFError.ERROR_OTHER;

			try {
			// admin password
			string	adminpassword = fdDevInfo.AdminPassword;

			if (fdInfo.DefaultInfo.DefaultOnOff == true &&
						fdDevInfo.SaveAdminPwd == false)
			{
				if( adminpassword == null || adminpassword == "" )
				{
					adminpassword = fdInfo.DefaultInfo.AdminPassword;
				}
			}

			// first time
			bool	bFirstTime = true;
			// loop
			while( lResult != eFdSDKIFError.ERROR_SUCCESS )
			{
				// On the first pass with an empty admin password, no saved admin password, the
				// connect bit clear, and defaults either off or not saving, ERROR_PASSWORD is
				// faked so the dialog opens before any login attempt. Once the dialog is accepted,
				// bFirstTime is false and every later pass calls the SDK.
				bool	bSkipLogin = false;
				if( adminpassword == null || adminpassword == "" )
				{
					if( fdDevInfo.SaveAdminPwd == false &&
						(fdDevInfo.Attribute & FDDBG_SDK_SDK_CONNECT_DUMMY) == 0 )
					{
						if( bFirstTime == true )
						{
							if( fdInfo.DefaultInfo.DefaultOnOff == false ||
								(fdInfo.DefaultInfo.DefaultOnOff == true &&
								fdInfo.DefaultInfo.SaveAdminPwd == false) )
							{
								if( bTestflg == false )
								{
									lResult = eFdSDKIFError.ERROR_PASSWORD;
									bSkipLogin = true;
								}
							}
						}
					}
				}

				if( !bSkipLogin )
				{
					OpenAPISDKIFForm retryDlg;
					if( bTestflg == false )
					{
						retryDlg = new OpenAPISDKIFForm(fdInfo, 8u);
					}
					else
					{
						retryDlg = new OpenAPISDKIFForm(fdDevInfo, 8u);
					}

					retryDlg.Show();
					retryDlg.Update();

					if( fdDevInfo.IsProductModeMirage3rd() )
					{
						Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.DevLogin] Login To Mirage3rd");

						// Both paths pass true as the last argument, and the SDK object is chosen
						// by product mode, as in DevConnect.
						lResult = FdSDKIF.M3DevLogin( fdInfo.m3_ISDKv2, adminpassword , true);
					}
					else
					{
						Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.DevLogin] Login To No Mirage3rd");

						lResult = FdSDKIF.DevLogin( fdInfo.cls_lSDKv2, adminpassword , true);
					}
					retryDlg.Close();
				}

			Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.DevLogin] DevLogin : " + lResult );
			if( lResult == eFdSDKIFError.ERROR_SUCCESS )
			{
				//Login with admin
				// Success
				Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.DevLogin] Success to login with Admin.");
				bResult = true;
				break;				// break; while()
			}
			else if( lResult == eFdSDKIFError.ERROR_PASSWORD )
			{
				Trace.WriteLineIf( TrcSwitch.TraceWarning, "[MainForm.DevLogin] Password to longin to device is invalid.");

				// Open Password Dialog
				bool						bSave;
				PasswordSettingForm		 passwordSettingDlg;

				if( (fdDevInfo.Attribute & 1u) == 0 )
				{
					bSave = false;
				}
				else
				{
					bSave = true;
				}
				Trace.WriteLineIf( TrcSwitch.TraceWarning, "[MainForm.DevConnect] bSave : " + bSave );
				// The dialog is prefilled with the device's stored admin password, not the local
				// value, so a password taken from DefaultInfo does not appear in it.
				passwordSettingDlg = new PasswordSettingForm(  fdDevInfo.AdminPassword,
										bSave,
										fdInfo.GetCurConDevInfo().RegDevName,
										fdInfo.GetCurConDevInfo().ModelName,
										fdInfo.GetCurConDevInfo().IpAddress,
										fdInfo.GetCurConDevInfo().SysName,
										bSave);
				if(passwordSettingDlg.ShowDialog() == DialogResult.OK)
				{

					// The typed password is written back to the device so that later calls use it.
					adminpassword = fdDevInfo.AdminPassword = passwordSettingDlg.AdminPassword;
					fdDevInfo.SaveAdminPwd = passwordSettingDlg.SavePassword;
					bFirstTime = false;
				}
				else
				{
					Trace.WriteLineIf( TrcSwitch.TraceWarning, "[MainForm.DevLogin] Cancel to login.");

					if(startupMode != StartupMode.AddDelete)
					{
						if( MessageBox.Show(FdResource.GetString("TeldaDor_String_LoginErrorMsg1"),
							FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Error ) != DialogResult.Yes)
						{
							bAllflg = true;
						}
					}

					bResult = false;
					break;				// break; while()
				}

			}
			else
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, "[MainForm.DevLogin] Fail to login with admin.");

				// Fail
				bResult = false;
				break;				// break; while()
			}

			}//while( lResult != eFdSDKIFError.ERROR_SUCCESS )

			Trace.WriteLineIf( TrcSwitch.TraceWarning, "[MainForm.DevLogin] bResult : " + bResult );
			}
			catch (Exception ex)
			{
				Trace.WriteLineIf(TrcSwitch.TraceError, ex.ToString());
				bResult = false;
			}
			return bResult;
		}

		/// <summary>
		/// Shows ChangeDeviceForm on the shared fdInfo and returns true only when it closes with
		/// OK. The caller rebuilds the form only on true, and an exception gives false.
		/// </summary>
		private static bool ChangeDevice()
		{
			try
			{
				bool	bResult = false;

				ChangeDeviceForm changeDevForm = new ChangeDeviceForm(fdInfo);
				bResult = (changeDevForm.ShowDialog() == DialogResult.OK) ? true : false;
				changeDevForm.Dispose();

				Trace.WriteLineIf( TrcSwitch.TraceWarning, "[MainForm.ChangeDevice] bResult : " + bResult );
				return bResult;
			}
			catch(Exception ex)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, ex.ToString() );
				return false;
			}
		}

		/// <summary>
		/// Sets up the AddDelete page from fdInfo's current device. With a device, the title and
		/// name box are filled and the font/form list is enabled and rebuilt. Without one, the
		/// controls are disabled and focus moves to ChangeDeviceButton.
		/// </summary>
		private void InitializeAddDeleteModeTab()
		{
			try
			{
				// Sort state is reset so that the first header click after a rebuild sorts
				// ascending.
				FontListClickColumn = -1;
				DeviceListClickColumn = -1;

				if(fdInfo.GetCurConDevInfo() != null)
				{
					// Set the device name
					SetMainFormTitle();
					Trace.WriteLineIf( TrcSwitch.TraceWarning,
						"[MainForm.InitializeAddDeleteModeTab] RegDevName : " + fdInfo.GetCurConDevInfo().RegDevName );
					DeviceNameTextBox.Text = fdInfo.GetCurConDevInfo().RegDevName;

					// Set the font/form list mode
					if(FontFormListComboBox.Items.Count == 0)
					{
						// The five items are added only once, in SelectFontMode order, so index 0
						// selects PCLFont. Setting SelectedIndex from code does not raise
						// SelectionChangeCommitted, so the list is built here by
						// InitializeFontFormListView instead.
						FontFormListComboBox.Items.Add(FdResource.GetString("TeldaDor_String_MNSelectMode1"));
						FontFormListComboBox.Items.Add(FdResource.GetString("TeldaDor_String_MNSelectMode2"));
						FontFormListComboBox.Items.Add(FdResource.GetString("TeldaDor_String_MNSelectMode3"));
						FontFormListComboBox.Items.Add(FdResource.GetString("TeldaDor_String_MNSelectMode4"));
						FontFormListComboBox.Items.Add(FdResource.GetString("TeldaDor_String_MNSelectMode5"));
					}
					FontFormListComboBox.SelectedIndex = 0;
					FontFormListComboBox.Enabled = true;

					// Enable the font list buttons
					AddFontFormButton.Enabled = true;
					DeleteFontFormButton.Enabled = true;
					RefreshFontFormListButton.Enabled = true;

					FontFormListView.Enabled = true;

					InitializeFontFormListView();
					UpdateEnableFontList();
				}
				else
				{
					SetMainFormTitle();
					DeviceNameTextBox.Text = "";

					// Set the font/form list mode
					if(FontFormListComboBox.Items.Count == 0)
					{
						// Without a device the items are added, selected and then cleared, leaving
						// the box empty and disabled. The Count == 0 test refills it the next time
						// a device is present.
						FontFormListComboBox.Items.Add(FdResource.GetString("TeldaDor_String_MNSelectMode1"));
						FontFormListComboBox.Items.Add(FdResource.GetString("TeldaDor_String_MNSelectMode2"));
						FontFormListComboBox.Items.Add(FdResource.GetString("TeldaDor_String_MNSelectMode3"));
						FontFormListComboBox.Items.Add(FdResource.GetString("TeldaDor_String_MNSelectMode4"));
						FontFormListComboBox.Items.Add(FdResource.GetString("TeldaDor_String_MNSelectMode5"));
					}
					FontFormListComboBox.SelectedIndex = 0;
					FontFormListComboBox.Enabled = false;
					FontFormListComboBox.Items.Clear();

					// Disable the font list buttons
					AddFontFormButton.Enabled = false;
					DeleteFontFormButton.Enabled = false;
					RefreshFontFormListButton.Enabled = false;
					ChangeDeviceButton.Select();

					FontFormListView.Enabled = false;

					// With no current device, InitializeFontFormListView only draws the default
					// headers.
					InitializeFontFormListView();
					UpdateEnableFontList();
				}
			}
			catch(Exception e)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
			}
		}

		/// <summary>
		/// Rebuilds the checkbox device list of the AddCollectively page from fdInfo.DevInfoList.
		/// ListView.Clear removes the columns as well as the items, so both headers are added again
		/// each time, and check marks are lost on every rebuild.
		/// </summary>
		private void InitializeAddCollectivelyModeRegDevListView()
		{
			try
			{
				AddFontFormRegDeviceListView.Clear();

				string[]		regDevHeaderString = new string[2];
				regDevHeaderString[0] = FdResource.GetString("TeldaDor_String_CDRegDevLVHeader1");
				regDevHeaderString[1] = FdResource.GetString("TeldaDor_String_CDRegDevLVHeader3");

				int[]			regDevHeaderInt = new int[2];
				regDevHeaderInt[0] = 240;
				regDevHeaderInt[1] = 120;
			
				for(int i=0; i < 2; i++)
				{
					AddFontFormRegDeviceListView.Columns.Add(new ColumnHeader());
					AddFontFormRegDeviceListView.Columns[i].Text = regDevHeaderString[i];
					AddFontFormRegDeviceListView.Columns[i].Width = regDevHeaderInt[i];
				}

				for(int i= 0; i<fdInfo.DevInfoList.Count; i++)
				{
					FdDevInfo		fdDevInfo = (FdDevInfo)fdInfo.DevInfoList[i];
					// A device is listed when Attribute has bit 1 or bit 8 set and bit 16 clear.
					// For example, 9 (1|8) is listed and 17 (1|16) is not.
					if((fdDevInfo.Attribute & 1u) != 0 || (fdDevInfo.Attribute & 8u) != 0)
					{
						if( (fdDevInfo.Attribute & 16u) == 0 )
						{
							ListViewItem	listViewItem = new ListViewItem();
							listViewItem = AddFontFormRegDeviceListView.Items.Add(fdDevInfo.RegDevName);
							// The address column shows the DNS name when there is one and the IP
							// address otherwise.
							if( fdDevInfo.DnsName != null )
							{
								listViewItem.SubItems.Add(fdDevInfo.DnsName);
							}
							else
							{
								listViewItem.SubItems.Add(fdDevInfo.IpAddress);
							}
							// Tag keeps the index into DevInfoList, and the collective run reads
							// it back to find the device. DevInfoList must therefore keep its
							// order while this list is shown.
							listViewItem.Tag = i;
                        }
					}
				}
				
			}
			catch(Exception e)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
			}
		}

		/// <summary>
		/// Rebuilds the AddCollectively font/form list from the DevFontInfoList2 entries whose
		/// ExecFlags is exactly Adding. Other entries stay in the list but are not shown.
		/// </summary>
		private void InitializeAddCollectivelyModeAddFontFormListView()
		{
			try
			{
				AddFontFormListView.Clear();

				string[]		fontFormHeaderString = new string[5];
				fontFormHeaderString[0] = FdResource.GetString("TeldaDor_String_ADFAddFontVHeader01");
				fontFormHeaderString[1] = FdResource.GetString("TeldaDor_String_ADFAddFontVHeader02");
				fontFormHeaderString[2] = FdResource.GetString("TeldaDor_String_ADFAddFontVHeader03");
				fontFormHeaderString[3] = FdResource.GetString("TeldaDor_String_ADFAddFontVHeader04");
				fontFormHeaderString[4] = FdResource.GetString("TeldaDor_String_ADFAddFontVHeader05");

				int[]			fontFormHeaderInt = new int[5];
				fontFormHeaderInt[0] = 60;
				fontFormHeaderInt[1] = 60;
				fontFormHeaderInt[2] = 120;
				fontFormHeaderInt[3] = 60;
				fontFormHeaderInt[4] = 60;
			
				for(int i=0; i < 5; i++)
				{
					AddFontFormListView.Columns.Add(new ColumnHeader());
					AddFontFormListView.Columns[i].Text = fontFormHeaderString[i];
					AddFontFormListView.Columns[i].Width = fontFormHeaderInt[i];
				}

				for(int i= 0; i < fdInfo.DevFontInfoList2.Count; i++)
				{
					FdDevFontInfo	fdDevFontInfo = (FdDevFontInfo)fdInfo.DevFontInfoList2[i];
					if(fdDevFontInfo.ExecFlags == FdExecFlags.Adding)
					{
					ListViewItem	listViewItem = new ListViewItem();

					// The columns are PDL, file type, file name without its path, ID and
					// destination.
					listViewItem = AddFontFormListView.Items.Add(FdResource.GetPDLTypeToString( fdDevFontInfo.PdlType ) );
					listViewItem.SubItems.Add(FdResource.GetFileTypeToString( fdDevFontInfo.FileType ) );
					listViewItem.SubItems.Add(Path.GetFileName( fdDevFontInfo.Name ));
					if( fdDevFontInfo.PdlType == FdPdlType.PS )
					{
						listViewItem.SubItems.Add(FdResource.GetListViewSpaceChar());
					}
					else
					{
						// PCL IDs are shown without a sign, so -12 and 12 both appear as 12. PS
						// rows show the list's space character in this column instead.
						int	idWork = (fdDevFontInfo.Id < 0 ? -fdDevFontInfo.Id : fdDevFontInfo.Id );
						listViewItem.SubItems.Add(Convert.ToString(idWork));
					}
					listViewItem.SubItems.Add(FdResource.GetSourceToString( fdDevFontInfo.Source ));
					// Tag is the index into DevFontInfoList2, which the Edit and Delete buttons
					// read.
					listViewItem.Tag = i;
					for(int j = 0; j < listViewItem.SubItems.Count; j++)
					{
						// Any empty cell is shown as '-'.
						if(listViewItem.SubItems[j].Text == "")
							listViewItem.SubItems[j].Text = "-";
                    }
				}
            }				
			}
			catch(Exception e)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
			}
		}

		/// <summary>
		/// The Delete button is enabled only when the AddDelete list shows at least one row.
		/// </summary>
		private void UpdateEnableFontList()
		{
			try
			{
				if(0 < FontFormListView.Items.Count)
				{
					DeleteFontFormButton.Enabled = true;
				}
				else
				{
					DeleteFontFormButton.Enabled = false;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
			}
		}

		/// <summary>
		/// Sets the AddCollectively page's buttons from the current list contents. eCheckChange
		/// comes from ItemCheck, which fires before the check changes. Off forces the run button
		/// off, On turns it on when the font list has rows, and Normal uses the actual Checked
		/// values.
		/// </summary>
		private void UpdateEnableControlAddCollectivelyModeTab(CheckChange eCheckChange)
		{
			try
			{
				ListView.SelectedListViewItemCollection	items = AddFontFormListView.SelectedItems;
				// Edit and Delete act on exactly one selected row, and MultiSelect is off for this
				// list.
				if(items.Count == 1)
				{
					EditAddFontFormListButton.Enabled = true;
					DeleteAddFontFormListButton.Enabled = true;
				}
				else
				{
					EditAddFontFormListButton.Enabled = false;
					DeleteAddFontFormListButton.Enabled = false;
				}

				ListView.ListViewItemCollection items2 = AddFontFormListView.Items;
				if(items2.Count == 0)
				{
					AddFontFormButton.Enabled = false;
				}
				else
				{
					AddFontFormButton.Enabled = true;
				}

				if(0 < AddFontFormRegDeviceListView.Items.Count)
				{
					SelectAllAddDeviceListButton.Enabled = true;
					ClearAllAddDeviceListButton.Enabled = true;
				}
				else
				{
					SelectAllAddDeviceListButton.Enabled = false;
					ClearAllAddDeviceListButton.Enabled = false;
				}

				// The run button needs at least one checked device and at least one row in the
				// font/form list.
				bool	bCheckedDevice = false;
				foreach(ListViewItem item in AddFontFormRegDeviceListView.Items)
				{
					if(item.Checked)
					{
						// Also require at least one item on the font list
						if(0 < AddFontFormListView.Items.Count )
						{
							bCheckedDevice = true;
							break;
						}
					}
				}

				if(eCheckChange == CheckChange.Off)
				{
					AddFontFormCollectButtobutton.Enabled = false;
				}
				else if(bCheckedDevice || (eCheckChange == CheckChange.On && 0 < AddFontFormListView.Items.Count))
				{
					// Example: no device is checked, the font list has two rows, and the user
					// checks a device. ItemCheck passes On and the button turns on, although
					// CheckedItems is still empty at that moment.
					AddFontFormCollectButtobutton.Enabled = true;
				}
				else
				{
					AddFontFormCollectButtobutton.Enabled = false;
				}

			}
			catch(Exception e)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
			}
		}

		/// <summary>
		/// Resets both sort states and sets the title, which shows only the tool name outside
		/// AddDelete mode. Both lists are rebuilt before the button states are computed, because
		/// those states depend on the rebuilt contents.
		/// </summary>
		private void InitializeAddCollectivelyModeTab()
		{
			try
			{
				AddCollectivelyDeviceListClickColumn = -1;
				AddCollectivelyFontListClickColumn = -1;

				// Set the title
				SetMainFormTitle();

				InitializeAddCollectivelyModeRegDevListView();
				InitializeAddCollectivelyModeAddFontFormListView();

				// Set the controls enabled or disabled
				UpdateEnableControlAddCollectivelyModeTab(CheckChange.Normal);
			}
			catch(Exception e)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
			}
		}

		/// <summary>
		/// Applies the same device filter and Tag rule as the AddCollectively device list to the
		/// DeleteCollectively page, then updates that page's buttons.
		/// </summary>
		private void InitializeDelCollectivelyModeRegDevListView()
		{
			try
			{
				DeleteFontFormRegDeviceListView.Clear();

				string[]		regDevHeaderString = new string[2];
				regDevHeaderString[0] = FdResource.GetString("TeldaDor_String_CDRegDevLVHeader1");
				regDevHeaderString[1] = FdResource.GetString("TeldaDor_String_CDRegDevLVHeader3");

				int[]			regDevHeaderInt = new int[2];
				regDevHeaderInt[0] = 240;
				regDevHeaderInt[1] = 120;
			
				for(int i=0; i < 2; i++)
				{
					DeleteFontFormRegDeviceListView.Columns.Add(new ColumnHeader());
					DeleteFontFormRegDeviceListView.Columns[i].Text = regDevHeaderString[i];
					DeleteFontFormRegDeviceListView.Columns[i].Width = regDevHeaderInt[i];
				}

				for(int i= 0; i<fdInfo.DevInfoList.Count; i++)
				{
					FdDevInfo		fdDevInfo = (FdDevInfo)fdInfo.DevInfoList[i];
					if((fdDevInfo.Attribute & 1u) != 0 || (fdDevInfo.Attribute & 8u) != 0)
					{
						if( (fdDevInfo.Attribute & 16u) == 0 )
						{
							ListViewItem	listViewItem = new ListViewItem();
							listViewItem = DeleteFontFormRegDeviceListView.Items.Add(fdDevInfo.RegDevName);
							if( fdDevInfo.DnsName != null )
							{
								listViewItem.SubItems.Add(fdDevInfo.DnsName);
							}
							else
							{
								listViewItem.SubItems.Add(fdDevInfo.IpAddress);
							}
							listViewItem.Tag = i;
                        }
					}
				}

				// Set the controls enabled or disabled
				UpdateEnableControlDelCollectivelyModeTab(CheckChange.Normal,false,false);
			}
			catch(Exception e)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
			}
		}

		/// <summary>
		/// Rebuilds the DeleteCollectively font/form list from fdInfo.DevFontInfoList3, skipping
		/// only PS entries on RAM. Every other entry, whether fetched from a device or imported, is
		/// shown with a checkbox.
		/// </summary>
		private void InitializeDelCollectivelyModeDelFontFormListView()
		{
			try
			{
				DeleteFontFormListView.Clear();

				string[]	fontFormHeaderString = new string[5];
				fontFormHeaderString[0] = FdResource.GetString("TeldaDor_String_MNFontLVHeader01");
				fontFormHeaderString[1] = FdResource.GetString("TeldaDor_String_MNFontLVHeader02");
				fontFormHeaderString[2] = FdResource.GetString("TeldaDor_String_MNFontLVHeader03");
				fontFormHeaderString[3] = FdResource.GetString("TeldaDor_String_MNFontLVHeader05");
				fontFormHeaderString[4] = FdResource.GetString("TeldaDor_String_MNFontLVHeader06");

				// Widths in pixels for PDL, file type, source, name and ID, which is this page's
				// column order and differs from the add list.
				int[]		fontFormHeaderInt = new int[]{60, 60, 60, 155 ,60};
			
				for(int i = 0; i < fontFormHeaderString.Length; i++)
				{
					DeleteFontFormListView.Columns.Add(new ColumnHeader());
					DeleteFontFormListView.Columns[i].Text = fontFormHeaderString[i];
					DeleteFontFormListView.Columns[i].Width = fontFormHeaderInt[i];
				}

				for(int i= 0; i < fdInfo.DevFontInfoList3.Count; i++)
				{
					FdDevFontInfo	fdDevFontInfo = (FdDevFontInfo)fdInfo.DevFontInfoList3[i];
					if(fdDevFontInfo.PdlType != FdPdlType.PS || fdDevFontInfo.Source != FdSource.Ram)
					{
					ListViewItem	listViewItem = new ListViewItem();

					listViewItem = DeleteFontFormListView.Items.Add(FdResource.GetPDLTypeToString( fdDevFontInfo.PdlType ) );
					listViewItem.SubItems.Add(FdResource.GetFileTypeToString( fdDevFontInfo.FileType ) );
					listViewItem.SubItems.Add(FdResource.GetSourceToString( fdDevFontInfo.Source ));
					listViewItem.SubItems.Add(Path.GetFileName( fdDevFontInfo.Name ));
					if( fdDevFontInfo.PdlType == FdPdlType.PS )
					{
						listViewItem.SubItems.Add(FdResource.GetListViewSpaceChar());
					}
					else
					{
						int	idWork = (fdDevFontInfo.Id < 0 ? -fdDevFontInfo.Id : fdDevFontInfo.Id );
						listViewItem.SubItems.Add(Convert.ToString(idWork));
					}
					// Tag is the index into DevFontInfoList3, and
					// DeleteFontFormCollectButtobuttonClick uses it to find the entry behind each
					// checked row.
					listViewItem.Tag = i;
					for(int j = 0; j < listViewItem.SubItems.Count; j++)
					{
						if(listViewItem.SubItems[j].Text == "")
							listViewItem.SubItems[j].Text = "-";
                    }
					}
				}
			}
			catch(Exception e)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
			}
		}

		/// <summary>
		/// Sets the DeleteCollectively buttons. bCheckFont tells whether the event came from the
		/// font list. With On, any font row counts as checked when it did, and any device counts as
		/// checked when it did not, because the item being checked is not yet Checked. The run
		/// button needs one checked font and one checked device.
		/// </summary>
		private void UpdateEnableControlDelCollectivelyModeTab(CheckChange eCheckChange,bool bCheckFont,bool bDevListFlg)
		{
			try
			{
				if(0 < DeleteFontFormRegDeviceListView.Items.Count)
				{
					SelectAllDelDeviceListButton.Enabled = true;
					ClearAllDelDeviceListButton.Enabled = true;
					// Retrieving a device's list is possible whenever the device list has rows,
					// checked or not.
					RetrieveDeviceButton.Enabled = true;
				}
				else
				{
					SelectAllDelDeviceListButton.Enabled = false;
					ClearAllDelDeviceListButton.Enabled = false;
					RetrieveDeviceButton.Enabled = false;
				}

				if(0 < DeleteFontFormListView.Items.Count)
				{
					SelectAllDelFontListButton.Enabled = true;
					ClearAllDelFontListButton.Enabled = true;
				}
				else
				{
					SelectAllDelFontListButton.Enabled = false;
					ClearAllDelFontListButton.Enabled = false;
 				}

				bool	bCheckDevice = false;
				// Only the first qualifying font row is examined. The inner loop looks for one
				// qualifying device, and the outer break ends the search either way.
				foreach(ListViewItem fontFormItem in DeleteFontFormListView.Items)
				{
					if(fontFormItem.Checked == true || (bCheckFont && eCheckChange == CheckChange.On))
					{
						foreach(ListViewItem deviceItem in DeleteFontFormRegDeviceListView.Items)
						{
							if(deviceItem.Checked == true || (!bCheckFont && eCheckChange == CheckChange.On))
							{
								bCheckDevice = true;
								break;
							}
						}
						break;
					}
				}

				// Example: one font and one device are checked, and the user unchecks that device.
				// CheckedItems.Count is 1 with NewValue Unchecked, so Off turns the run button
				// off, even though the loop above still saw the device as checked.
				if(eCheckChange == CheckChange.Off)
				{
					DeleteFontFormCollectButtobutton.Enabled = false;
				}
				else if(bCheckDevice)
				{
					DeleteFontFormCollectButtobutton.Enabled = true;
				}
				else
				{
					DeleteFontFormCollectButtobutton.Enabled = false;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
			}
		}

		/// <summary>
		/// Resets both sort states and the title, then rebuilds the device list, which also updates
		/// the buttons, and then the font list.
		/// </summary>
		private void InitializeDeleteCollectivelyModeTab()
		{
			try
			{
				DeleteCollectivelyDeviceListClickColumn = -1;
				DeleteCollectivelyFontListClickColumn = -1;
				// Set the title
				SetMainFormTitle();

				InitializeDelCollectivelyModeRegDevListView();
				InitializeDelCollectivelyModeDelFontFormListView();
			}
			catch(Exception e)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
			}
		}

		/// <summary>
		/// Shows only the page of the current startupMode by clearing the tab pages and re-adding
		/// that one, then initialises it. It runs at construction, after a Mode menu choice and
		/// after a device change.
		/// </summary>
		private void InitializeMainFrom()
		{
			try
			{
				// Remove the tab page
				ModeTabControl.TabPages.Clear();

				// Add the tab page
				if(startupMode == StartupMode.AddDelete)
				{
					ModeTabControl.TabPages.Add(AddDeleteTabPage);
					InitializeAddDeleteModeTab();
				}
				else if(startupMode == StartupMode.AddCollectively)
				{
					ModeTabControl.TabPages.Add(AddCollectTabPage);
					InitializeAddCollectivelyModeTab();
				}
				else
				{
					ModeTabControl.TabPages.Add(DeleteCollectTabPage);
					InitializeDeleteCollectivelyModeTab();
				}

				// File > Save works only in AddDelete mode with a current device, because
				// SaveAsList reads that device's product mode and fdInfo.DevFontInfoList.
				if(startupMode == StartupMode.AddDelete && fdInfo.GetCurConDevInfo() != null)
				{
					MenuItemSave.Enabled = true;
				}
				else
				{
					MenuItemSave.Enabled = false;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
			}
		}

		/// <summary>
		/// Initialize FontForm List View listViewItem collumn
		/// </summary>
		private void InitializeFontFormListView()
		{
			try
			{
				// Clear removes the columns too, so the headers are rebuilt each time. Their count
				// decides how many sub-items every row must carry.
				FontFormListView.Clear();

				// Open the device
				if(fdInfo.GetCurConDevInfo() == null )
				{
					string[]	fontFormHeaderString = FdResource.GetHeaderStringArrayOfFontListView( false );
					int[]		fontFormHeaderInt = FdResource.GetHeaderIntArrayOfFontListView( false );

					for(int i = 0; i < fontFormHeaderInt.Length; i++)
					{
						FontFormListView.Columns.Add(new ColumnHeader());
						FontFormListView.Columns[i].Text = fontFormHeaderString[i];
						FontFormListView.Columns[i].Width = fontFormHeaderInt[i];
					}
				}
				else
				{
					// The filter is the combo index cast to SelectFontMode.
					SelectFontMode	selectFontMode = (SelectFontMode)FontFormListComboBox.SelectedIndex;

					// Get the module ability
					bool	bPdfEnableAbility = fdInfo.GetCurConDevInfo().IsProductModeMirage3rd();

					// Get the header
					bool	bAllFont = ( bPdfEnableAbility && 
										(selectFontMode == SelectFontMode.PCLFont || selectFontMode == SelectFontMode.All) );
					// The four extra columns for pitch, height, orientation and weight appear only
					// for a Mirage3rd device when PCL fonts or all entries are shown. A Mirage3rd
					// device in PSFont mode, for example, gets the short header set.
					string[]				fontFormHeaderString  = FdResource.GetHeaderStringArrayOfFontListView( bAllFont );
					int[]					fontFormHeaderInt      = FdResource.GetHeaderIntArrayOfFontListView( bAllFont );

					for(int i = 0; i < fontFormHeaderInt.Length; i++)
					{
						FontFormListView.Columns.Add(new ColumnHeader());
						FontFormListView.Columns[i].Text = fontFormHeaderString[i];
						FontFormListView.Columns[i].Width = fontFormHeaderInt[i];
					}

					foreach(FdDevFontInfo fdDevFontInfo in fdInfo.DevFontInfoList)
					{
						if( IsEnableFdDevFontInfo( fdDevFontInfo ) )
						{
							ListViewItem	listViewItem = new ListViewItem();

							listViewItem = FontFormListView.Items.Add(FdResource.GetPDLTypeToString( fdDevFontInfo.PdlType ) );
							if(fdDevFontInfo.ExecFlags == FdExecFlags.Added || fdDevFontInfo.ExecFlags == FdExecFlags.Deleted)
							{
								// Entries that are already Added or Deleted are greyed out but
								// still listed.
								listViewItem.ForeColor = System.Drawing.Color.LightGray ;
							}
							listViewItem.SubItems.Add(FdResource.GetFileTypeToString( fdDevFontInfo.FileType ) );
							listViewItem.SubItems.Add(FdResource.GetSourceToString( fdDevFontInfo.Source ) );
							// This list shows the full name, while the collective lists show only
							// the file name.
							listViewItem.SubItems.Add(fdDevFontInfo.Name );
															
							// Add the PCL font and other items
							if((fdDevFontInfo.PdlType == FdPdlType.PCL5 && fdDevFontInfo.FileType == FdFileType.Font && fdDevFontInfo.Source == FdSource.Internal)
								||	fdDevFontInfo.PdlType == FdPdlType.PS )
							{
								// No ID is shown for internal PCL5 fonts or for any PS entry.
								// Other rows show Id as stored, including its sign.
								listViewItem.SubItems.Add(FdResource.GetListViewSpaceChar());
							}
							else
							{
								listViewItem.SubItems.Add(fdDevFontInfo.Id.ToString());
							}

							if(bAllFont)
							{
								// Rows that are not PCL5 fonts, or that are Added, get four space
								// cells so every row matches the longer header.
								if(fdDevFontInfo.PdlType == FdPdlType.PCL5
									&& fdDevFontInfo.FileType == FdFileType.Font
									&& fdDevFontInfo.ExecFlags != FdExecFlags.Added)
								{
									listViewItem.SubItems.Add(FdResource.GetPitchToString( fdDevFontInfo.Pitch, fdDevFontInfo.Scalable ));
									listViewItem.SubItems.Add(FdResource.GetHeightToString( fdDevFontInfo.Height, fdDevFontInfo.Scalable ));
									listViewItem.SubItems.Add(FdResource.GetOrientationToString( fdDevFontInfo.Orientation ));
									listViewItem.SubItems.Add(FdResource.GetWeightToString( fdDevFontInfo.Weight ));
								}
								else
								{
									listViewItem.SubItems.Add(FdResource.GetListViewSpaceChar());
									listViewItem.SubItems.Add(FdResource.GetListViewSpaceChar());
									listViewItem.SubItems.Add(FdResource.GetListViewSpaceChar());
									listViewItem.SubItems.Add(FdResource.GetListViewSpaceChar());
								}
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
			}
		}

		/// <summary>
		/// Each of the four save handlers turns off the dialog's own overwrite prompt and asks a
		/// separate Yes/No question instead. It then writes through SaveAsList with its own mode,
		/// and a false result shows a generic error.
		/// </summary>
		private void MenuItemSavePCLFontListClick(object sender, EventArgs e)
		{
			try
			{
				SaveFileDialog	dialog    = new SaveFileDialog();
				dialog.Filter            = FdResource.GetString("TeldaDor_String_MNCsvFilter");
				dialog.Title              = FdResource.GetString("TeldaDor_String_TITLESavePCLFontList");
				dialog.OverwritePrompt = false;

				if(dialog.ShowDialog() == DialogResult.OK)
				{
					// Answering No returns at once and leaves the existing file untouched.
					if( ( File.Exists( dialog.FileName ) == true ) &&
						(MessageBox.Show( FdResource.GetString("TeldaDor_String_FileExistsMsg"), FdResource.GetString("TeldaDor_String_FFListExmportTitle200"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation ) == DialogResult.No ))
					{
						return;
					}
					if( SaveAsList( dialog.FileName, SelectSaveMode.PCLFont ) != true )
					{
						MessageBox.Show( FdResource.GetString("TeldaDor_String_OAPIErrorMsg16"),
										FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
										MessageBoxButtons.OK,
										MessageBoxIcon.Error );
					}
				}

				dialog.Dispose();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Same as MenuItemSavePCLFontListClick, with the PCL form title and mode.
		/// </summary>
		private void MenuItemSavePCLFormListClick(object sender, EventArgs e)
		{
			try
			{
				SaveFileDialog	dialog    = new SaveFileDialog();
				dialog.Filter            = FdResource.GetString("TeldaDor_String_MNCsvFilter");
				dialog.Title              = FdResource.GetString("TeldaDor_String_TITLESavePCLFormList");
				dialog.OverwritePrompt = false;

				if(dialog.ShowDialog() == DialogResult.OK)
				{
					if( ( File.Exists( dialog.FileName ) == true ) &&
						(MessageBox.Show( FdResource.GetString("TeldaDor_String_FileExistsMsg"), FdResource.GetString("TeldaDor_String_FFListExmportTitle200"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation ) == DialogResult.No ))
					{
						return;
					}

					if( SaveAsList( dialog.FileName, SelectSaveMode.PCLForm ) != true )
					{
						MessageBox.Show( FdResource.GetString("TeldaDor_String_OAPIErrorMsg16"),
										FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
										MessageBoxButtons.OK,
										MessageBoxIcon.Error );

					}
				}

				dialog.Dispose();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Same as MenuItemSavePCLFontListClick, with the PS font title and mode.
		/// </summary>
		private void MenuItemSavePSFontListClick(object sender, EventArgs e)
		{
			try
			{
				SaveFileDialog	dialog    = new SaveFileDialog();
				dialog.Filter            = FdResource.GetString("TeldaDor_String_MNCsvFilter");
				dialog.Title              = FdResource.GetString("TeldaDor_String_TITLESavePSFontList");
				dialog.OverwritePrompt = false;

				if(dialog.ShowDialog() == DialogResult.OK)
				{
					if( ( File.Exists( dialog.FileName ) == true ) &&
						(MessageBox.Show( FdResource.GetString("TeldaDor_String_FileExistsMsg"), FdResource.GetString("TeldaDor_String_FFListExmportTitle200"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation ) == DialogResult.No ))
					{
						return;
					}

					if( SaveAsList( dialog.FileName, SelectSaveMode.PSFont ) != true )
					{
						MessageBox.Show( FdResource.GetString("TeldaDor_String_OAPIErrorMsg16"),
										FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
										MessageBoxButtons.OK,
										MessageBoxIcon.Error );
					}
				}

				dialog.Dispose();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Same as MenuItemSavePCLFontListClick, with the PS form title and mode.
		/// </summary>
		private void MenuItemSavePSFormListClick(object sender, EventArgs e)
		{
			try
			{
				SaveFileDialog	dialog    = new SaveFileDialog();
				dialog.Filter            = FdResource.GetString("TeldaDor_String_MNCsvFilter");
				dialog.Title              = FdResource.GetString("TeldaDor_String_TITLESavePSFormList");
				dialog.OverwritePrompt = false;

				if(dialog.ShowDialog() == DialogResult.OK)
				{
					if( ( File.Exists( dialog.FileName ) == true ) &&
						(MessageBox.Show( FdResource.GetString("TeldaDor_String_FileExistsMsg"), FdResource.GetString("TeldaDor_String_FFListExmportTitle200"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation ) == DialogResult.No ))
					{
						return;
					}

					if( SaveAsList( dialog.FileName, SelectSaveMode.PSForm ) != true )
					{
						MessageBox.Show( FdResource.GetString("TeldaDor_String_OAPIErrorMsg16"),
										FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
										MessageBoxButtons.OK,
										MessageBoxIcon.Error );
					}
				}

				dialog.Dispose();

			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Close raises MainFormClosing, which asks for confirmation first.
		/// </summary>
		private void MenuItemExitClick(object sender, EventArgs e)
		{
			try
			{
				Close();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Switches to AddDelete only when that mode is not already active; no confirmation is
		/// asked.
		/// </summary>
		private void MenuItemAddDeleteClick(object sender, EventArgs e)
		{
			try
			{
				if(!this.MenuItemAddDelete.Checked)
				{
					startupMode = StartupMode.AddDelete;
					SetMenuItemSelectMode();
					this.InitializeMainFrom();
					ChangeDeviceButton.Focus();
				}
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Leaving AddDelete with a connected device needs confirmation, with Cancel as the default
		/// button. OK forgets the current device and clears DevFontInfoList, which only the
		/// AddDelete page shows. The button update runs even when the mode did not change.
		/// </summary>
		private void MenuItemAddCollectClick(object sender, EventArgs e)
		{
			try
			{
				if( startupMode == StartupMode.AddDelete && fdInfo.GetCurConDevInfo() != null )
				{
					if( MessageBox.Show(this,FdResource.GetString("TeldaDor_String_CMWarningMsg200"),
						FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
						MessageBoxButtons.OKCancel,
						MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
					{
						return;
					}
					else
					{
						fdInfo.ClearCurConDevInfo();
						fdInfo.DevFontInfoList.Clear();
					}
				}

				if(!MenuItemAddCollect.Checked)
				{
					startupMode = StartupMode.AddCollectively;
					SetMenuItemSelectMode();
					this.InitializeMainFrom();
					AddFontFormRegDeviceListView.Focus();
				}

				UpdateEnableControlAddCollectivelyModeTab(CheckChange.Normal);
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Same as MenuItemAddCollectClick, switching to DeleteCollectively and updating that
		/// page's buttons.
		/// </summary>
		private void MenuItemDeleteCollectClick(object sender, EventArgs e)
		{
			try
			{
				if( startupMode == StartupMode.AddDelete && fdInfo.GetCurConDevInfo() != null )
				{
					if( MessageBox.Show(this,FdResource.GetString("TeldaDor_String_CMWarningMsg200"),
						FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
						MessageBoxButtons.OKCancel,
						MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
					{
						return;
					}
					else
					{
						fdInfo.ClearCurConDevInfo();
						fdInfo.DevFontInfoList.Clear();
					}
				}

				if(!MenuItemDeleteCollect.Checked)
				{
					startupMode = StartupMode.DeleteCollectively;
					SetMenuItemSelectMode();
					this.InitializeMainFrom();
					DeleteFontFormRegDeviceListView.Focus();
				}

				UpdateEnableControlDelCollectivelyModeTab(CheckChange.Normal,false,false);
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// RegDeviceForm edits copies of the devices. Only OK swaps the copies in, drops the
		/// devices removed in the dialog, converts the list to BinData, writes it to the registry
		/// and rebuilds the device list of the active collective page. Cancel leaves fdInfo
		/// untouched.
		/// </summary>
		private void MenuItemRegDeviceClick(object sender, EventArgs e)
		{
			try
			{
				bool			bDialogResult = false;

				// Backup
				ArrayList		backupDevInfoList = new ArrayList();
				foreach(FdDevInfo devInfo in fdInfo.DevInfoList)
				{
					backupDevInfoList.Add(devInfo.CopyTo());
				}
				{
					// RegistDevice form
					RegDeviceForm	regDeviceDlg = new RegDeviceForm( fdInfo, 
																	  backupDevInfoList);

					bDialogResult = regDeviceDlg.ShowDialog() == DialogResult.OK;
					if(bDialogResult)
					{
						// From here on, DevInfoList holds the copied objects, not the ones it held
						// before.
						fdInfo.DevInfoList = backupDevInfoList;

						// Delete the removed devices
						fdInfo.ClearRegDevInfoDEL();

						// Convert DevInfoList to BinData
						fdInfo.DevInfoListToBinData();
						// Write Registry
						fdInfo.BinData.SetFdDataToBinRegistryKey();

						// refresh device list
						if(startupMode == StartupMode.AddCollectively)
						{
							// Nothing is refreshed in AddDelete mode, because that page has no
							// device list.
							InitializeAddCollectivelyModeRegDevListView();
							UpdateEnableControlAddCollectivelyModeTab(CheckChange.Normal);
						}
						else if(startupMode == StartupMode.DeleteCollectively)
						{
							InitializeDelCollectivelyModeRegDevListView();
							UpdateEnableControlDelCollectivelyModeTab(CheckChange.Normal,false,false);
						}

					}
					regDeviceDlg.Dispose();
				}
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// On OK, replaces fdInfo.DefaultInfo with the dialog's result and saves it to the
		/// registry. DevConnect and DevLogin read these defaults when a device has no password.
		/// </summary>
		private void MenuItemDefaultDevPswdClick(object sender, EventArgs e)
		{
			try
			{
				bool			bDialogResult = false;

				DefaultDevPswdForm defaultDevPswdDlg = new DefaultDevPswdForm(fdInfo.DefaultInfo);

				bDialogResult = defaultDevPswdDlg.ShowDialog() == DialogResult.OK;
				if(bDialogResult)
				{
					fdInfo.DefaultInfo = defaultDevPswdDlg.pFdDefaultInfo;

					// Convert DefaultInfo to BinData
					fdInfo.DefaultInfoToBinData();
					// Write Registry
					fdInfo.BinData.SetFdDataToBinRegistryKey();
				}
				defaultDevPswdDlg.Dispose();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		private void MenuItemFontDLHelpClick(object sender, EventArgs e)
		{
			try
			{
				FdHelp.ShowHelp( this, FdHelp.ShowTopic.Page1 );
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		private void MenuItemAboutFontDLClick(object sender, EventArgs e)
		{
			try
			{
				AboutForm	aboutDialog = new AboutForm();

				aboutDialog.ShowDialog();
				aboutDialog.Dispose();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Asks for confirmation with No as the default, and No cancels the close. On Yes, the SDK
		/// connection matching the current device's product mode is closed. With no current device
		/// the property access throws and the catch traces it; Cancel is already false, so the form
		/// still closes.
		/// </summary>
		private void MainFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if( MessageBox.Show(this,FdResource.GetString("TeldaDor_String_MNWarningMsg1"),
					FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning,
					MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					e.Cancel = true;
				}
				else
				{
					e.Cancel = false;
					if( fdInfo.GetCurConDevInfo().IsProductModeMirage3rd() )
					{
						FdSDKIF.M3SDKDisConnect( fdInfo.m3_ISDKv2 );
					}
					else
					{
						FdSDKIF.SDKDisConnect( fdInfo.cls_lSDKv2 );
					}
				}
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Writes a string in the ANSI code page of the current UI culture, which Main set from
		/// cultureUI; ja maps to code page 932 and en to 1252, for example. Characters outside that
		/// code page are replaced by the encoding's fallback. Errors are only traced, so a failed
		/// write leaves a gap in the file and the caller is not told.
		/// </summary>
		public static void FdWriteString(FileStream fs, String unicodeString)
		{
			// Convert
			try
			{
				// Destination encoding
				Encoding	ienc = Encoding.GetEncoding( Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage );
				// Source encoding
				Encoding enc  = Encoding.Unicode;
				// Convert from source encoding to destination encoding
				byte[]	pre     = enc.GetBytes( unicodeString );
				byte[]	bytes = Encoding.Convert( enc, ienc, pre );

				// Write
				fs.Write( bytes, 0, bytes.Length );
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Writes a delimiter-separated list to fileName and returns true when the mode was
		/// handled. A failure anywhere, including a missing current device, is traced and gives
		/// false. An existing file is deleted first, so the caller must already have confirmed
		/// overwriting.
		/// </summary>
		private bool SaveAsList(String fileName, SelectSaveMode mode)
		{
			bool		bResult = false;

			try
			{
				Trace.WriteLineIf( TrcSwitch.TraceInfo,
					"[MainForm.SaveAsList] fileName : " + fileName + ", mode : " + mode );

				switch(mode)
				{
					case SelectSaveMode.PCLFont:
					case SelectSaveMode.PCLForm:
					case SelectSaveMode.PSFont:
					case SelectSaveMode.PSForm:

						if(File.Exists( fileName ) == true)
							File.Delete( fileName );

						using( FileStream	fs = File.Create( fileName, 1024 ) )
						
						{
							// The long header and the four extra fields are written only for a
							// Mirage3rd device in PCLFont mode.
							bool	bAllFont = fdInfo.GetCurConDevInfo().IsProductModeMirage3rd()
												&& mode == SelectSaveMode.PCLFont;

							// Write header
							string[]	FontFormHeaderString = FdResource.GetHeaderStringArrayOfFontListView( bAllFont );
							for(int	i = 0; i < FontFormHeaderString.Length; i++)
							{
								if( i != FontFormHeaderString.Length - 1 )
								{
									// Header names are separated by the delimiter, and CRLF
									// follows the last one.
									FdWriteString( fs, FontFormHeaderString[i] + FdResource.GetCSVDelimiterChar() );
								}
								else
								{
									FdWriteString( fs, FontFormHeaderString[i] + FdResource.GetCRAndLFString() );
								}
							}

								foreach(FdDevFontInfo fontFormItem in fdInfo.DevFontInfoList)
								{	
									// Rows use the same PDL and file type filter as the list,
									// applied to fdInfo.DevFontInfoList. Every field, the last
									// included, is followed by the delimiter, and CRLF then ends
									// the row. Name and Id are written as stored, without trimming
									// the path or removing the sign.
									if( IsEnableFdDevFontInfo( fontFormItem, mode ) )
									{
										FdWriteString( fs, FdResource.GetPDLTypeToString( fontFormItem.PdlType ) + FdResource.GetCSVDelimiterChar() );
										FdWriteString( fs, FdResource.GetFileTypeToString( fontFormItem.FileType ) + FdResource.GetCSVDelimiterChar() );
										FdWriteString( fs, FdResource.GetSourceToString( fontFormItem.Source ) + FdResource.GetCSVDelimiterChar() );
										FdWriteString( fs, fontFormItem.Name + FdResource.GetCSVDelimiterChar() );
										FdWriteString( fs, fontFormItem.Id.ToString() + FdResource.GetCSVDelimiterChar() );

										if( bAllFont )
										{
											if( fontFormItem.PdlType == FdPdlType.PCL5 && fontFormItem.FileType == FdFileType.Font )
											{
												FdWriteString( fs, FdResource.GetPitchToString( fontFormItem.Pitch, fontFormItem.Scalable ) + FdResource.GetCSVDelimiterChar() );
												FdWriteString( fs, FdResource.GetHeightToString( fontFormItem.Height, fontFormItem.Scalable ) + FdResource.GetCSVDelimiterChar() );
												FdWriteString( fs, FdResource.GetOrientationToString( fontFormItem.Orientation ) + FdResource.GetCSVDelimiterChar() );
												FdWriteString( fs, FdResource.GetWeightToString( fontFormItem.Weight ) + FdResource.GetCSVDelimiterChar() );
											}
											else
											{
												// Rows that are not PCL5 fonts get four space
												// fields, so their field count matches the header.
												FdWriteString( fs, FdResource.GetListViewSpaceChar() + FdResource.GetCSVDelimiterChar() );
												FdWriteString( fs, FdResource.GetListViewSpaceChar() + FdResource.GetCSVDelimiterChar() );
												FdWriteString( fs, FdResource.GetListViewSpaceChar() + FdResource.GetCSVDelimiterChar() );
												FdWriteString( fs, FdResource.GetListViewSpaceChar() + FdResource.GetCSVDelimiterChar() );
											}
										}
										FdWriteString( fs, FdResource.GetCRAndLFString() );
									}
								}

						}
						bResult = true;
						break;
					// Log mode writes one line for each fdInfo.DevLogInfoList entry, and CRLF
					// follows its last field directly.
					case SelectSaveMode.Log:

						if(File.Exists( fileName ) == true)
							File.Delete( fileName );

						using( FileStream	fs = File.Create( fileName, 1024 ) )
						{

							//Write header
							string[]	logHeaderString = FdResource.GetHeaderStringArrayOfLogListView();

							for(int i = 0; i < logHeaderString.Length; i++)
							{
								if( i != logHeaderString.Length - 1 )
								{
									FdWriteString( fs, logHeaderString[i] + FdResource.GetCSVDelimiterChar() );
								}
								else
								{
									FdWriteString( fs, logHeaderString[i] + FdResource.GetCRAndLFString() );
								}
							}

							foreach(FdDevLogInfo logItem in fdInfo.DevLogInfoList)
							{

								// A time that cannot form a valid date comes back as null, which
								// string concatenation turns into an empty field.
								FdWriteString( fs, GetTimeInfoToString( logItem.TimeInfo ) + FdResource.GetCSVDelimiterChar() );
								FdWriteString( fs, FdResource.GetResultToString( logItem.Result ) + FdResource.GetCSVDelimiterChar() );
								FdWriteString( fs, FdResource.GetOperationTypeToString( logItem.OprtType ) + FdResource.GetCSVDelimiterChar() );
								FdWriteString( fs, FdResource.GetPDLTypeToString( logItem.PdlType ) + FdResource.GetCSVDelimiterChar() );
								FdWriteString( fs, FdResource.GetFileTypeToString( logItem.FileType ) + FdResource.GetCSVDelimiterChar() );
								FdWriteString( fs, Convert.ToString( logItem.Id ) + FdResource.GetCSVDelimiterChar() );
								FdWriteString( fs, logItem.Name + FdResource.GetCSVDelimiterChar() );
								FdWriteString( fs, logItem.Id.ToString() + FdResource.GetCSVDelimiterChar() );
								FdWriteString( fs, FdResource.GetSourceToString( logItem.Source ) + FdResource.GetCSVDelimiterChar() );
								FdWriteString( fs, FdResource.GetResultDetailToString( logItem.Result ) + FdResource.GetCRAndLFString() );
							}
						}
						bResult = true;
						break;
					default:
						Trace.WriteLineIf( TrcSwitch.TraceWarning, "[MainForm.SaveAsList] Mode is invalid, mode : " + mode);
						// Reached only with a value outside SelectSaveMode.
						bResult = false;
						break;
				}
				return bResult;
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
				return false;
			}
		}
		/// <summary>
		/// Builds a DateTime from the stored year, month, day, hour and minute on the en-US
		/// Gregorian calendar, with seconds set to 0. It is formatted with the short general
		/// pattern g of the thread's current culture. Out-of-range parts such as Month 0 or Hour 24
		/// make the constructor throw, and the method then returns null.
		/// </summary>
		public static string GetTimeInfoToString(FdTimeInfo timeInfo)
		{
			try
			{
				CultureInfo culture = new CultureInfo( "en-US" , false );
				Calendar cal = culture.Calendar;

				DateTime	date = new DateTime( (int)timeInfo.Year, (int)timeInfo.Month, (int)timeInfo.Day, 
												(int)timeInfo.Hour, (int)timeInfo.Minute, 
												0, 0, cal );

				return String.Format("{0:g}", date);
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
				return null;
			}
		}
		#endregion

		/// <summary>
		/// Focus returns to the button whether or not the device changed.
		/// </summary>
		private void ChangeDeviceButtonClick(object sender, EventArgs e)
		{
			try
			{
				if(ChangeDevice())
				{
					this.InitializeMainFrom();
				}
				ChangeDeviceButton.Focus();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Shows AddFontForm modally on the shared fdInfo and disposes it; nothing on this form is
		/// rebuilt afterward.
		/// </summary>
		private void AddFontFormButtonClick(object sender, EventArgs e)
		{
			try
			{
				bool		bResult = false;
				AddFontForm	addFF = new AddFontForm(fdInfo);

				bResult = (addFF.ShowDialog() == DialogResult.OK) ? true : false;
			
				addFF.Dispose();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Shows DeleteFontForm modally on the shared fdInfo and disposes it; nothing on this form
		/// is rebuilt afterward.
		/// </summary>
		private void DeleteFontFormButtonClick(object sender, EventArgs e)
		{
			try
			{
				bool		bResult = false;
				DeleteFontForm	deleteFF = new DeleteFontForm(fdInfo);

				bResult = (deleteFF.ShowDialog() == DialogResult.OK) ? true : false;
			
				deleteFF.Dispose();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Logs in to the current device, runs the progress dialog that gets its font list,
		/// rebuilds the AddDelete list and logs out. Only a logout is done, so the connection stays
		/// open. A failed login shows a warning and returns without a logout.
		/// </summary>
		private void RefreshFontFormListButtonClick(object sender, EventArgs e)
		{
			try
			{
				// Login with normal
				bool	bAllFlg = false;
				if ( !DevLogin( fdInfo.cls_lSDKv2, fdInfo.GetCurConDevInfo(), false, ref bAllFlg ) )
				{
					MessageBox.Show( FdResource.GetString("TeldaDor_String_OAPIErrorMsg2"), 
										FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
										MessageBoxButtons.OK, 
										MessageBoxIcon.Warning );
					return;
				}

				// Get the font list from the device
				DialogResult result = DialogResult.None;

				// A still-running SDK thread is treated like a cancel, and no second operation is
				// started.
				if(OpenAPISDKIFForm.IsThreadAlive())
				{
					Trace.WriteLineIf( TrcSwitch.TraceError,
						"[MainForm.RefreshFontFormListButtonClick] Running the other thread." );
					result = DialogResult.Cancel;
				}
				else
				{
					OpenAPISDKIFForm	retryDlg = new OpenAPISDKIFForm(fdInfo, 5u);
					result = retryDlg.ShowDialog();
					retryDlg.Dispose();
				}

				if( result == DialogResult.Cancel )
				{
					MessageBox.Show( FdResource.GetString("TeldaDor_String_OAPIErrorMsg2"), 
										FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
										MessageBoxButtons.OK, 
										MessageBoxIcon.Warning );

					// Logout
					if( fdInfo.GetCurConDevInfo().IsProductModeMirage3rd() )
					{
					    FdSDKIF.M3DevLogout( fdInfo.m3_ISDKv2 );
					}
					else
					{
                    	FdSDKIF.DevLogout( fdInfo.cls_lSDKv2 );
					}
					return;
				}

				// Initialize
				FontListClickColumn = -1;

				// Refresh FontFormList listViewItem
				InitializeFontFormListView();
				// Update enable item
				UpdateEnableFontList();

				// Logout
				if( fdInfo.GetCurConDevInfo().IsProductModeMirage3rd() )
				{
				    FdSDKIF.M3DevLogout( fdInfo.m3_ISDKv2 );
				}
				else
				{
                	FdSDKIF.DevLogout( fdInfo.cls_lSDKv2 );	
				}
            }
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Decides whether an entry belongs in the AddDelete list under the combo's current filter.
		/// The filters cross PCL5 or PS with Font or Macro, where Macro appears as a form; All
		/// accepts any entry. An index of -1, as with an empty combo, matches no case and gives
		/// false.
		/// </summary>
		private bool IsEnableFdDevFontInfo(FdDevFontInfo devFontInfo)
		{
			bool	bResult = false;

			try
			{
				SelectFontMode	selectFontMode = (SelectFontMode)FontFormListComboBox.SelectedIndex;
				Trace.WriteLineIf( TrcSwitch.TraceInfo,
						"[MainForm.IsEnableFdDevFontInfo] mode : " + selectFontMode
						+ ", PdlType : " + devFontInfo.PdlType + ", FileType : " + devFontInfo.FileType );

				switch(selectFontMode)
				{
					case SelectFontMode.PCLFont:
						if(devFontInfo.PdlType == FdPdlType.PCL5 && devFontInfo.FileType == FdFileType.Font)
							bResult = true;
						break;
					case SelectFontMode.PCLForm:
						if(devFontInfo.PdlType == FdPdlType.PCL5 && devFontInfo.FileType == FdFileType.Macro)
							bResult = true;
						break;
					case SelectFontMode.PSFont:
						if(devFontInfo.PdlType == FdPdlType.PS && devFontInfo.FileType == FdFileType.Font)
							bResult = true;
						break;
					case SelectFontMode.PSForm:
						if(devFontInfo.PdlType == FdPdlType.PS && devFontInfo.FileType == FdFileType.Macro)
							bResult = true;
						break;
					case SelectFontMode.All:
						bResult = true;
						break;
				}
				Trace.WriteLineIf( TrcSwitch.TraceInfo,
					"[MainForm.IsEnableFdDevFontInfo] result : " + bResult );
				return bResult;
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
				return false;
			}
		}

		/// <summary>
		/// Applies the same filter for SaveAsList, keyed by the save mode. Log matches no case and
		/// gives false.
		/// </summary>
		private bool IsEnableFdDevFontInfo(FdDevFontInfo devFontInfo, SelectSaveMode mode)
		{
			bool	bResult = false;

			try
			{
				Trace.WriteLineIf( TrcSwitch.TraceInfo,
						"[MainForm.IsEnableFdDevFontInfo] mode : " + mode
						+ ", PdlType : " + devFontInfo.PdlType + ", FileType : " + devFontInfo.FileType );

				switch(mode)
				{
					case SelectSaveMode.PCLFont:
						if(devFontInfo.PdlType == FdPdlType.PCL5 && devFontInfo.FileType == FdFileType.Font)
							bResult = true;
						break;
					case SelectSaveMode.PCLForm:
						if(devFontInfo.PdlType == FdPdlType.PCL5 && devFontInfo.FileType == FdFileType.Macro)
							bResult = true;
						break;
					case SelectSaveMode.PSFont:
						if(devFontInfo.PdlType == FdPdlType.PS && devFontInfo.FileType == FdFileType.Font)
							bResult = true;
						break;
					case SelectSaveMode.PSForm:
						if(devFontInfo.PdlType == FdPdlType.PS && devFontInfo.FileType == FdFileType.Macro)
							bResult = true;
						break;
				}

				Trace.WriteLineIf( TrcSwitch.TraceInfo,
					"[MainForm.IsEnableFdDevFontInfo] result : " + bResult );

				return bResult;
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
				return false;
			}
		}

		/// <summary>
		/// Raised only by a user's choice, so each new filter rebuilds the list with its sort state
		/// reset.
		/// </summary>
		private void FontFormListComboBoxSelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				// Initialize
				FontListClickColumn = -1;

				// Refresh FontFormList listViewItem
				InitializeFontFormListView();
				// Update enable item
				UpdateEnableFontList();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Toggles the sort state before creating the comparer, because the comparer reads
		/// FontListClickColumn during Sort. Example: clicking column 1 twice sorts it ascending and
		/// then descending, and clicking column 3 next sorts column 3 ascending.
		/// </summary>
		private void FontFormListViewColumnClick(object sender, ColumnClickEventArgs e)
		{
			try
			{
				FontListClickColumn = FontListClickColumn == e.Column ? -1 : e.Column;
				Trace.WriteLineIf( TrcSwitch.TraceInfo,
					"[MainForm.FontFormListViewColumnClick] e.Column : " + e.Column );

				FontFormListView.ListViewItemSorter = new FontFormListViewItemComparer(e.Column);
				FontFormListView.Sort();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Setting Checked raises ItemCheck for each row. The final Normal update then recomputes
		/// the buttons from the real Checked values once all rows are set.
		/// </summary>
		private void SelectAllAddDeviceListButtonClick(object sender, EventArgs e)
		{
			try
			{
				for(int i = 0; i < AddFontFormRegDeviceListView.Items.Count; i++)
				{
					AddFontFormRegDeviceListView.Items[i].Checked = true;
				}
				UpdateEnableControlAddCollectivelyModeTab(CheckChange.Normal);
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Same as SelectAllAddDeviceListButtonClick, but unchecks every device.
		/// </summary>
		private void ClearAllAddDeviceListButtonClick(object sender, EventArgs e)
		{
			try
			{
				for(int i = 0; i < AddFontFormRegDeviceListView.Items.Count; i++)
				{
					AddFontFormRegDeviceListView.Items[i].Checked = false;
				}
				UpdateEnableControlAddCollectivelyModeTab(CheckChange.Normal);
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Opens the font settings dialog for a new entry, using a device built from the default
		/// settings. On OK the entry is appended to DevFontInfoList2 and the list rebuilt. At 256
		/// rows the add button is disabled, and because UpdateEnableControlAddCollectivelyModeTab
		/// never touches that button, it stays disabled until a row is deleted.
		/// </summary>
		private void AddFontFormListButtonClick(object sender, EventArgs e)
		{
			try
			{
				bool		bResult = false;
				FontSettingForm	fontSettingDlg = new FontSettingForm(null, new FdDevInfo(fdInfo.DefaultInfo), fdInfo, 1u);

				bResult = (fontSettingDlg.ShowDialog() == DialogResult.OK) ? true : false;
				if(bResult)
				{
					// Add fontInfo to list.
					FdDevFontInfo	fontInfo = fontSettingDlg.fdDevFontInfo;
					// The rebuild shows the new entry only if its ExecFlags is Adding.
					fdInfo.DevFontInfoList2.Add(fontInfo);

					// Refresh FontFormList listViewItem
					InitializeAddCollectivelyModeAddFontFormListView();

					// Disable adding when the list is full
					if(AddFontFormListView.Items.Count >= maxList)
					{
						Trace.WriteLineIf( TrcSwitch.TraceInfo,
						"[MainForm.AddFontFormListButtonClick] Max. registed font...");
						AddFontFormListButton.Enabled = false;
					}
				}
				UpdateEnableControlAddCollectivelyModeTab(CheckChange.Normal);
				fontSettingDlg.Dispose();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Edits the DevFontInfoList2 entry behind the single selected row, passing the current
		/// connected device to the dialog. On OK the list is rebuilt from DevFontInfoList2.
		/// </summary>
		private void EditAddFontFormListButtonClick(object sender, EventArgs e)
		{
			try
			{
				bool    bResult = false;
				ListView.SelectedListViewItemCollection	items = AddFontFormListView.SelectedItems;

				if(items.Count == 1 )
				{
					// Tag holds the DevFontInfoList2 index set by the last rebuild.
					int				index = (int)items[0].Tag;
					FontSettingForm	fontSettingDlg
						= new FontSettingForm((FdDevFontInfo)fdInfo.DevFontInfoList2[ index ], 
											  fdInfo.GetCurConDevInfo(), 
											  fdInfo, 
											  1u);

					bResult = (fontSettingDlg.ShowDialog() == DialogResult.OK) ? true : false;
					if(bResult)
					{
					Trace.WriteLineIf( TrcSwitch.TraceInfo,
						string.Format( "[MainForm.EditAddFontFormListButtonClick] Eidt to list."
										+ "(PDL : {0}, Type : {1}, File : {2}, ID : {3}, Dest : {4}"
										, fontSettingDlg.fdDevFontInfo.PdlType
										, fontSettingDlg.fdDevFontInfo.FileType
										, fontSettingDlg.fdDevFontInfo.Name
										, fontSettingDlg.fdDevFontInfo.Id
										, fontSettingDlg.fdDevFontInfo.Source ) );
						// Setting succeeded !
						InitializeAddCollectivelyModeAddFontFormListView();
					}
					UpdateEnableControlAddCollectivelyModeTab(CheckChange.Normal);
					fontSettingDlg.Dispose();
				}
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Removes the selected entry by its Tag index. Removing an entry shifts every later one
		/// down by one, so the list is rebuilt to give each row a fresh Tag; after removing index
		/// 2, the entry that was at 3 is at 2.
		/// </summary>
		private void DeleteAddFontFormListButtonClick(object sender, EventArgs e)
		{
			try
			{
				ListView.SelectedListViewItemCollection	items = AddFontFormListView.SelectedItems;

				if(items.Count == 1 )
				{
					int	index = (int)items[0].Tag;
					// An index beyond the end of the list is only traced.
					if( index < fdInfo.DevFontInfoList2.Count)
					{
						fdInfo.DevFontInfoList2.RemoveAt(index);
					}
					else
					{
						Trace.WriteLineIf( TrcSwitch.TraceWarning,
                            "[MainForm.DeleteAddFontFormListButtonClick] Index is not range. index : " + index);
					}
					// Refresh FontFormList listViewItem
					InitializeAddCollectivelyModeAddFontFormListView();
					UpdateEnableControlAddCollectivelyModeTab(CheckChange.Normal);

					// Dropping below 256 rows enables adding again.
					if(AddFontFormListView.Items.Count < maxList)
					{
						Trace.WriteLineIf( TrcSwitch.TraceInfo,
						"[MainForm.DeleteAddFontFormListButtonClick] Not Max. registed font...");
						AddFontFormListButton.Enabled = true;
					}
				}
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

        /// <summary>
        /// Reads entries from the chosen file with FdFontFormDataIO.Import, passing false where the
        /// delete page passes true, and appends them all to DevFontInfoList2. A return value other
        /// than 1 counts as failure, and nothing is added.
        /// </summary>
        private void ImportAddFontFormListButtonClick(object sender, EventArgs e)
        {
			try
			{
				OpenFileDialog	dialog = new OpenFileDialog();
				dialog.Title         = FdResource.GetString("TeldaDor_String_FFListImportTitle200");
				dialog.Filter        = FdResource.GetString("TeldaDor_String_FFListFilter200");

				// Select the file
				if(dialog.ShowDialog() == DialogResult.OK)
				{
					ArrayList	 fdDevFontInfoList = new ArrayList();
					FdFontFormDataIO	fdFontFormDataIO = new FdFontFormDataIO();
					if(fdFontFormDataIO.Import(dialog.FileName, false, ref  fdDevFontInfoList) != 1)
					{
						Trace.WriteLineIf( TrcSwitch.TraceInfo,
							"[MainForm.ImportAddFontFormListButtonClick] Import");
						MessageBox.Show( FdResource.GetString("TeldaDor_String_ImportErrorMsg1"),
							FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error );
						return;
					}
					else
					{
						foreach(FdDevFontInfo fdDevFontInfo in fdDevFontInfoList)
						{
							fdInfo.DevFontInfoList2.Add(fdDevFontInfo);
						}
						MessageBox.Show( FdResource.GetString("TeldaDor_String_ImportErrorMsg2"),
							FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
							MessageBoxButtons.OK, 
							MessageBoxIcon.None );
						InitializeAddCollectivelyModeAddFontFormListView();
					}
				}
				UpdateEnableControlAddCollectivelyModeTab(CheckChange.Normal);
				dialog.Dispose();
			}
			catch(Exception except)
            {
                Trace.WriteLineIf(TrcSwitch.TraceError, except.ToString());
            }
        }

		/// <summary>
		/// Writes every DevFontInfoList2 entry to the chosen file after asking its own overwrite
		/// question, not just the Adding entries the list shows. A return value from Export other
		/// than 1 counts as failure.
		/// </summary>
		private void ExportAddFontFormListButtonClick(object sender, EventArgs e)
		{
			try
			{
				SaveFileDialog	dialog = new SaveFileDialog();
				dialog.Title = FdResource.GetString("TeldaDor_String_FFListExmportTitle200");
				dialog.Filter = FdResource.GetString("TeldaDor_String_FFListFilter200");
				dialog.OverwritePrompt = false;
				if(dialog.ShowDialog() == DialogResult.OK)
				{
					if( ( File.Exists( dialog.FileName ) == true ) &&
						(MessageBox.Show( FdResource.GetString("TeldaDor_String_FileExistsMsg"), FdResource.GetString("TeldaDor_String_FFListExmportTitle200"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation ) == DialogResult.No ))
					{
						return;
					}
					FdFontFormDataIO	fdFontFormDataIO = new FdFontFormDataIO();

					// if has the error
					if(fdFontFormDataIO.Export(dialog.FileName, fdInfo.DevFontInfoList2) != 1)
					{
						MessageBox.Show( FdResource.GetString("TeldaDor_String_ExportErrorMsg1"),
							FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error );
						Trace.WriteLineIf( TrcSwitch.TraceInfo,
							"[MainForm.ExportAddFontFormListButtonClick] Export");
						return;
					}
					else
					{
						MessageBox.Show( FdResource.GetString("TeldaDor_String_ExportErrorMsg2"),
							FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
							MessageBoxButtons.OK, 
							MessageBoxIcon.None );
					}
				}
				UpdateEnableControlAddCollectivelyModeTab(CheckChange.Normal);
				dialog.Dispose();

			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Builds the detail block appended to delete-page messages: PDL, file type, source, name
		/// and ID, each on its own 'label : value' line, with '-' for unknown or empty values. The
		/// ID is shown without a sign, and only for PCL5. Math.Abs throws OverflowException for
		/// int.MinValue, and that exception reaches the caller's catch.
		/// </summary>
		private string GetDelErrorFontInfo( FdDevFontInfo f )
		{
			string	strWork = "\n\n";

			// PDL
			strWork += FdResource.GetString("TeldaDor_String_MNFontLVHeader01") + " : ";
			if(f.PdlType == FdPdlType.PCL5)
			{
				strWork += FdResource.GetString("TeldaDor_String_MNPCL");
			}
			else if(f.PdlType == FdPdlType.PS)
			{
				strWork += FdResource.GetString("TeldaDor_String_MNPostScript");
			}
			else
			{
				strWork += "-";
			}
			strWork += "\n";

			// File Type
			strWork += FdResource.GetString("TeldaDor_String_MNFontLVHeader02") + " : ";
			if(f.FileType == FdFileType.Font)
			{
				strWork += FdResource.GetString("TeldaDor_String_MNFont");
			}
			else if(f.FileType == FdFileType.Macro)
			{
				strWork += FdResource.GetString("TeldaDor_String_MNForm");
			}
			else
			{
				strWork += "-";
			}
			strWork += "\n";

			// Source
			strWork += FdResource.GetString("TeldaDor_String_MNFontLVHeader03") + " : ";
			if(f.Source == FdSource.Hdd)
			{
				strWork += FdResource.GetString("TeldaDor_String_MNHDD");
			}
			else if(f.Source == FdSource.Ram)
			{
				strWork += FdResource.GetString("TeldaDor_String_MNRAM");
			}
			else
			{
				strWork += "-";
			}
			strWork += "\n";

			// Name
			strWork += FdResource.GetString("TeldaDor_String_MNFontLVHeader05") + " : ";
			if( f.Name == null || f.Name == "" )
			{	
				strWork += "-";
			}
			else
			{	
				strWork += f.Name;
			}
			strWork += "\n";

			// ID
			strWork += FdResource.GetString("TeldaDor_String_MNFontLVHeader06") + " : ";
			if(f.PdlType == FdPdlType.PCL5)
			{
				strWork += Convert.ToString(Math.Abs(f.Id));
			}
			else
			{
				strWork += "-";
			}
			strWork += "\n";

			return strWork;
		}

		/// <summary>
		/// Builds the same kind of detail block for add-page messages, in the add list's order
		/// (PDL, type, file name, ID, destination) and labelled with that list's headers.
		/// </summary>
		private string GetAddErrorFontInfo( FdDevFontInfo f )
		{
			string	strWork = "\n\n";

			// PDL
			strWork += FdResource.GetString("TeldaDor_String_ADFAddFontVHeader01") + " : ";
			if(f.PdlType == FdPdlType.PCL5)
			{
				strWork += FdResource.GetString("TeldaDor_String_MNPCL");
			}
			else if(f.PdlType == FdPdlType.PS)
			{
				strWork += FdResource.GetString("TeldaDor_String_MNPostScript");
			}
			else
			{
				strWork += "-";
			}
			strWork += "\n";

			// Type
			strWork += FdResource.GetString("TeldaDor_String_ADFAddFontVHeader02") + " : ";
			if(f.FileType == FdFileType.Font)
			{
				strWork += FdResource.GetString("TeldaDor_String_MNFont");
			}
			else if(f.FileType == FdFileType.Macro)
			{
				strWork += FdResource.GetString("TeldaDor_String_MNForm");
			}
			else
			{
				strWork += "-";
			}
			strWork += "\n";

			// FileName
			strWork += FdResource.GetString("TeldaDor_String_ADFAddFontVHeader03") + " : ";
			if( f.Name == null || f.Name == "" )
			{	
				strWork += "-";
			}
			else
			{	
				strWork += f.Name;
			}
			strWork += "\n";

			// ID
			strWork += FdResource.GetString("TeldaDor_String_ADFAddFontVHeader04") + " : ";
			if(f.PdlType == FdPdlType.PCL5)
			{
				strWork += Convert.ToString(Math.Abs(f.Id));
			}
			else
			{
				strWork += "-";
			}
			strWork += "\n";

			// Source
			strWork += FdResource.GetString("TeldaDor_String_ADFAddFontVHeader05") + " : ";
			if(f.Source == FdSource.Hdd)
			{
				strWork += FdResource.GetString("TeldaDor_String_MNHDD");
			}
			else if(f.Source == FdSource.Ram)
			{
				strWork += FdResource.GetString("TeldaDor_String_MNRAM");
			}
			else
			{
				strWork += "-";
			}
			strWork += "\n";

			return strWork;
		}

		/// <summary>
		/// Runs a collective add. Every Adding entry is validated first, and the first problem
		/// stops the whole run with a message. Checked devices are then confirmed one at a time
		/// through ConfirmDevice, and the user confirms the entries. Each confirmed device then
		/// receives the entries through the progress dialog, and the errors that dialog reports are
		/// collected and shown together at the end.
		/// </summary>
		private void AddFontFormCollectButtonClick(object sender, EventArgs e)
		{
			try
			{
				// Check the fonts/forms to be added
				foreach(FdDevFontInfo fdDevFontInfo in fdInfo.DevFontInfoList2)
				{
					if(fdDevFontInfo.ExecFlags == FdExecFlags.Adding)
					{
						// The file must still exist at the stored path.
						if( File.Exists( fdDevFontInfo.Name ) == false )
						{
							MessageBox.Show( FdResource.GetString("TeldaDor_String_FSErrorMsg2") + GetAddErrorFontInfo( fdDevFontInfo ), 
								FdResource.GetString("TeldaDor_String_TITLEMessageBox") , 
								MessageBoxButtons.OK,  
								MessageBoxIcon.Exclamation );
							return;
						}

						// Check File Format
						Fnt2Data		fdFontFormDataChk = new Fnt2Data();
						eFileFormat		fileFormat;
						// The expected format follows from the PDL and file type, and a file that
						// does not match gets a warning specific to that format.
						fileFormat = FdComFunc.GetFileFormat(fdDevFontInfo.PdlType, fdDevFontInfo.FileType);

						if(fdFontFormDataChk.IsFileFormat( fdDevFontInfo.Name, fileFormat ) != true )
						{
							switch(fileFormat)
							{
								case (eFileFormat)1:
								MessageBox.Show( FdResource.GetString("TeldaDor_String_FSWarningMsg5") + GetAddErrorFontInfo( fdDevFontInfo ), 
									FdResource.GetString("TeldaDor_String_TITLEMessageBox") , 
									MessageBoxButtons.OK,  
									MessageBoxIcon.Exclamation );
								break;
								case (eFileFormat)2:
								MessageBox.Show( FdResource.GetString("TeldaDor_String_FSWarningMsg6") + GetAddErrorFontInfo( fdDevFontInfo ), 
									FdResource.GetString("TeldaDor_String_TITLEMessageBox") , 
									MessageBoxButtons.OK,  
									MessageBoxIcon.Exclamation );
								break;
								case (eFileFormat)3:
								MessageBox.Show( FdResource.GetString("TeldaDor_String_FSWarningMsg7") + GetAddErrorFontInfo( fdDevFontInfo ), 
									FdResource.GetString("TeldaDor_String_TITLEMessageBox") , 
									MessageBoxButtons.OK,  
									MessageBoxIcon.Exclamation );
								break;
								case (eFileFormat)4:
								MessageBox.Show( FdResource.GetString("TeldaDor_String_FSWarningMsg8") + GetAddErrorFontInfo( fdDevFontInfo ), 
									FdResource.GetString("TeldaDor_String_TITLEMessageBox") , 
									MessageBoxButtons.OK,  
									MessageBoxIcon.Exclamation );
								break;
								// A format outside the four known cases comes from an Unknown PDL
								// or file type. The message is prefixed with that column's header,
								// and it has no prefix when both are known.
								default:
								string	strTitle = "";
								if(fdDevFontInfo.PdlType == FdPdlType.Unknown)
								{
									strTitle = FdResource.GetString("TeldaDor_String_ADFAddFontVHeader01");

								}
								else if(fdDevFontInfo.FileType == FdFileType.Unknown)
								{
									strTitle = FdResource.GetString("TeldaDor_String_ADFAddFontVHeader02");
								}
								MessageBox.Show( strTitle + FdResource.GetString("TeldaDor_String_FSErrorMsg5") + GetAddErrorFontInfo( fdDevFontInfo ), 
									FdResource.GetString("TeldaDor_String_TITLEMessageBox") , 
									MessageBoxButtons.OK,  
									MessageBoxIcon.Error );
								Trace.WriteLineIf( TrcSwitch.TraceError, 
									"[FontSettingForm.FontSettingOKButtonClick] Invalid eFileFormat : " + fileFormat );
								break;
							}
							return;
						}

						if(fdDevFontInfo.PdlType == FdPdlType.PCL5)
						{
							// PCL IDs are checked without their sign: 32767 passes, 32768 fails,
							// and -5 is checked as 5.
							int		idWork = (fdDevFontInfo.Id < 0 ? -fdDevFontInfo.Id : fdDevFontInfo.Id );
							if( idWork < 0 || 32767 < idWork )
							{
								MessageBox.Show( FdResource.GetString("TeldaDor_String_FSWarningMsg100") + GetAddErrorFontInfo( fdDevFontInfo ), 
									FdResource.GetString("TeldaDor_String_TITLEMessageBox") , 
									MessageBoxButtons.OK,  
									MessageBoxIcon.Error );
								return;
							}
							// An ID that ExistLstFontID reports as already used for this file type
							// is rejected.
							if(fdInfo.ExistLstFontID(idWork, fdDevFontInfo.FileType, false))
							{
								MessageBox.Show( FdResource.GetString("TeldaDor_String_FSWarningMsg2") + GetAddErrorFontInfo( fdDevFontInfo ), 
									FdResource.GetString("TeldaDor_String_TITLEMessageBox") , 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Error );
								return;
							}
						}
						if(fdDevFontInfo.Source == FdSource.Unknown)
						{
							MessageBox.Show( FdResource.GetString("TeldaDor_String_FSErrorMsg3") + GetAddErrorFontInfo( fdDevFontInfo ), 
								FdResource.GetString("TeldaDor_String_TITLEMessageBox") , 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Error );
							return;
						}
					}
				}

				// Reset the device flags
				foreach(FdDevInfo fdDevInfo in fdInfo.DevInfoList)
				{
					// 256u is the same bit as FDDBG_SDK_SENDJOB_DUMMY, so this clears the marks
					// left by any earlier run before the devices are confirmed again.
					fdDevInfo.Attribute &= ~256u;
				}
				foreach(FdDevFontInfo fdDevFontInfo in fdInfo.DevFontInfoList2)
				{
					// Every DevFontInfoList2 entry is reset to Adding, including entries that were
					// not Adding before. The validation above checked only the entries that were
					// already Adding.
					fdDevFontInfo.ExecFlags = FdExecFlags.Adding;
				}

				// Change setting
				UpdateEnableControlAddCollectivelyModeTab(CheckChange.Normal);

				// Confirm the devices
				bool	bConfirmDevice = false;
				foreach(ListViewItem item in AddFontFormRegDeviceListView.CheckedItems)
				{
					// Tag gives the DevInfoList index. ConfirmDevice can replace the object
					// through ref, so the result is written back to the list.
					int			nDevIndex = Convert.ToInt32( item.Tag );

					FdDevInfo	devInfo = (FdDevInfo)fdInfo.DevInfoList[nDevIndex];

					// Confirmation model
					int			devConfirmResult = ConfirmDevice( ref devInfo );
					fdInfo.DevInfoList[nDevIndex] = devInfo;

					// A result of 1 marks the device for sending (the SENDJOB bit) and as
					// confirmed (bit 128). A result of 0 skips the device, and -1 means the user
					// chose to stop, so the whole run ends.
					if( devConfirmResult == 1 )
					{
						((FdDevInfo)fdInfo.DevInfoList[nDevIndex]).Attribute |= FDDBG_SDK_SENDJOB_DUMMY;
						((FdDevInfo)fdInfo.DevInfoList[nDevIndex]).Attribute |= 128u;
						bConfirmDevice = true;
					}
					else if( devConfirmResult == 0 )
					{
						// CANCEL
						((FdDevInfo)fdInfo.DevInfoList[nDevIndex]).Attribute &= ~256u;
					}
					else
					{
						// ERROR
						return;
					}
				}
					
				// Nothing is sent when no device was confirmed.
				if(bConfirmDevice == false)
				{
					return;
				}

				bool bCheckSDK = false;
				ConfirmAddFontForm2	confirmDlg = new ConfirmAddFontForm2(fdInfo);
				bCheckSDK = (confirmDlg.ShowDialog() == DialogResult.OK) ? true : false;

					if(bCheckSDK)
					{
						isExistError = false;
						errDetailList = new FdErrorDetailsJobCollection();

						foreach(FdDevInfo devInfo in fdInfo.DevInfoList)
						{
							// A device is processed if it carries bit 2 or the SENDJOB mark. Bit 2
							// stays set while its job runs and is cleared after success.
							if( (devInfo.Attribute & 2u) != 0 ||
								(devInfo.Attribute & FDDBG_SDK_SENDJOB_DUMMY) != 0 )
							{
								devInfo.Attribute = devInfo.Attribute | 2u;

								DialogResult	result = DialogResult.None;
								Trace.WriteLineIf( TrcSwitch.TraceError,
										"[AddFontForm.AddFontFormCollectButtonClick] Add fonts/forms to device...");

								// Wait for the other thread
								bool	bFlg2 = true;
								// Waits for a running SDK thread. Counting i = 3, 2, 1, it checks
								// up to three times and sleeps one second after each of the first
								// two checks, about two seconds in all, before giving up on this
								// device.
								for(int i = 3; 0 < i; i--)
								{
									bFlg2 = OpenAPISDKIFForm.IsThreadAlive();
									if(bFlg2)
									{
										if(i <= 1)
										{
											break;
										}
										Thread.Sleep(1000);//wait 1 second
									}
									else
									{
										break;
									}
								}

								if( bFlg2 )
								{
									Trace.WriteLineIf( TrcSwitch.TraceError,
										"[AddFontForm.AddFontFormCollectButtonClick] Running the other thread." );

									MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg19") 
										+ "\n\n" + FdResource.GetString("TeldaDor_String_CDRegDevLVHeader1") + " : " 
										+ devInfo.RegDevName,
										FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
										MessageBoxButtons.OK,
										MessageBoxIcon.Warning); 
									// A busy thread counts as a cancel, which also stops the loop
									// for every later device.
									result = DialogResult.Cancel;
								}
								else
								{
									// Start
									OpenAPISDKIFForm	retryDlg = new OpenAPISDKIFForm(fdInfo, 10u);
									// The handler is attached before ShowDialog so that failures
									// during the job are collected.
									retryDlg.ErrorJobEvent += new OpenAPISDKIFForm.ErrorJobToDeviceDelegete( errorJobToDeivceHandler );
									result = retryDlg.ShowDialog();
									retryDlg.Dispose();
								}

								// Cancel clears bit 2 on every device and leaves the loop, so
								// devices after this one are not processed.
								if( result == DialogResult.Cancel )
								{
									Trace.WriteLineIf( TrcSwitch.TraceWarning,
										"[AddFontForm.AddFontFormCollectButtonClick] Cancel to add font/form." );
									// Return attr
									foreach(FdDevInfo returnDevInfo in fdInfo.DevInfoList)
									{	
										if((returnDevInfo.Attribute & 2u) != 0)
										{
											returnDevInfo.Attribute &= ~2u;
										}
									}
									break;
								}
								else
								{
									Trace.WriteLineIf( TrcSwitch.TraceInfo,
										"[AddFontForm.AddFontFormCollectButtonClick] Success to add font/form." );
									// Setting succeeded !
									this.DialogResult = DialogResult.OK;
									// Bit 2 is cleared once this device is done.
									devInfo.Attribute = devInfo.Attribute & ~2u;
								}
							}
						}

						// Failed jobs from all processed devices are listed together after the
						// loop ends.
						if(isExistError)
						{
							ErrorJobListForm	errorJobListDlg = new ErrorJobListForm();
							errorJobListDlg.ErrorCollection = errDetailList;
							errorJobListDlg.IsAddOperate = true;
							try
							{
								errorJobListDlg.ShowDialog(this);
							}
							finally
							{
								errorJobListDlg.Dispose();
								errorJobListDlg = null;
							}
						}
					}
					else
					{
						// If the user declines the confirmation, bit 2 is cleared on all devices,
						// while the SENDJOB and 128 marks stay.
						foreach(FdDevInfo returnDevInfo in fdInfo.DevInfoList)
						{	
							if((returnDevInfo.Attribute & 2u) != 0)
							{
								returnDevInfo.Attribute &= ~2u;
							}
						}
					}
					confirmDlg.Dispose();
				}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}


		/// <summary>
		/// OpenAPISDKIFForm calls this for each failed job during a collective run. It records the
		/// job's detail and flags that the error list must be shown.
		/// </summary>
		void errorJobToDeivceHandler(object sender, ErrorJobToDeviceEventArgs e)
		{
			isExistError = true;
			errDetailList.Add( e.Detail );

		}

		/// <summary>
		/// Refreshes the button states first, then toggles the sort state and sorts, using the same
		/// toggle rule as FontFormListViewColumnClick.
		/// </summary>
		private void AddFontFormRegDeviceListViewColumnClick(object sender, ColumnClickEventArgs e)
		{
			try
			{
				UpdateEnableControlAddCollectivelyModeTab(CheckChange.Normal);
				AddCollectivelyDeviceListClickColumn = AddCollectivelyDeviceListClickColumn == e.Column ? -1 : e.Column;
				Trace.WriteLineIf( TrcSwitch.TraceInfo,
					"[MainForm.AddFontFormRegDeviceListViewColumnClick] e.Column : " + e.Column );
				AddFontFormRegDeviceListView.ListViewItemSorter = new AddFontFormRegDeviceListViewItemComparer(e.Column);
				AddFontFormRegDeviceListView.Sort();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Same as AddFontFormRegDeviceListViewColumnClick, for the font/form list.
		/// </summary>
		private void AddFontFormListViewColumnClick(object sender, ColumnClickEventArgs e)
		{
			try
			{
				UpdateEnableControlAddCollectivelyModeTab(CheckChange.Normal);

				AddCollectivelyFontListClickColumn = AddCollectivelyFontListClickColumn == e.Column ? -1 : e.Column;
				Trace.WriteLineIf( TrcSwitch.TraceInfo,
					"[MainForm.AddFontFormListViewColumnClick] e.Column : " + e.Column );
				AddFontFormListView.ListViewItemSorter = new AddFontFormListViewItemComparer(e.Column);
				AddFontFormListView.Sort();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		private void AddFontFormRegDeviceListViewSelectedIndexChanged(object sender, EventArgs e)
		{
			try{
				UpdateEnableControlAddCollectivelyModeTab(CheckChange.Normal);
	}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		private void AddFontFormListViewSelectedInedexChanged(object sender, EventArgs e)
		{
			try
			{
				UpdateEnableControlAddCollectivelyModeTab(CheckChange.Normal);
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// After every device is checked, On tells the update that a device is checked, so the run
		/// button turns on if a font row is checked.
		/// </summary>
		private void SelectAllDelDeviceListButtonClick(object sender, EventArgs e)
		{
			try
			{
				for(int i = 0; i < DeleteFontFormRegDeviceListView.Items.Count; i++)
				{
					DeleteFontFormRegDeviceListView.Items[i].Checked = true;
				}
				UpdateEnableControlDelCollectivelyModeTab(CheckChange.On,false,false);
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Off turns the run button off directly once every device is unchecked.
		/// </summary>
		private void ClearAllDelDeviceListButtonClick(object sender, EventArgs e)
		{
			try
			{
				for(int i = 0; i < DeleteFontFormRegDeviceListView.Items.Count; i++)
				{
					DeleteFontFormRegDeviceListView.Items[i].Checked = false;
				}
				UpdateEnableControlDelCollectivelyModeTab(CheckChange.Off,false,false);
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Loads the font/form list of one chosen device for the DeleteCollectively page.
		/// GetDeviceInfoForm returns an index into DevInfoList. The connection goes to the entry
		/// found by that device's IP address, or to a new temporary entry when none is found or the
		/// found one has bit 16 set. After OK, every path ends with no current device.
		/// </summary>
		private void RetrieveDeviceButtonClick(object sender, EventArgs e)
		{
			try
			{
				bool		bResult = false;

				GetDeviceInfoForm	getDeviceInfoDlg = new GetDeviceInfoForm(fdInfo);

				bResult = (getDeviceInfoDlg.ShowDialog() == DialogResult.OK) ? true : false;
				if(bResult)
				{
					fdInfo.ClearCurConDevInfo();

					int			nIndex = getDeviceInfoDlg.Index;
					FdDevInfo	devInfo = (FdDevInfo)fdInfo.DevInfoList[nIndex];

					devInfo.Attribute |= 2u;

					// The result of this lookup decides which entry carries bit 2 into the
					// connection.
					FdDevInfo	sDevInfo = fdInfo.GetDevInfoWithIpAddress(devInfo.IpAddress, true);
					if(sDevInfo == null || (sDevInfo.Attribute & 16u) != 0)
					{	
						// Create the temporary device.
						FdDevInfo	opendevInfo = new FdDevInfo();
						// The temporary entry takes the model name as its registered name and gets
						// Attribute 3, which is bits 1 and 2, so it appears in the collective
						// device lists after their next rebuild.
						opendevInfo.ModelName	 = devInfo.ModelName;
						opendevInfo.RegDevName = devInfo.ModelName;
						opendevInfo.IpAddress  = devInfo.IpAddress;
						opendevInfo.MacAddress = devInfo.MacAddress;
						opendevInfo.Attribute  = 3u;
						devInfo.Attribute &= ~2u;
						fdInfo.DevInfoList.Add( opendevInfo );
						devInfo = opendevInfo;
					}
					else
					{	
						// Bit 2 moves from the chosen entry to the matching one.
						devInfo.Attribute &= ~2u;
						sDevInfo.Attribute |= 2u;
						devInfo = sDevInfo;
					}

					OpenAPISDKIFForm	sdkForm = new OpenAPISDKIFForm(fdInfo, 8u);
					sdkForm.Show();
					sdkForm.Update();

					// Connect To OpenAPI
					bool	bAllFlg = false;
					// Runs the same connect, login and list sequence as Main's argument launch, on
					// the device chosen above.
					if(  !DevConnect( fdInfo.cls_lSDKv2, devInfo, false, ref bAllFlg ))
					{
						sdkForm.Close();
                        MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg15")
								+ "\r\n" + FdTxtResource.GetString("TeldaDor_String_FSErrorConfirmDeviceSupport"),
								FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Error );
					}
					else
					{
					devInfo.Attribute |= FDDBG_SDK_SDK_SEARCH_DUMMY;

					// Login to device
					if( !DevLogin( fdInfo.cls_lSDKv2, devInfo, false, ref bAllFlg ))
					{
						FdSDKIF.SDKDisConnect( fdInfo.cls_lSDKv2 );
						sdkForm.Close();
                        MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg15")
								+ "\r\n" + FdTxtResource.GetString("TeldaDor_String_FSErrorConfirmDeviceSupport"),
								FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Error );
					}
					else
					{
					devInfo.Attribute |= FDDBG_SDK_SDK_CONNECT_DUMMY;

					sdkForm.Close();

					DialogResult	result = DialogResult.None;
					if(OpenAPISDKIFForm.IsThreadAlive())
					{
						result = DialogResult.Cancel;
					}
					else
					{
						OpenAPISDKIFForm	sdkForm2 = new OpenAPISDKIFForm(fdInfo, 4u);
						result = sdkForm2.ShowDialog();
						sdkForm2.Dispose();
					}

					if( result == DialogResult.Cancel)
					{
						// Logout and Disconnect
						if( devInfo.IsProductModeMirage3rd() )
						{
							FdSDKIF.M3DevLogout( fdInfo.m3_ISDKv2 );
							FdSDKIF.M3SDKDisConnect( fdInfo.m3_ISDKv2 );
						}
						else
						{
							FdSDKIF.DevLogout( fdInfo.cls_lSDKv2 );
							FdSDKIF.SDKDisConnect( fdInfo.cls_lSDKv2 );
						}
                        MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg1")
                                + "\r\n" + FdTxtResource.GetString("TeldaDor_String_FSErrorConfirmDeviceSupport"),
                                FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

					}
					else
					{
						// Logout to device
						if( devInfo.IsProductModeMirage3rd() )
						{
							FdSDKIF.M3DevLogout( fdInfo.m3_ISDKv2 );
						}
						else
						{
							FdSDKIF.DevLogout( fdInfo.cls_lSDKv2 );
						}

						// Delete registration device
						fdInfo.ClearRegDevInfoDEL();

						// Convert DevInfoList to BinData
						fdInfo.DevInfoListToBinData();

						// Write Registry
						fdInfo.BinData.SetFdDataToBinRegistryKey();

						fdInfo.ClearCurConDevInfo();

						// Bit 128 lets ConfirmDevice accept this device later without
						// reconnecting.
						devInfo.Attribute |= 128u;

						// initialize
						InitializeDelCollectivelyModeDelFontFormListView();
						// Update enable item
						UpdateEnableControlDelCollectivelyModeTab(CheckChange.Normal,false,false);
						return;
					}
					}
					}
					// Reached after any connect, login or list failure. The current device is
					// cleared so that no half-open state remains.
					fdInfo.ClearCurConDevInfo();
					// Update enable item
					UpdateEnableControlDelCollectivelyModeTab(CheckChange.Normal,false,false);
					return;
				}
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Reads entries with Import, passing true, and appends them to DevFontInfoList3 marked as
		/// imported. A return value other than 1 shows an error, and nothing is added.
		/// </summary>
		private void ImportDelFontFormListButtonClick(object sender, EventArgs e)
		{
			try
			{
				OpenFileDialog	dialog = new OpenFileDialog();
				dialog.Title = FdResource.GetString("TeldaDor_String_FFListImportTitle200");
				dialog.Filter        = FdResource.GetString("TeldaDor_String_FFListFilter200");

				// Select the file
				if(dialog.ShowDialog() == DialogResult.OK)
				{
					ArrayList	 fdDevFontInfoList = new ArrayList();
					FdFontFormDataIO	fdFontFormDataIO = new FdFontFormDataIO();
					if(fdFontFormDataIO.Import(dialog.FileName, true,  ref fdDevFontInfoList) != 1)
					{
						Trace.WriteLineIf( TrcSwitch.TraceInfo,
							"[MainForm.ImportDelFontFormListButtonClick] Import");
						MessageBox.Show( FdResource.GetString("TeldaDor_String_ImportErrorMsg1"),
							FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error );
						return;
					}
					else
					{
						foreach(FdDevFontInfo fdDevFontInfo in fdDevFontInfoList)
						{
							// Import is cleared together with Deleting and then set again. Every
							// imported entry therefore ends with Import set and Deleting clear,
							// whatever the file held.
							fdDevFontInfo.ExecFlags &= ~(FdExecFlags.Import | FdExecFlags.Deleting);
							fdDevFontInfo.ExecFlags |= FdExecFlags.Import;
							fdInfo.DevFontInfoList3.Add(fdDevFontInfo);
						}
						MessageBox.Show( FdResource.GetString("TeldaDor_String_ImportErrorMsg2"),
							FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
							MessageBoxButtons.OK, 
							MessageBoxIcon.None );
						InitializeDelCollectivelyModeDelFontFormListView();
					}
				}
				UpdateEnableControlDelCollectivelyModeTab(CheckChange.Normal,false,false);
				dialog.Dispose();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Runs a collective delete. Checked font rows are marked Deleting, with imported rows
		/// validated first. Checked devices are confirmed through ConfirmDevice, and after the user
		/// confirms, each confirmed device is processed through the progress dialog in bulk mode.
		/// The first validation failure, or a -1 from ConfirmDevice, ends the run, and failed jobs
		/// are shown together at the end.
		/// </summary>
		private void DeleteFontFormCollectButtobuttonClick(object sender, EventArgs e)
		{
			try
			{

				// Holds the IDs of the imported PCL5 rows seen so far, so duplicates within this
				// run can be rejected.
				ArrayList	intIDArray = new ArrayList();

				// Deleting is cleared on every entry first, so only the rows checked now end up
				// marked.
				foreach(FdDevFontInfo fdDevFontInfo in fdInfo.DevFontInfoList3)
				{
					fdDevFontInfo.ExecFlags &= ~FdExecFlags.Deleting;
				}

				// Check the fonts/forms to be deleted
				foreach(ListViewItem fontFormItem in DeleteFontFormListView.CheckedItems)
				{
					int	index = Convert.ToInt32( fontFormItem.Tag );

					FdDevFontInfo	fontInfo = (FdDevFontInfo)fdInfo.DevFontInfoList3[index];

					// Only imported rows are validated; rows fetched from a device are marked
					// without any checks.
					if( (fontInfo.ExecFlags & FdExecFlags.Import) != 0 )
					{
						// && binds tighter than ||, so this condition reads as (PS and Name null)
						// or (PS and Name empty).
						if(fontInfo.PdlType == FdPdlType.PS && fontInfo.Name == null || fontInfo.PdlType == FdPdlType.PS && fontInfo.Name == "") 
						{
							MessageBox.Show( FdResource.GetString("TeldaDor_String_MNFontLVHeader05") + FdResource.GetString("TeldaDor_String_FSErrorMsg5") + GetDelErrorFontInfo( fontInfo ), 
								FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Exclamation );
							return;
						}

						if(fontInfo.PdlType == FdPdlType.Unknown)
						{
							MessageBox.Show( FdResource.GetString("TeldaDor_String_MNFontLVHeader01") + FdResource.GetString("TeldaDor_String_FSErrorMsg5") + GetDelErrorFontInfo( fontInfo ), 
								FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Error );
							Trace.WriteLineIf( TrcSwitch.TraceError, 
								"[FontSettingForm.FontSettingOKButtonClick] Invalid eFileFormat ");
							return;
						}

						if(fontInfo.FileType == FdFileType.Unknown)
						{
							MessageBox.Show( FdResource.GetString("TeldaDor_String_MNFontLVHeader02") + FdResource.GetString("TeldaDor_String_FSErrorMsg5") + GetDelErrorFontInfo( fontInfo ), 
								FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Error );
							Trace.WriteLineIf( TrcSwitch.TraceError, 
								"[FontSettingForm.FontSettingOKButtonClick] Invalid eFileFormat ");
							return;
						}

						if(fontInfo.PdlType == FdPdlType.PCL5)
						{
							// Example: checked imported rows with Id 5 and -5 both give 5, so the
							// second is rejected with the same message as an out-of-range ID. Each
							// ID is added to the list before the range check.
							int	idWork = Math.Abs(fontInfo.Id);

							foreach(int imsi in intIDArray)
							{
								if(imsi == idWork)
								{
									MessageBox.Show( FdResource.GetString("TeldaDor_String_FSWarningMsg100") + GetDelErrorFontInfo( fontInfo ), 
										FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
										MessageBoxButtons.OK, 
										MessageBoxIcon.Error );
									return;
								}
							}
							intIDArray.Add(idWork);

							if( idWork < 0 || 32767 < idWork )
							{
								MessageBox.Show( FdResource.GetString("TeldaDor_String_FSWarningMsg100") + GetDelErrorFontInfo( fontInfo ), 
									FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Error );
								return;
							}
						}
						if(fontInfo.Source == FdSource.Unknown)
						{
							MessageBox.Show( FdResource.GetString("TeldaDor_String_MNFontLVHeader03") + FdResource.GetString("TeldaDor_String_FSErrorMsg5") + GetDelErrorFontInfo( fontInfo ), 
								FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Error );
							return;
						}
					}
					// Every checked row, imported or not, ends up marked Deleting.
					fontInfo.ExecFlags |= FdExecFlags.Deleting;
				}

				// Reset the device flags
				foreach(FdDevInfo devInfo in fdInfo.DevInfoList)
				{
					// Bit 2 and bit 256 (the SENDJOB mark) are cleared on every device before
					// confirmation, so only the devices confirmed next are processed.
					devInfo.Attribute &= ~2u;
					devInfo.Attribute &= ~256u;
				}
				// Change setting
				UpdateEnableControlAddCollectivelyModeTab(CheckChange.Normal);

				// Confirm the devices
				bool bDevicecCheck = false;
				foreach(ListViewItem item in DeleteFontFormRegDeviceListView.CheckedItems)
				{
					int			nDevIndex = Convert.ToInt32( item.Tag );

					FdDevInfo	devInfo = (FdDevInfo)fdInfo.DevInfoList[nDevIndex];

					// Confirmation model
					int			devConfirmResult = ConfirmDevice( ref devInfo );
					fdInfo.DevInfoList[nDevIndex] = devInfo;

					// Handles the result the same way as the add run: 1 marks the device, 0 skips
					// it, and -1 stops the run.
					if( devConfirmResult == 1 )
					{
						((FdDevInfo)fdInfo.DevInfoList[nDevIndex]).Attribute |= FDDBG_SDK_SENDJOB_DUMMY;
						((FdDevInfo)fdInfo.DevInfoList[nDevIndex]).Attribute |= 128u;
						bDevicecCheck = true;
					}
					else if( devConfirmResult == 0 )
					{
						// CANCEL
						((FdDevInfo)fdInfo.DevInfoList[nDevIndex]).Attribute &= ~256u;
					}
					else
					{
						// ERROR
						return;
					}
				}

				if(!bDevicecCheck)
				{
					return;
				}

				bool bDeleteCheck = false;
				ConfirmDeleteFontForm2		confirmDlg =  new ConfirmDeleteFontForm2(fdInfo);
				{	
					bDeleteCheck = (confirmDlg.ShowDialog() == DialogResult.OK) ? true : false;
				}

				if(bDeleteCheck)
				{

					isExistError = false;
					errDetailList = new FdErrorDetailsJobCollection();

					foreach(FdDevInfo devInfo in fdInfo.DevInfoList)
					{
						// Font processing to device
						if( (devInfo.Attribute & 2u) != 0 ||
							(devInfo.Attribute & FDDBG_SDK_SENDJOB_DUMMY) != 0 )
						{
							devInfo.Attribute |= 2u;
							DialogResult	result = DialogResult.None;

							// Wait for the other thread
							bool	bFlg2 = true;
							// Same wait as the add run: up to three checks about a second apart,
							// then this device is given up.
							for(int i = 3; 0 < i; i--)
							{
								bFlg2 = OpenAPISDKIFForm.IsThreadAlive();
								if(bFlg2)
								{
									if(i <= 1)
									{
										break;
									}
									Thread.Sleep(1000);//wait 1 second
								}
								else
								{
									break;
								}
							}

							if(bFlg2)
							{
								string	detail = FdResource.GetString("TeldaDor_String_OAPIErrorMsg20") + "\n\n"
									+ FdResource.GetString("TeldaDor_String_CDRegDevLVHeader1") + " : " 
									+ devInfo.RegDevName;
								MessageBox.Show(detail,
									FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Warning );
		    					result = DialogResult.Cancel;
							}
							else
							{
								OpenAPISDKIFForm	retryDlg = new OpenAPISDKIFForm(fdInfo, 2u);
								retryDlg.IsBulkProcess = true;
								// The handler is attached before ShowDialog so that every failed
								// job during this device's run is collected.
								retryDlg.ErrorJobEvent += new OpenAPISDKIFForm.ErrorJobToDeviceDelegete( errorJobToDeivceHandler );
								result = retryDlg.ShowDialog();
								retryDlg.Dispose();
							}
							//user input
							if( result == DialogResult.Cancel )
			    			{
			    				// Cancel clears the Deleting marks through ClearDeletingFont,
			    				// clears bit 2 on every device and skips the remaining devices.
			    				Trace.WriteLineIf( TrcSwitch.TraceWarning,
									"[MainForm.DeleteFontFormCollectButtobuttonClick] Cancel to delete font/form.");

			    				// Initial
			    				fdInfo.ClearDeletingFont();
			    				// return attr
			    				foreach(FdDevInfo returnDevInfo in fdInfo.DevInfoList)
			    				{	
			    					if((returnDevInfo.Attribute & 2u) != 0)
			    					{
			    						returnDevInfo.Attribute &= ~2u;
			    					}
			    				}
			    				break;
			    			}
			    			else
			    			{
								Trace.WriteLineIf( TrcSwitch.TraceInfo,
									"[MainForm.DeleteFontFormCollectButtobuttonClick] Success to delete font/form.");

			    				// Setting succeeded !
			    				DialogResult		= DialogResult.OK;
								devInfo.Attribute = devInfo.Attribute & ~2u;
							}
						}
					}

					// Unlike the add run, the error list is shown without this form as its owner.
					if(isExistError)
					{
						ErrorJobListForm	errorJobListDlg = new ErrorJobListForm();
						errorJobListDlg.ErrorCollection = errDetailList;
						try
						{
							errorJobListDlg.ShowDialog();
						}
						finally
						{
							errorJobListDlg.Dispose();
							errorJobListDlg = null;
						}
					}
				}

				confirmDlg.Dispose();
				}
			catch
			{
				// This catch has no exception variable, so only a fixed message is traced, without
				// the exception's details.
				Trace.WriteLineIf( TrcSwitch.TraceError,
					"[DeleteFontForm.DeleteFontFormCollectButtobuttonClick] Exception");
			}
		}

		/// <summary>
		/// Updates the buttons, then toggles the sort state and sorts, as the other column handlers
		/// do.
		/// </summary>
		private void DeleteFontFormRegDeviceListViewColumnClick(object sender, ColumnClickEventArgs e)
		{
			try
			{
				UpdateEnableControlDelCollectivelyModeTab(CheckChange.Normal,false,true); 
				DeleteCollectivelyDeviceListClickColumn = DeleteCollectivelyDeviceListClickColumn == e.Column ? -1 : e.Column;
				Trace.WriteLineIf( TrcSwitch.TraceInfo,
					"[MainForm.DeleteFontFormRegDeviceListViewColumnClick] e.Column : " + e.Column );
				DeleteFontFormRegDeviceListView.ListViewItemSorter = new DeleteFontFormRegDeviceListViewItemComparer(e.Column);
				DeleteFontFormRegDeviceListView.Sort();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		private void DeleteFontFormListViewColumnClick(object sender, ColumnClickEventArgs e)
		{
			try
			{
				UpdateEnableControlDelCollectivelyModeTab(CheckChange.Normal,false,false);

				DeleteCollectivelyFontListClickColumn = DeleteCollectivelyFontListClickColumn == e.Column ? -1 : e.Column;
				Trace.WriteLineIf( TrcSwitch.TraceInfo,
					"[MainForm.DeleteFontFormListViewColumnClick] e.Column : " + e.Column );
					DeleteFontFormListView.ListViewItemSorter = new DeleteFontFormListViewItemComparer(e.Column);
					DeleteFontFormListView.Sort();
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		private void DeleteFontFormRegDeviceListViewSelectedIndexChanged(object sender, EventArgs e)
		{
			try{
				UpdateEnableControlDelCollectivelyModeTab(CheckChange.Normal,false,true);
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		private void DeleteFontFormListViewSelectedIndexChnaged(object sender, EventArgs e)
		{
			try{
				UpdateEnableControlDelCollectivelyModeTab(CheckChange.Normal,false,false);
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// KeyPreview is on, so the form sees keys before its controls do. Escape is only traced
		/// and closes nothing.
		/// </summary>
		private void MainFormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Escape)
				{
					Trace.WriteLineIf( TrcSwitch.TraceInfo, "[MainForm.MainFormKeyDown] Press ESC key.");
				}
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Shows the tool title followed by the model and IP address in AddDelete mode with a
		/// current device, and only the title otherwise. The model name is split on spaces, every
		/// word that matches an oldString entry (ignoring case) is dropped, and the rest is joined
		/// with single spaces.
		/// </summary>
		private void SetMainFormTitle()
		{
			try
			{
				FdDevInfo   fdDevInfo = fdInfo.GetCurConDevInfo();

				if(startupMode == StartupMode.AddDelete && fdDevInfo != null)
					//Store Mode && Device Information
				{
					// Example: ModelName 'Generic X 100' gives 'X 100'. If every word is dropped,
					// lstModelName stays null and the model part of the title is empty. A null
					// ModelName throws in Split, and the title stays as it was.
					string[]	 oldString = {"syvoza", "jalnevo","bizhub","generic"};
					string		 modelName = fdDevInfo.ModelName;
					string   befTrimModelName = " ";
					char[]    trimModelName = befTrimModelName.ToCharArray();
					string[]   splitModelName = null;
					string   lstModelName = null;
				    Trace.WriteLineIf( TrcSwitch.TraceInfo,
						"[MainForm.SetMainFormTitle] Model Name : " + modelName );
					
					// Splitting on a single space keeps empty tokens, so a double space in the
					// name is still a double space in the title.
					splitModelName = modelName.Split(trimModelName);

					foreach(string work in splitModelName)
					{
						string		workLow = work.ToLower();

						bool	bExist = false;
						foreach(string patch in oldString)
						{
							if(patch == workLow)
							{
								bExist = true;
								break;
							}
						}

						if(!bExist)
						{
							if(lstModelName == null)
							{
								lstModelName = work;
							}
							else
							{
								lstModelName = lstModelName + " " + work;
							}
						}
					}

					Trace.WriteLineIf( TrcSwitch.TraceInfo,
						"[MainForm.SetMainFormTitle] Showing Model Name : "
						+ lstModelName + ", IP address : " + fdDevInfo.IpAddress );
 
					//Model and IP
					this.Text = String.Format("{0} - ({1} : {2})",
						FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
						lstModelName,fdDevInfo.IpAddress);
				}
				else
				{
					this.Text = FdResource.GetString("TeldaDor_String_TITLEMessageBox");
				}
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Keeps cultureUI when it is ja, en, fr, de, it or es in any letter case, leaving its
		/// original case. 'def' and every other value are replaced by the display language from the
		/// registry, and the two cases differ only in their trace message. A null value throws in
		/// ToLower, the catch traces it, and cultureUI stays null.
		/// </summary>
		private static void CheckCultureUI(ref string cultureUI)
		{
			try
			{
				string	LowerCultureUI = cultureUI.ToLower();

				if(  string.CompareOrdinal( LowerCultureUI , "ja"      ) == 0 || string.CompareOrdinal( LowerCultureUI , "en"      ) == 0
					|| string.CompareOrdinal( LowerCultureUI , "fr"      ) == 0 || string.CompareOrdinal( LowerCultureUI , "de"      ) == 0
					|| string.CompareOrdinal( LowerCultureUI , "it"      ) == 0 || string.CompareOrdinal( LowerCultureUI , "es"      ) == 0 )
				{
					Trace.WriteLineIf( TrcSwitch.TraceInfo,
						"[MainForm.CheckCultureUI] " +
						"Valid CultureUI : " + cultureUI);
				}
				else if( string.CompareOrdinal( LowerCultureUI , "def"     ) == 0 )
				{
					cultureUI = FdRegIO.GetDisplayLang();

					Trace.WriteLineIf( TrcSwitch.TraceInfo,
						"[MainForm.CheckCultureUI] " +
						"Change to default CultureUI : " + cultureUI );
				}
				else
				{
					cultureUI = FdRegIO.GetDisplayLang();

					Trace.WriteLineIf( TrcSwitch.TraceInfo,
						"[MainForm.CheckCultureUI] " +
						"Invalid CultureUI and change to default CultureUI :" + cultureUI);
				}
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Shows startupMode in the three radio-checked Mode items. The menu handlers test Checked
		/// to skip switching to the mode that is already active, so this must be called every time
		/// startupMode changes.
		/// </summary>
		private void SetMenuItemSelectMode()
		{
			try
			{
				if(startupMode == StartupMode.AddDelete)
				{
					this.MenuItemAddDelete.Checked = true;
 					this.MenuItemAddCollect.Checked = false;
					this.MenuItemDeleteCollect.Checked = false;
				}
				else if(startupMode == StartupMode.AddCollectively)
				{
					this.MenuItemAddDelete.Checked = false;
 					this.MenuItemAddCollect.Checked = true;
					this.MenuItemDeleteCollect.Checked = false;
				}
				else
				{
					this.MenuItemAddDelete.Checked = false;
 					this.MenuItemAddCollect.Checked = false;
					this.MenuItemDeleteCollect.Checked = true;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, e.ToString() );
			}
		}

		/// <summary>
		/// Applies the shared form style once the form has loaded.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			FdComFunc.InitFormStyle(this);
		}

		/// <summary>
		/// Runs before the check state changes, so CheckedItems still counts the old state.
		/// Example: with one device checked, unchecking it gives a count of 1 with NewValue
		/// Unchecked, which is Off; with none checked, checking one gives On.
		/// </summary>
		private void AddFontFormRegDeviceListView_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			try
			{
				CheckChange	eCheckChange = CheckChange.Normal;
				if(e.NewValue == CheckState.Unchecked && AddFontFormRegDeviceListView.CheckedItems.Count == 1)
				{
					eCheckChange = CheckChange.Off;
				}
				else if( e.NewValue == CheckState.Checked && AddFontFormRegDeviceListView.CheckedItems.Count == 0 )
				{
					eCheckChange = CheckChange.On;
				}
				UpdateEnableControlAddCollectivelyModeTab(eCheckChange);
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Makes sure a device can be used in a collective run and returns 1 when it can, 0 when
		/// connecting failed or was cancelled, or -1 when the user chose in a password dialog to
		/// stop the run. A device that already has bit 128 set returns 1 at once. Otherwise the
		/// method connects, logs in, runs the progress dialog and closes the session in every case.
		/// On success it also sets this form's DialogResult to OK.
		/// </summary>
		private int ConfirmDevice( ref FdDevInfo fdDevInfo )
		{
			bool bTsetFlg = false;
			bool bError = false;
			
			if((fdDevInfo.Attribute & 128u) == 0)
			{
				// Login To device
				fdDevInfo.Attribute |= 2u;

				OpenAPISDKIFForm		sdkForm = new OpenAPISDKIFForm(fdInfo, 8u);
				sdkForm.Show();
				sdkForm.Update();

				// OpenApi obj
				fdInfo.cls_lSDKv2 = new OpenApiSDKv3();
				// Each unconfirmed device gets a new OpenApiSDKv3 in fdInfo.cls_lSDKv2, so no
				// session state from the previous device is reused.
				fdInfo.cls_lSDKv2.Initialize();

				// Connect
				if(  !DevConnect( fdInfo.cls_lSDKv2, fdDevInfo, false, ref bTsetFlg ) )
				{
					sdkForm.Close();
                    MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg15")
								+ "\r\n" + FdTxtResource.GetString("TeldaDor_String_FSErrorConfirmDeviceSupport"),
								FdResource.GetString("TeldaDor_String_TITLEMessageBox"), 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Error );
					bError = true;
				}
				else
				{
				fdDevInfo.Attribute |= FDDBG_SDK_SDK_SEARCH_DUMMY;

                // login
                if (!DevLogin(fdInfo.cls_lSDKv2, fdDevInfo, false, ref bTsetFlg))
                {
                    FdSDKIF.SDKDisConnect(fdInfo.cls_lSDKv2);
                    sdkForm.Close();
                    MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg15")
                                + "\r\n" + FdTxtResource.GetString("TeldaDor_String_FSErrorConfirmDeviceSupport"),
                                FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                    bError = true;
                }
				else
				{
				fdDevInfo.Attribute |= FDDBG_SDK_SDK_CONNECT_DUMMY;

                // close
                sdkForm.Close();

				DialogResult	result = DialogResult.None;
				if(OpenAPISDKIFForm.IsThreadAlive())
				{
					result = DialogResult.Cancel;
				}
				else
				{
					OpenAPISDKIFForm	sdkForm2 = new OpenAPISDKIFForm(fdInfo, 9u);
					result = sdkForm2.ShowDialog();
					sdkForm2.Dispose();
				}

				if( result == DialogResult.Cancel)
				{
					// Logout and Disconnect
					if( fdDevInfo.IsProductModeMirage3rd() )
					{
						FdSDKIF.M3DevLogout( fdInfo.m3_ISDKv2 );
						FdSDKIF.M3SDKDisConnect( fdInfo.m3_ISDKv2 );
					}
					else
					{
						FdSDKIF.DevLogout( fdInfo.cls_lSDKv2 );
						FdSDKIF.SDKDisConnect( fdInfo.cls_lSDKv2 );
					}
                    MessageBox.Show(FdResource.GetString("TeldaDor_String_OAPIErrorMsg1")
                                + "\r\n" + FdTxtResource.GetString("TeldaDor_String_FSErrorConfirmDeviceSupport"),
                                FdResource.GetString("TeldaDor_String_TITLEMessageBox"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
					bError = true;
				}
				else
				{
					// Logout and Disconnect
					if( fdDevInfo.IsProductModeMirage3rd() )
					{
						FdSDKIF.M3DevLogout( fdInfo.m3_ISDKv2 );
						FdSDKIF.M3SDKDisConnect( fdInfo.m3_ISDKv2 );
					}
					else
					{
						FdSDKIF.DevLogout( fdInfo.cls_lSDKv2 );
						FdSDKIF.SDKDisConnect( fdInfo.cls_lSDKv2 );
					}

					// After a successful list step, devices marked for removal are dropped, the
					// list is saved to the registry and bit 2 is cleared.
					fdInfo.ClearRegDevInfoDEL();
					fdInfo.DevInfoListToBinData();
					fdInfo.BinData.SetFdDataToBinRegistryKey();
					fdDevInfo.Attribute &= ~2u;
				}
				}
				}
			}

			// On failure the current device is cleared. bTsetFlg, which DevConnect or DevLogin
			// sets when the user chose to stop, turns the result into -1.
			if( !bError )
			{
				this.DialogResult = DialogResult.OK;
				return 1;
			}

			fdInfo.ClearCurConDevInfo();

			if(bTsetFlg)
			{
				return -1;
			}
			return 0;

		}

		/// <summary>
		/// After every font row is checked, On with bCheckFont true counts any font as checked, so
		/// the run button turns on if a device is checked.
		/// </summary>
		private void SelectAllDelFontListButton_Click(object sender, EventArgs e)
		{
			try
			{
				for(int i = 0; i < DeleteFontFormListView.Items.Count; i++)
				{
					DeleteFontFormListView.Items[i].Checked = true;
				}
				
				UpdateEnableControlDelCollectivelyModeTab(CheckChange.On,true,false);
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}

		}

		/// <summary>
		/// Off turns the run button off once every font row is unchecked.
		/// </summary>
		private void ClearAllDelFontListButton_Click(object sender, EventArgs e)
		{
			try
			{
				for(int i = 0; i < DeleteFontFormListView.Items.Count; i++)
				{
					DeleteFontFormListView.Items[i].Checked = false;
				}
				
				UpdateEnableControlDelCollectivelyModeTab(CheckChange.Off,true,false);
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Uses the same before-change logic as the add page. false marks the device list as the
		/// source, so On counts any device as checked.
		/// </summary>
		private void DeleteFontFormRegDeviceListView_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			try
			{
				CheckChange	eCheckChange = CheckChange.Normal;
				if(e.NewValue == CheckState.Unchecked && DeleteFontFormRegDeviceListView.CheckedItems.Count == 1)
				{
					eCheckChange = CheckChange.Off;
				}
				else if( e.NewValue == CheckState.Checked && DeleteFontFormRegDeviceListView.CheckedItems.Count == 0 )
				{
					eCheckChange = CheckChange.On;
				}

				UpdateEnableControlDelCollectivelyModeTab(eCheckChange,false,false);
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Uses the same before-change logic as the device list. true marks the font list as the
		/// source, so On counts any font row as checked.
		/// </summary>
		private void DeleteFontFormListView_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			try
			 {
				CheckChange	eCheckChange = CheckChange.Normal;
				if(e.NewValue == CheckState.Unchecked && DeleteFontFormListView.CheckedItems.Count == 1)
				{
					eCheckChange = CheckChange.Off;
				}
				else if( e.NewValue == CheckState.Checked && DeleteFontFormListView.CheckedItems.Count == 0 )
				{
					eCheckChange = CheckChange.On;
				}

				UpdateEnableControlDelCollectivelyModeTab(eCheckChange,true,false);
			}
			catch(Exception except)
			{
				Trace.WriteLineIf( TrcSwitch.TraceError, except.ToString() );
			}
		}

		/// <summary>
		/// Update forces any pending repaint of the device list when focus leaves it.
		/// </summary>
		private void DeleteFontFormRegDeviceListView_Leave(object sender, EventArgs e)
		{
            DeleteFontFormRegDeviceListView.Update();
		}

		/// <summary>
		/// Refreshes the DeleteCollectively buttons whenever the font list gets focus.
		/// </summary>
		private void DeleteFontFormListView_Enter(object sender, EventArgs e)
		{
			UpdateEnableControlDelCollectivelyModeTab(CheckChange.Normal,false,false);
		}

		/// <summary>
		/// Refreshes the AddCollectively buttons whenever the device list gets focus.
		/// </summary>
		private void AddFontFormRegDeviceListView_Enter(object sender, EventArgs e)
		{
			UpdateEnableControlAddCollectivelyModeTab(CheckChange.Normal);
		}

		private void MenuItemFile_Click(object sender, EventArgs e)
		{

		}

		private void AddDeleteModeGroupBox_Enter(object sender, EventArgs e)
		{

		}

		private void DeleteCollectModeGroupBox_Enter(object sender, EventArgs e)
		{
			
		}

		private void DeviceNameTextBox_TextChanged(object sender, EventArgs e)
		{

		}

		private void DeleteCollectTabPage_Click(object sender, EventArgs e)
		{
			
		}
	}
}
