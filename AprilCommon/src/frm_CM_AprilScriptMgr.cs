/*
 * A Windows Forms editor for script text. The user builds a script in a multiline text box by
 * inserting bracketed tokens at the caret from feature buttons, opens and saves script files, and
 * runs the text through AprilScriptMgr.InterpretStringScript. The constructor fills the two combo
 * boxes, and the Load handler then replaces the designer captions with LocalMgr strings. Open sets
 * cSelectedPath and Clear resets it. Exceptions from running and saving go to LogMgr.
 */
using System;

namespace April.Common
{
	/// <summary>
	/// Holds no script state of its own beyond the text box contents, the status label and
	/// cSelectedPath.
	/// </summary>
	public class frm_CM_AprilScriptMgr: AprilFormBase
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.TextBox tbScript;
		private System.Windows.Forms.Button btnRun;
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.GroupBox gbFeatures;
		private System.Windows.Forms.GroupBox gbFile;
		private System.Windows.Forms.Button fileBtnMove;
		private System.Windows.Forms.Button fileBtnCopy;
		private System.Windows.Forms.Button fileBtnCreate;
		private System.Windows.Forms.Button fileBtnDelete;
		private System.Windows.Forms.GroupBox gbDirectory;
		private System.Windows.Forms.Button directoryBtnMove;
		private System.Windows.Forms.Button directoryBtnCreate;
		private System.Windows.Forms.Button directoryBtnDelete;
		private System.Windows.Forms.GroupBox gbDeclare;
		private System.Windows.Forms.Button declareBtnStart;
		private System.Windows.Forms.Button declareBtnEnd;
		private System.Windows.Forms.GroupBox gbDownload;
		private System.Windows.Forms.Button downloadBtnFile;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.GroupBox gbEtc;
		private System.Windows.Forms.Button etcBtnTo;

		private System.Windows.Forms.GroupBox gbCommonPaths;
		/// <summary>
		/// Lists Environment.SpecialFolder values, filled in the constructor. Its text is inserted
		/// as an uppercased [%NAME%] token.
		/// </summary>
		private System.Windows.Forms.ComboBox cpCb;
		private System.Windows.Forms.Button cpBtnAdd;
		private System.Windows.Forms.Button etcBtnUnzip;
		private System.Windows.Forms.GroupBox gbCommonVariable;
		/// <summary>
		/// Lists fixed variable names. Its text is inserted as an uppercased [%NAME%] token.
		/// </summary>
		private System.Windows.Forms.ComboBox cvCb;
		private System.Windows.Forms.Button cvBtnAdd;

		/// <summary>
		/// Selected Path
		/// </summary>
		public string cSelectedPath = string.Empty;

		/// <summary>
		/// Initialize
		/// </summary>
		public frm_CM_AprilScriptMgr()
		{
			InitializeComponent();
			// The title is the localized caption followed by the DLL version in brackets, set once
			// at construction.
			this.Text = LocalMgr.frm_CM_AprilScriptMgr_ApsTitle + " [ DLL : " + AprCommon.DataLinkObject.DLL_VERSION + " ]";

			//Common Paths
			cpCb.Items.Clear();
			// Items are the enum values themselves, so the combo shows their names, and
			// cpBtnAdd_Click reads that name back through cpCb.Text.
			foreach(Environment.SpecialFolder item in Enum.GetValues(typeof(Environment.SpecialFolder)))
			{
				cpCb.Items.Add(item);
			}
			// Setting Sorted after the items are added reorders the existing entries
			// alphabetically by their displayed text.
			cpCb.Sorted = true;

			//Common Variable
			cvCb.Items.Add("APPLICATION_EXENAME");
			cvCb.Items.Add("APPLICATION_EXENAME_WITHOUT_EXTENSION");
			cvCb.Items.Add("APPLICATION_LOCATION");
			cvCb.Items.Add("APPLICATION_LOCATION_WITHOUT_EXENAME");
			cvCb.Items.Add("APPLICATION_NAME");
			cvCb.Items.Add("APPLICATION_VERSION");
			cvCb.Items.Add("DLL_NAME");
			cvCb.Items.Add("DLL_NAMESPACE");
			cvCb.Items.Add("DLL_VERSION");
			cvCb.Items.Add("MACHINE_NAME");
			cvCb.Sorted = true;
		}

		#region Form Event

		/// <summary>
		/// Form Load
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frm_CM_AprilScriptMgr_Load(object sender, System.EventArgs e)
		{
			// Load runs after the constructor, so these assignments override the English texts set
			// in InitializeComponent, such as "Selected :".
			lblStatus.Text = LocalMgr.frm_CM_AprilScriptMgr_lblStatus;

			//btn
			btnClear.Text = LocalMgr.frm_CM_AprilScriptMgr_btnClear;
			btnRun.Text = LocalMgr.frm_CM_AprilScriptMgr_btnRun;
			btnOpen.Text = LocalMgr.frm_CM_AprilScriptMgr_btnOpen;
			btnSave.Text = LocalMgr.frm_CM_AprilScriptMgr_btnSave;
			//gb
			gbFeatures.Text = LocalMgr.frm_CM_AprilScriptMgr_gbFeatures;
			gbDeclare.Text = LocalMgr.frm_CM_AprilScriptMgr_gbDeclare;
			declareBtnStart.Text = LocalMgr.frm_CM_AprilScriptMgr_declareBtnStart;
			declareBtnEnd.Text = LocalMgr.frm_CM_AprilScriptMgr_declareBtnEnd;
			gbDirectory.Text = LocalMgr.frm_CM_AprilScriptMgr_gbDirectory;
			directoryBtnCreate.Text = LocalMgr.frm_CM_AprilScriptMgr_directoryBtnCreate;
			directoryBtnDelete.Text = LocalMgr.frm_CM_AprilScriptMgr_directoryBtnDelete;
			directoryBtnMove.Text = LocalMgr.frm_CM_AprilScriptMgr_directoryBtnMove;
			gbFile.Text = LocalMgr.frm_CM_AprilScriptMgr_gbFile;
			fileBtnCreate.Text = LocalMgr.frm_CM_AprilScriptMgr_fileBtnCreate;
			fileBtnDelete.Text = LocalMgr.frm_CM_AprilScriptMgr_fileBtnDelete;
			fileBtnCopy.Text = LocalMgr.frm_CM_AprilScriptMgr_fileBtnCopy;
			fileBtnMove.Text = LocalMgr.frm_CM_AprilScriptMgr_fileBtnMove;
			gbDownload.Text = LocalMgr.frm_CM_AprilScriptMgr_gbDownload;
			downloadBtnFile.Text = LocalMgr.frm_CM_AprilScriptMgr_downloadBtnFile;
			gbEtc.Text = LocalMgr.frm_CM_AprilScriptMgr_gbEtc;
			etcBtnTo.Text = LocalMgr.frm_CM_AprilScriptMgr_etcBtnTo;
			etcBtnUnzip.Text = LocalMgr.frm_CM_AprilScriptMgr_etcBtnUnzip;
			gbCommonPaths.Text = LocalMgr.frm_CM_AprilScriptMgr_gbCommonPaths;
			cpBtnAdd.Text = LocalMgr.frm_CM_AprilScriptMgr_cpBtnAdd;
			gbCommonVariable.Text = LocalMgr.frm_CM_AprilScriptMgr_gbCommonVariable;
			cvBtnAdd.Text = LocalMgr.frm_CM_AprilScriptMgr_cvBtnAdd;
		}
		#endregion

		#region Button Events

		/// <summary>
		/// Clear
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClear_Click(object sender, EventArgs e)
		{
			// Restores the same empty state that a cancelled Open produces: blank editor, no
			// selected path, and the status caption followed by NEWLINE with no path.
			tbScript.Clear();
			cSelectedPath = string.Empty;
			lblStatus.Text = LocalMgr.frm_CM_AprilScriptMgr_lblStatus + NEWLINE;
		}

		/// <summary>
		/// Run
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRun_Click(object sender, EventArgs e)
		{
			try
			{
                // The stopwatch starts before the wait screen appears, so the reported time
                // includes showing it. On an exception, the stopwatch is left running and no
                // completion message is shown. The wait screen is still closed in the catch.
                StopwatchMgr.Start();
                ShowWaitScreen();

                // The entire text box contents are passed, not just the selection.
                AprilScriptMgr.InterpretStringScript(tbScript.Text);

                CloseWaitScreen();
                StopwatchMgr.Stop();
                MsgBoxOK(LocalMgr.frm_CM_AprilScriptMgr_Run_Completed + StopwatchMgr.GetTime(), "Information", true);
            }
			catch (Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
				CloseWaitScreen();
			}
		}

		/// <summary>
		/// Open APS File
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOpen_Click(object sender, EventArgs e)
		{
			// An empty result is treated as a cancelled dialog. The status is reset, while the
			// editor text and cSelectedPath keep their previous values.
			string cPath = ShowOpenFileDialog(LocalMgr.frm_CM_AprilScriptMgr_SelectApsTitle, LocalMgr.frm_CM_AprilScriptMgr_ApsFilter);
			if(cPath.IsNullOrEmpty())
			{
				lblStatus.Text = LocalMgr.frm_CM_AprilScriptMgr_lblStatus + NEWLINE;
				return;
			}

			// For example, choosing C:\a.aps makes the status read the caption, a line break, then
			// C:\a.aps.
			lblStatus.Text = LocalMgr.frm_CM_AprilScriptMgr_lblStatus + NEWLINE + cPath; 
			cSelectedPath = cPath;
			// Loading replaces the whole editor text with the file contents.
			tbScript.Text = FileMgr.Open(cSelectedPath);
		}

		/// <summary>
		/// Save APS File
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSave_Click(object sender, EventArgs e)
		{
			// Save always asks for a path with an empty default file name. It does not reuse
			// cSelectedPath, and it does not update that field or the status label.
			string cPath = ShowSaveFileDialog(LocalMgr.frm_CM_AprilScriptMgr_SaveApsTitle, string.Empty, LocalMgr.frm_CM_AprilScriptMgr_ApsFilter);
			if(!cPath.IsNullOrEmpty())
			{
				// A failed write throws and is logged, so the saved message follows only a write
				// that worked.
				try
				{
					FileMgr.Write(cPath, tbScript.Text, true);
					MsgBoxOK(LocalMgr.frm_CM_AprilScriptMgr_FileSavedTo + cPath, "Information", true);
				}
				catch (Exception ex)
				{
					LogMgr.Write(AprCommon.DataLinkObject, ex);
				}
			}
		}

		/// <summary>
		/// Declare Start
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void declareBtnStart_Click(object sender, EventArgs e)
		{
			// Assigning SelectedText replaces the current selection, or inserts at the caret when
			// nothing is selected. Every token button below works this way.
			tbScript.SelectedText = "[APRILSCRIPTBEGIN]";
		}

		/// <summary>
		/// Declare End
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void declareBtnEnd_Click(object sender, EventArgs e)
		{
			tbScript.SelectedText = "[APRILSCRIPTEND]";
		}

		/// <summary>
		/// Directory Create
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void directoryBtnCreate_Click(object sender, EventArgs e)
		{
			tbScript.SelectedText = "[CREATEDIR]";
		}

		/// <summary>
		/// Directory Delete
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void directoryBtnDelete_Click(object sender, EventArgs e)
		{
			tbScript.SelectedText = "[DELETEDIR]";
		}

		/// <summary>
		/// Directory Move
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void directoryBtnMove_Click(object sender, EventArgs e)
		{
			// Both tokens are inserted together, separated by a space, leaving the caret after
			// [TO].
			tbScript.SelectedText = "[MOVEDIR] [TO]";
		}

		/// <summary>
		/// File Create
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fileBtnCreate_Click(object sender, EventArgs e)
		{
			tbScript.SelectedText = "[CREATEFILE]";
		}

		/// <summary>
		/// File Delete
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fileBtnDelete_Click(object sender, EventArgs e)
		{
			tbScript.SelectedText = "[DELETEFILE]";
		}

		/// <summary>
		/// File Copy
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fileBtnCopy_Click(object sender, EventArgs e)
		{
			tbScript.SelectedText = "[COPYFILE] [TO]";
		}

		/// <summary>
		/// File Move
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fileBtnMove_Click(object sender, EventArgs e)
		{
			tbScript.SelectedText = "[MOVEFILE] [TO]";
		}

		/// <summary>
		/// Download File
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void downloadBtnFile_Click(object sender, EventArgs e)
		{
			tbScript.SelectedText = "[DOWNLOADFILE] [TO]";
		}

        /// <summary>
        /// etc to
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void etcBtnTo_Click(object sender, EventArgs e)
        {
            tbScript.SelectedText = "[TO]";
        }

        private void etcBtnUnzip_Click(object sender, EventArgs e)
        {
            tbScript.SelectedText = "[UNZIP] [TO]";
        }

        private void cpBtnAdd_Click(object sender, EventArgs e)
        {
            // For example, picking Desktop inserts "[%DESKTOP%]". The combo is editable, so typed
            // text is also accepted and uppercased, and an empty text inserts nothing.
            string cText = cpCb.Text.ToUpper();
            if (cText.IsNullOrEmpty()) return;

            tbScript.SelectedText = "[%" + cText + "%]";
        }

        private void cvBtnAdd_Click(object sender, EventArgs e)
        {
            // For example, typing "machine_name" inserts "[%MACHINE_NAME%]". Nothing checks that
            // the text is one of the listed items.
            string cText = cvCb.Text.ToUpper();
            if (cText.IsNullOrEmpty()) return;
            tbScript.SelectedText = "[%" + cText + "%]";
        }
        #endregion

        #region Designer

        /// <summary>
        /// The components container is never assigned in InitializeComponent, so it stays null and
        /// the null check skips it. The controls are disposed through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds a left panel, with a toolbar of status label and four buttons above the script
		/// box, and a right panel whose feature group boxes are stacked 90 pixels apart, from y 24
		/// to 564. Layout is suspended while controls are configured and resumed at the end.
		/// WinForms docks controls in reverse order of addition. tbScript is added before panel3
		/// and panel2 before panel1, so the Fill controls take only the space left by their docked
		/// siblings. Reordering these Add calls would let the Fill controls overlap them.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.tbScript = new System.Windows.Forms.TextBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lblStatus = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnRun = new System.Windows.Forms.Button();
			this.btnOpen = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.gbFeatures = new System.Windows.Forms.GroupBox();
			this.gbCommonVariable = new System.Windows.Forms.GroupBox();
			this.cvCb = new System.Windows.Forms.ComboBox();
			this.cvBtnAdd = new System.Windows.Forms.Button();
			this.gbCommonPaths = new System.Windows.Forms.GroupBox();
			this.cpCb = new System.Windows.Forms.ComboBox();
			this.cpBtnAdd = new System.Windows.Forms.Button();
			this.gbEtc = new System.Windows.Forms.GroupBox();
			this.etcBtnUnzip = new System.Windows.Forms.Button();
			this.etcBtnTo = new System.Windows.Forms.Button();
			this.gbDownload = new System.Windows.Forms.GroupBox();
			this.downloadBtnFile = new System.Windows.Forms.Button();
			this.gbFile = new System.Windows.Forms.GroupBox();
			this.fileBtnMove = new System.Windows.Forms.Button();
			this.fileBtnCopy = new System.Windows.Forms.Button();
			this.fileBtnCreate = new System.Windows.Forms.Button();
			this.fileBtnDelete = new System.Windows.Forms.Button();
			this.gbDirectory = new System.Windows.Forms.GroupBox();
			this.directoryBtnMove = new System.Windows.Forms.Button();
			this.directoryBtnCreate = new System.Windows.Forms.Button();
			this.directoryBtnDelete = new System.Windows.Forms.Button();
			this.gbDeclare = new System.Windows.Forms.GroupBox();
			this.declareBtnStart = new System.Windows.Forms.Button();
			this.declareBtnEnd = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel6.SuspendLayout();
			this.gbFeatures.SuspendLayout();
			this.gbCommonVariable.SuspendLayout();
			this.gbCommonPaths.SuspendLayout();
			this.gbEtc.SuspendLayout();
			this.gbDownload.SuspendLayout();
			this.gbFile.SuspendLayout();
			this.gbDirectory.SuspendLayout();
			this.gbDeclare.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tbScript);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(753, 655);
			this.panel1.TabIndex = 0;
			// 
			// tbScript
			// 
			this.tbScript.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbScript.Location = new System.Drawing.Point(0, 63);
			this.tbScript.Multiline = true;
			this.tbScript.Name = "tbScript";
			this.tbScript.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbScript.Size = new System.Drawing.Size(753, 592);
			this.tbScript.TabIndex = 1;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(753, 63);
			this.panel3.TabIndex = 0;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.lblStatus);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(426, 63);
			this.panel5.TabIndex = 4;
			// 
			// lblStatus
			// 
			this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStatus.Location = new System.Drawing.Point(0, 0);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(426, 63);
			this.lblStatus.TabIndex = 3;
			this.lblStatus.Text = "Selected :";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.btnClear);
			this.panel4.Controls.Add(this.btnRun);
			this.panel4.Controls.Add(this.btnOpen);
			this.panel4.Controls.Add(this.btnSave);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(426, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(327, 63);
			this.panel4.TabIndex = 4;
			// 
			// btnClear
			// 
			this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClear.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.btnClear.Location = new System.Drawing.Point(6, 3);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(75, 57);
			this.btnClear.TabIndex = 3;
			this.btnClear.TabStop = false;
			this.btnClear.Text = "CLEAR";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnRun
			// 
			this.btnRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRun.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRun.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.btnRun.Location = new System.Drawing.Point(87, 3);
			this.btnRun.Name = "btnRun";
			this.btnRun.Size = new System.Drawing.Size(75, 57);
			this.btnRun.TabIndex = 2;
			this.btnRun.TabStop = false;
			this.btnRun.Text = "RUN";
			this.btnRun.UseVisualStyleBackColor = true;
			this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
			// 
			// btnOpen
			// 
			this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOpen.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.btnOpen.Location = new System.Drawing.Point(168, 3);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(75, 57);
			this.btnOpen.TabIndex = 1;
			this.btnOpen.TabStop = false;
			this.btnOpen.Text = "OPEN";
			this.btnOpen.UseVisualStyleBackColor = true;
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSave.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.btnSave.Location = new System.Drawing.Point(249, 3);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 57);
			this.btnSave.TabIndex = 0;
			this.btnSave.TabStop = false;
			this.btnSave.Text = "SAVE";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel6);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(753, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(416, 655);
			this.panel2.TabIndex = 1;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.gbFeatures);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(416, 655);
			this.panel6.TabIndex = 0;
			// 
			// gbFeatures
			// 
			this.gbFeatures.Controls.Add(this.gbCommonVariable);
			this.gbFeatures.Controls.Add(this.gbCommonPaths);
			this.gbFeatures.Controls.Add(this.gbEtc);
			this.gbFeatures.Controls.Add(this.gbDownload);
			this.gbFeatures.Controls.Add(this.gbFile);
			this.gbFeatures.Controls.Add(this.gbDirectory);
			this.gbFeatures.Controls.Add(this.gbDeclare);
			this.gbFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbFeatures.Location = new System.Drawing.Point(0, 0);
			this.gbFeatures.Name = "gbFeatures";
			this.gbFeatures.Size = new System.Drawing.Size(416, 655);
			this.gbFeatures.TabIndex = 0;
			this.gbFeatures.TabStop = false;
			this.gbFeatures.Text = "Features";
			// 
			// gbCommonVariable
			// 
			this.gbCommonVariable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbCommonVariable.Controls.Add(this.cvCb);
			this.gbCommonVariable.Controls.Add(this.cvBtnAdd);
			this.gbCommonVariable.Location = new System.Drawing.Point(6, 564);
			this.gbCommonVariable.Name = "gbCommonVariable";
			this.gbCommonVariable.Size = new System.Drawing.Size(404, 84);
			this.gbCommonVariable.TabIndex = 11;
			this.gbCommonVariable.TabStop = false;
			this.gbCommonVariable.Text = "Common Variable";
			// 
			// cvCb
			// 
			this.cvCb.FormattingEnabled = true;
			this.cvCb.Location = new System.Drawing.Point(6, 38);
			this.cvCb.Name = "cvCb";
			this.cvCb.Size = new System.Drawing.Size(311, 25);
			this.cvCb.TabIndex = 5;
			// 
			// cvBtnAdd
			// 
			this.cvBtnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cvBtnAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cvBtnAdd.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.cvBtnAdd.Location = new System.Drawing.Point(323, 21);
			this.cvBtnAdd.Name = "cvBtnAdd";
			this.cvBtnAdd.Size = new System.Drawing.Size(75, 57);
			this.cvBtnAdd.TabIndex = 4;
			this.cvBtnAdd.TabStop = false;
			this.cvBtnAdd.Text = "Add";
			this.cvBtnAdd.UseVisualStyleBackColor = true;
			this.cvBtnAdd.Click += new System.EventHandler(this.cvBtnAdd_Click);
			// 
			// gbCommonPaths
			// 
			this.gbCommonPaths.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbCommonPaths.Controls.Add(this.cpCb);
			this.gbCommonPaths.Controls.Add(this.cpBtnAdd);
			this.gbCommonPaths.Location = new System.Drawing.Point(6, 474);
			this.gbCommonPaths.Name = "gbCommonPaths";
			this.gbCommonPaths.Size = new System.Drawing.Size(404, 84);
			this.gbCommonPaths.TabIndex = 10;
			this.gbCommonPaths.TabStop = false;
			this.gbCommonPaths.Text = "Common Paths";
			// 
			// cpCb
			// 
			this.cpCb.FormattingEnabled = true;
			this.cpCb.Location = new System.Drawing.Point(6, 38);
			this.cpCb.Name = "cpCb";
			this.cpCb.Size = new System.Drawing.Size(311, 25);
			this.cpCb.TabIndex = 5;
			// 
			// cpBtnAdd
			// 
			this.cpBtnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cpBtnAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cpBtnAdd.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.cpBtnAdd.Location = new System.Drawing.Point(323, 21);
			this.cpBtnAdd.Name = "cpBtnAdd";
			this.cpBtnAdd.Size = new System.Drawing.Size(75, 57);
			this.cpBtnAdd.TabIndex = 4;
			this.cpBtnAdd.TabStop = false;
			this.cpBtnAdd.Text = "Add";
			this.cpBtnAdd.UseVisualStyleBackColor = true;
			this.cpBtnAdd.Click += new System.EventHandler(this.cpBtnAdd_Click);
			// 
			// gbEtc
			// 
			this.gbEtc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbEtc.Controls.Add(this.etcBtnUnzip);
			this.gbEtc.Controls.Add(this.etcBtnTo);
			this.gbEtc.Location = new System.Drawing.Point(6, 384);
			this.gbEtc.Name = "gbEtc";
			this.gbEtc.Size = new System.Drawing.Size(404, 84);
			this.gbEtc.TabIndex = 9;
			this.gbEtc.TabStop = false;
			this.gbEtc.Text = "Etc";
			// 
			// etcBtnUnzip
			// 
			this.etcBtnUnzip.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.etcBtnUnzip.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.etcBtnUnzip.Location = new System.Drawing.Point(87, 21);
			this.etcBtnUnzip.Name = "etcBtnUnzip";
			this.etcBtnUnzip.Size = new System.Drawing.Size(75, 57);
			this.etcBtnUnzip.TabIndex = 4;
			this.etcBtnUnzip.TabStop = false;
			this.etcBtnUnzip.Text = "UNZIP";
			this.etcBtnUnzip.UseVisualStyleBackColor = true;
			this.etcBtnUnzip.Click += new System.EventHandler(this.etcBtnUnzip_Click);
			// 
			// etcBtnTo
			// 
			this.etcBtnTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.etcBtnTo.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.etcBtnTo.Location = new System.Drawing.Point(6, 21);
			this.etcBtnTo.Name = "etcBtnTo";
			this.etcBtnTo.Size = new System.Drawing.Size(75, 57);
			this.etcBtnTo.TabIndex = 3;
			this.etcBtnTo.TabStop = false;
			this.etcBtnTo.Text = "TO";
			this.etcBtnTo.UseVisualStyleBackColor = true;
			this.etcBtnTo.Click += new System.EventHandler(this.etcBtnTo_Click);
			// 
			// gbDownload
			// 
			this.gbDownload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbDownload.Controls.Add(this.downloadBtnFile);
			this.gbDownload.Location = new System.Drawing.Point(6, 294);
			this.gbDownload.Name = "gbDownload";
			this.gbDownload.Size = new System.Drawing.Size(404, 84);
			this.gbDownload.TabIndex = 8;
			this.gbDownload.TabStop = false;
			this.gbDownload.Text = "Download";
			// 
			// downloadBtnFile
			// 
			this.downloadBtnFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.downloadBtnFile.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.downloadBtnFile.Location = new System.Drawing.Point(6, 21);
			this.downloadBtnFile.Name = "downloadBtnFile";
			this.downloadBtnFile.Size = new System.Drawing.Size(75, 57);
			this.downloadBtnFile.TabIndex = 3;
			this.downloadBtnFile.TabStop = false;
			this.downloadBtnFile.Text = "FILE";
			this.downloadBtnFile.UseVisualStyleBackColor = true;
			this.downloadBtnFile.Click += new System.EventHandler(this.downloadBtnFile_Click);
			// 
			// gbFile
			// 
			this.gbFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbFile.Controls.Add(this.fileBtnMove);
			this.gbFile.Controls.Add(this.fileBtnCopy);
			this.gbFile.Controls.Add(this.fileBtnCreate);
			this.gbFile.Controls.Add(this.fileBtnDelete);
			this.gbFile.Location = new System.Drawing.Point(6, 204);
			this.gbFile.Name = "gbFile";
			this.gbFile.Size = new System.Drawing.Size(404, 84);
			this.gbFile.TabIndex = 7;
			this.gbFile.TabStop = false;
			this.gbFile.Text = "File";
			// 
			// fileBtnMove
			// 
			this.fileBtnMove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fileBtnMove.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.fileBtnMove.Location = new System.Drawing.Point(249, 21);
			this.fileBtnMove.Name = "fileBtnMove";
			this.fileBtnMove.Size = new System.Drawing.Size(75, 57);
			this.fileBtnMove.TabIndex = 6;
			this.fileBtnMove.TabStop = false;
			this.fileBtnMove.Text = "MOVE";
			this.fileBtnMove.UseVisualStyleBackColor = true;
			this.fileBtnMove.Click += new System.EventHandler(this.fileBtnMove_Click);
			// 
			// fileBtnCopy
			// 
			this.fileBtnCopy.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fileBtnCopy.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.fileBtnCopy.Location = new System.Drawing.Point(168, 21);
			this.fileBtnCopy.Name = "fileBtnCopy";
			this.fileBtnCopy.Size = new System.Drawing.Size(75, 57);
			this.fileBtnCopy.TabIndex = 5;
			this.fileBtnCopy.TabStop = false;
			this.fileBtnCopy.Text = "COPY";
			this.fileBtnCopy.UseVisualStyleBackColor = true;
			this.fileBtnCopy.Click += new System.EventHandler(this.fileBtnCopy_Click);
			// 
			// fileBtnCreate
			// 
			this.fileBtnCreate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fileBtnCreate.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.fileBtnCreate.Location = new System.Drawing.Point(6, 21);
			this.fileBtnCreate.Name = "fileBtnCreate";
			this.fileBtnCreate.Size = new System.Drawing.Size(75, 57);
			this.fileBtnCreate.TabIndex = 3;
			this.fileBtnCreate.TabStop = false;
			this.fileBtnCreate.Text = "CREATE";
			this.fileBtnCreate.UseVisualStyleBackColor = true;
			this.fileBtnCreate.Click += new System.EventHandler(this.fileBtnCreate_Click);
			// 
			// fileBtnDelete
			// 
			this.fileBtnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fileBtnDelete.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.fileBtnDelete.Location = new System.Drawing.Point(87, 21);
			this.fileBtnDelete.Name = "fileBtnDelete";
			this.fileBtnDelete.Size = new System.Drawing.Size(75, 57);
			this.fileBtnDelete.TabIndex = 4;
			this.fileBtnDelete.TabStop = false;
			this.fileBtnDelete.Text = "DELETE";
			this.fileBtnDelete.UseVisualStyleBackColor = true;
			this.fileBtnDelete.Click += new System.EventHandler(this.fileBtnDelete_Click);
			// 
			// gbDirectory
			// 
			this.gbDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbDirectory.Controls.Add(this.directoryBtnMove);
			this.gbDirectory.Controls.Add(this.directoryBtnCreate);
			this.gbDirectory.Controls.Add(this.directoryBtnDelete);
			this.gbDirectory.Location = new System.Drawing.Point(6, 114);
			this.gbDirectory.Name = "gbDirectory";
			this.gbDirectory.Size = new System.Drawing.Size(404, 84);
			this.gbDirectory.TabIndex = 6;
			this.gbDirectory.TabStop = false;
			this.gbDirectory.Text = "Directory";
			// 
			// directoryBtnMove
			// 
			this.directoryBtnMove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.directoryBtnMove.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.directoryBtnMove.Location = new System.Drawing.Point(168, 21);
			this.directoryBtnMove.Name = "directoryBtnMove";
			this.directoryBtnMove.Size = new System.Drawing.Size(75, 57);
			this.directoryBtnMove.TabIndex = 5;
			this.directoryBtnMove.TabStop = false;
			this.directoryBtnMove.Text = "MOVE";
			this.directoryBtnMove.UseVisualStyleBackColor = true;
			this.directoryBtnMove.Click += new System.EventHandler(this.directoryBtnMove_Click);
			// 
			// directoryBtnCreate
			// 
			this.directoryBtnCreate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.directoryBtnCreate.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.directoryBtnCreate.Location = new System.Drawing.Point(6, 21);
			this.directoryBtnCreate.Name = "directoryBtnCreate";
			this.directoryBtnCreate.Size = new System.Drawing.Size(75, 57);
			this.directoryBtnCreate.TabIndex = 3;
			this.directoryBtnCreate.TabStop = false;
			this.directoryBtnCreate.Text = "CREATE";
			this.directoryBtnCreate.UseVisualStyleBackColor = true;
			this.directoryBtnCreate.Click += new System.EventHandler(this.directoryBtnCreate_Click);
			// 
			// directoryBtnDelete
			// 
			this.directoryBtnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.directoryBtnDelete.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.directoryBtnDelete.Location = new System.Drawing.Point(87, 21);
			this.directoryBtnDelete.Name = "directoryBtnDelete";
			this.directoryBtnDelete.Size = new System.Drawing.Size(75, 57);
			this.directoryBtnDelete.TabIndex = 4;
			this.directoryBtnDelete.TabStop = false;
			this.directoryBtnDelete.Text = "DELETE";
			this.directoryBtnDelete.UseVisualStyleBackColor = true;
			this.directoryBtnDelete.Click += new System.EventHandler(this.directoryBtnDelete_Click);
			// 
			// gbDeclare
			// 
			this.gbDeclare.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbDeclare.Controls.Add(this.declareBtnStart);
			this.gbDeclare.Controls.Add(this.declareBtnEnd);
			this.gbDeclare.Location = new System.Drawing.Point(6, 24);
			this.gbDeclare.Name = "gbDeclare";
			this.gbDeclare.Size = new System.Drawing.Size(404, 84);
			this.gbDeclare.TabIndex = 5;
			this.gbDeclare.TabStop = false;
			this.gbDeclare.Text = "Declare";
			// 
			// declareBtnStart
			// 
			this.declareBtnStart.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.declareBtnStart.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.declareBtnStart.Location = new System.Drawing.Point(6, 21);
			this.declareBtnStart.Name = "declareBtnStart";
			this.declareBtnStart.Size = new System.Drawing.Size(75, 57);
			this.declareBtnStart.TabIndex = 3;
			this.declareBtnStart.TabStop = false;
			this.declareBtnStart.Text = "START";
			this.declareBtnStart.UseVisualStyleBackColor = true;
			this.declareBtnStart.Click += new System.EventHandler(this.declareBtnStart_Click);
			// 
			// declareBtnEnd
			// 
			this.declareBtnEnd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.declareBtnEnd.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
			this.declareBtnEnd.Location = new System.Drawing.Point(87, 21);
			this.declareBtnEnd.Name = "declareBtnEnd";
			this.declareBtnEnd.Size = new System.Drawing.Size(75, 57);
			this.declareBtnEnd.TabIndex = 4;
			this.declareBtnEnd.TabStop = false;
			this.declareBtnEnd.Text = "END";
			this.declareBtnEnd.UseVisualStyleBackColor = true;
			this.declareBtnEnd.Click += new System.EventHandler(this.declareBtnEnd_Click);
			// 
			// frm_CM_AprilScriptMgr
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1169, 655);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("맑은 고딕", 10F);
			this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.Name = "frm_CM_AprilScriptMgr";
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.frm_CM_AprilScriptMgr_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.gbFeatures.ResumeLayout(false);
			this.gbCommonVariable.ResumeLayout(false);
			this.gbCommonPaths.ResumeLayout(false);
			this.gbEtc.ResumeLayout(false);
			this.gbDownload.ResumeLayout(false);
			this.gbFile.ResumeLayout(false);
			this.gbDirectory.ResumeLayout(false);
			this.gbDeclare.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}

}
