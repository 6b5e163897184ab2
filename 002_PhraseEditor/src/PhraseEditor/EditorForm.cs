/*
 * Shows the phrases stored in PhraseDBService in a grid and keeps the two in step, so grid row i
 * is always meant to be service row i. InitData copies every service row into phraseDataTable,
 * which the grid is bound to. Edits made in the grid come back through
 * DataGridViewCellValueChanged, which validates the phrase and writes it, with a default reading,
 * into the service. Readings are picked one character at a time in ReadingForm. The isInitializing
 * flag stops the grid handlers from reacting while the code itself writes to cells, and all data
 * is saved when the form closes. A grid row at an index at or past NumberOfRow() is a new phrase
 * that has not been stored yet, and every handler uses that test to tell it apart from stored
 * rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Globalization;


namespace PhraseEditor
{
    public partial class EditorForm : Form
    {
        #region variables
        #region ui component
        private MenuStrip u_menu;
        private ToolStripMenuItem u_fileToolStripMenuItem;
        private ToolStripMenuItem u_addNewPhraseToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem u_importToolStripMenuItem;
        private ToolStripMenuItem u_exportToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem u_exitToolStripMenuItem;
        private ToolStripMenuItem u_editToolStripMenuItem;
        private ToolStripMenuItem u_cutToolStripMenuItem;
        private ToolStripMenuItem u_copyToolStripMenuItem;
        private ToolStripMenuItem u_pasteToolStripMenuItem;
        private ToolStripMenuItem u_deleteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem u_editPhraseToolStripMenuItem;
        private ToolStripMenuItem u_editReadingToolStripMenuItem;
        private ToolStripMenuItem u_helpToolStripMenuItem;
        private ToolStripMenuItem u_launchHelpToolStripMenuItem;
        private ToolStripMenuItem u_aboutToolStripMenuItem;
        private ToolStrip u_toolStrip;
        private ToolStripButton u_addToolStripButton;
        private ToolStripButton u_removeToolStripButton;
        private ToolStripButton u_editPhraseToolStripButton;
        private ToolStripButton u_editReadingtoolStripButton;
        private StatusStrip u_statusStrip;
        private DataGridView u_dataGridView;
        private ToolStripStatusLabel u_toolStripStatusLabel;
        private DataGridViewTextBoxColumn u_phraseDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn u_readingDataGridViewTextBoxColumn;
        private OpenFileDialog u_importDialog;
        private SaveFileDialog u_exportDialog;
        private DataColumn readingDataColumn;
        private DataColumn phraseDataColumn;
        /// <summary>
        /// This table is the grid's data source, named "phrase", with the columns Phrase and
        /// Reading. It is a display copy of the service rows, and adding or removing rows here must
        /// be matched in PhraseDBService, or the row indexes will drift apart.
        /// </summary>
        private DataTable phraseDataTable;
        private DataSet phraseDataSet; // dataSet
        #endregion
        
        private System.ComponentModel.Container components = null;

        // boolean for disabling event handling
        private bool isInitializing = false;

        #endregion

        #region init
        /// <summary>
        /// InitData has to run after InitializeComponent, because it fills phraseDataSet, and that
        /// object is only created there.
        /// </summary>
        public EditorForm()
        {
            this.InitializeComponent();
            this.InitData();
            
            // can not use the clipboard for empty list
            u_cutToolStripMenuItem.Enabled = false;
            u_copyToolStripMenuItem.Enabled = false;
            u_pasteToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Releases the designer component container when it exists. Dispose(bool) calls it on the
        /// disposing path.
        /// </summary>
        private void Dispose()
        {
            if (components != null)
                components.Dispose();
        }

        /// <summary>
        /// On explicit disposal the container is released first, and the finally block makes sure
        /// base disposal still runs if that step throws. The finalizer path only calls base
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Builds the menus, toolbar, grid, status bar and file dialogs, takes their text and
        /// layout from resources, and wires every event handler. The grid does not let users add or
        /// resize rows, or delete them itself, so new rows come only from the Add button. The
        /// Phrase column takes at most 7 characters. The Reading column is read-only, so readings
        /// change only through ReadingForm or the code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorForm));
            this.u_menu = new System.Windows.Forms.MenuStrip();
            this.u_fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.u_addNewPhraseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.u_importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.u_exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.u_exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.u_editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.u_cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.u_copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.u_pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.u_deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.u_editPhraseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.u_editReadingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.u_helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.u_launchHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.u_aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.u_toolStrip = new System.Windows.Forms.ToolStrip();
            this.u_addToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.u_removeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.u_editPhraseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.u_editReadingtoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.u_dataGridView = new System.Windows.Forms.DataGridView();
            this.u_phraseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.u_readingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phraseDataSet = new System.Data.DataSet();
            this.phraseDataTable = new System.Data.DataTable();
            this.phraseDataColumn = new System.Data.DataColumn();
            this.readingDataColumn = new System.Data.DataColumn();
            this.u_statusStrip = new System.Windows.Forms.StatusStrip();
            this.u_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.u_importDialog = new System.Windows.Forms.OpenFileDialog();
            this.u_exportDialog = new System.Windows.Forms.SaveFileDialog();
            this.u_menu.SuspendLayout();
            this.u_toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.u_dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phraseDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phraseDataTable)).BeginInit();
            this.u_statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // u_menu
            // 
            this.u_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.u_fileToolStripMenuItem,
            this.u_editToolStripMenuItem,
            this.u_helpToolStripMenuItem});
            resources.ApplyResources(this.u_menu, "u_menu");
            this.u_menu.Name = "u_menu";
            // 
            // u_fileToolStripMenuItem
            // 
            this.u_fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.u_addNewPhraseToolStripMenuItem,
            this.toolStripSeparator3,
            this.u_importToolStripMenuItem,
            this.u_exportToolStripMenuItem,
            this.toolStripSeparator2,
            this.u_exitToolStripMenuItem});
            this.u_fileToolStripMenuItem.Name = "u_fileToolStripMenuItem";
            resources.ApplyResources(this.u_fileToolStripMenuItem, "u_fileToolStripMenuItem");
            // 
            // u_addNewPhraseToolStripMenuItem
            // 
            resources.ApplyResources(this.u_addNewPhraseToolStripMenuItem, "u_addNewPhraseToolStripMenuItem");
            this.u_addNewPhraseToolStripMenuItem.Name = "u_addNewPhraseToolStripMenuItem";
            this.u_addNewPhraseToolStripMenuItem.Click += new System.EventHandler(this.AddNewPhraseToolStripButtonOnClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // u_importToolStripMenuItem
            // 
            this.u_importToolStripMenuItem.Name = "u_importToolStripMenuItem";
            resources.ApplyResources(this.u_importToolStripMenuItem, "u_importToolStripMenuItem");
            this.u_importToolStripMenuItem.Click += new System.EventHandler(this.ImportMenuItemOnClick);
            // 
            // u_exportToolStripMenuItem
            // 
            this.u_exportToolStripMenuItem.Name = "u_exportToolStripMenuItem";
            resources.ApplyResources(this.u_exportToolStripMenuItem, "u_exportToolStripMenuItem");
            this.u_exportToolStripMenuItem.Click += new System.EventHandler(this.ExportMenuItemOnClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // u_exitToolStripMenuItem
            // 
            this.u_exitToolStripMenuItem.Name = "u_exitToolStripMenuItem";
            resources.ApplyResources(this.u_exitToolStripMenuItem, "u_exitToolStripMenuItem");
            this.u_exitToolStripMenuItem.Click += new System.EventHandler(this.ExitMenuItemOnClick);
            // 
            // u_editToolStripMenuItem
            // 
            this.u_editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.u_cutToolStripMenuItem,
            this.u_copyToolStripMenuItem,
            this.u_pasteToolStripMenuItem,
            this.u_deleteToolStripMenuItem,
            this.toolStripSeparator1,
            this.u_editPhraseToolStripMenuItem,
            this.u_editReadingToolStripMenuItem});
            this.u_editToolStripMenuItem.Name = "u_editToolStripMenuItem";
            resources.ApplyResources(this.u_editToolStripMenuItem, "u_editToolStripMenuItem");
            // 
            // u_cutToolStripMenuItem
            // 
            this.u_cutToolStripMenuItem.Name = "u_cutToolStripMenuItem";
            resources.ApplyResources(this.u_cutToolStripMenuItem, "u_cutToolStripMenuItem");
            this.u_cutToolStripMenuItem.Click += new System.EventHandler(this.TextBoxCutOnClick);
            // 
            // u_copyToolStripMenuItem
            // 
            this.u_copyToolStripMenuItem.Name = "u_copyToolStripMenuItem";
            resources.ApplyResources(this.u_copyToolStripMenuItem, "u_copyToolStripMenuItem");
            this.u_copyToolStripMenuItem.Click += new System.EventHandler(this.TextBoxCopyOnClick);
            // 
            // u_pasteToolStripMenuItem
            // 
            this.u_pasteToolStripMenuItem.Name = "u_pasteToolStripMenuItem";
            resources.ApplyResources(this.u_pasteToolStripMenuItem, "u_pasteToolStripMenuItem");
            this.u_pasteToolStripMenuItem.Click += new System.EventHandler(this.TextBoxPasteOnClick);
            // 
            // u_deleteToolStripMenuItem
            // 
            this.u_deleteToolStripMenuItem.Name = "u_deleteToolStripMenuItem";
            resources.ApplyResources(this.u_deleteToolStripMenuItem, "u_deleteToolStripMenuItem");
            this.u_deleteToolStripMenuItem.Click += new System.EventHandler(this.TextBoxDeleteOnClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // u_editPhraseToolStripMenuItem
            // 
            resources.ApplyResources(this.u_editPhraseToolStripMenuItem, "u_editPhraseToolStripMenuItem");
            this.u_editPhraseToolStripMenuItem.Name = "u_editPhraseToolStripMenuItem";
            this.u_editPhraseToolStripMenuItem.Click += new System.EventHandler(this.EditPhraseToolStripButtonOnClick);
            // 
            // u_editReadingToolStripMenuItem
            // 
            resources.ApplyResources(this.u_editReadingToolStripMenuItem, "u_editReadingToolStripMenuItem");
            this.u_editReadingToolStripMenuItem.Name = "u_editReadingToolStripMenuItem";
            this.u_editReadingToolStripMenuItem.Click += new System.EventHandler(this.EditReadingToolStripButtonOnClick);
            // 
            // u_helpToolStripMenuItem
            // 
            this.u_helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.u_launchHelpToolStripMenuItem,
            this.u_aboutToolStripMenuItem});
            this.u_helpToolStripMenuItem.Name = "u_helpToolStripMenuItem";
            resources.ApplyResources(this.u_helpToolStripMenuItem, "u_helpToolStripMenuItem");
            // 
            // u_launchHelpToolStripMenuItem
            // 
            this.u_launchHelpToolStripMenuItem.Name = "u_launchHelpToolStripMenuItem";
            resources.ApplyResources(this.u_launchHelpToolStripMenuItem, "u_launchHelpToolStripMenuItem");
            this.u_launchHelpToolStripMenuItem.Click += new System.EventHandler(this.LaunchHelpToolStripMenuItem_Click);
            // 
            // u_aboutToolStripMenuItem
            // 
            this.u_aboutToolStripMenuItem.Name = "u_aboutToolStripMenuItem";
            resources.ApplyResources(this.u_aboutToolStripMenuItem, "u_aboutToolStripMenuItem");
            this.u_aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutMenuItemOnClick);
            // 
            // u_toolStrip
            // 
            this.u_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.u_addToolStripButton,
            this.u_removeToolStripButton,
            this.u_editPhraseToolStripButton,
            this.u_editReadingtoolStripButton});
            resources.ApplyResources(this.u_toolStrip, "u_toolStrip");
            this.u_toolStrip.Name = "u_toolStrip";
            // 
            // u_addToolStripButton
            // 
            resources.ApplyResources(this.u_addToolStripButton, "u_addToolStripButton");
            this.u_addToolStripButton.Name = "u_addToolStripButton";
            this.u_addToolStripButton.Click += new System.EventHandler(this.AddNewPhraseToolStripButtonOnClick);
            // 
            // u_removeToolStripButton
            // 
            resources.ApplyResources(this.u_removeToolStripButton, "u_removeToolStripButton");
            this.u_removeToolStripButton.Name = "u_removeToolStripButton";
            this.u_removeToolStripButton.Click += new System.EventHandler(this.RemoveToolStripButtonOnClick);
            // 
            // u_editPhraseToolStripButton
            // 
            resources.ApplyResources(this.u_editPhraseToolStripButton, "u_editPhraseToolStripButton");
            this.u_editPhraseToolStripButton.Name = "u_editPhraseToolStripButton";
            this.u_editPhraseToolStripButton.Click += new System.EventHandler(this.EditPhraseToolStripButtonOnClick);
            // 
            // u_editReadingtoolStripButton
            // 
            resources.ApplyResources(this.u_editReadingtoolStripButton, "u_editReadingtoolStripButton");
            this.u_editReadingtoolStripButton.Name = "u_editReadingtoolStripButton";
            this.u_editReadingtoolStripButton.Click += new System.EventHandler(this.EditReadingToolStripButtonOnClick);
            // 
            // u_dataGridView
            // 
            this.u_dataGridView.AllowUserToAddRows = false;
            this.u_dataGridView.AllowUserToDeleteRows = false;
            this.u_dataGridView.AllowUserToResizeRows = false;
            this.u_dataGridView.AutoGenerateColumns = false;
            this.u_dataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.u_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.u_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.u_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.u_phraseDataGridViewTextBoxColumn,
            this.u_readingDataGridViewTextBoxColumn});
            this.u_dataGridView.DataMember = "phrase";
            this.u_dataGridView.DataSource = this.phraseDataSet;
            resources.ApplyResources(this.u_dataGridView, "u_dataGridView");
            this.u_dataGridView.Name = "u_dataGridView";
            this.u_dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.u_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.u_dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewCellValueChanged);
            this.u_dataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.DataGridViewUserDeletingRow);
            this.u_dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DataGridViewCellBeginEdit);
            this.u_dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewCellDoubleClick);
            this.u_dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewCellEndEdit);
            this.u_dataGridView.SelectionChanged += new System.EventHandler(this.DataGridViewSelectionChanged);
            // 
            // u_phraseDataGridViewTextBoxColumn
            // 
            this.u_phraseDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.u_phraseDataGridViewTextBoxColumn.DataPropertyName = "Phrase";
            this.u_phraseDataGridViewTextBoxColumn.FillWeight = 40F;
            resources.ApplyResources(this.u_phraseDataGridViewTextBoxColumn, "u_phraseDataGridViewTextBoxColumn");
            this.u_phraseDataGridViewTextBoxColumn.MaxInputLength = 7;
            this.u_phraseDataGridViewTextBoxColumn.Name = "u_phraseDataGridViewTextBoxColumn";
            this.u_phraseDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // u_readingDataGridViewTextBoxColumn
            // 
            this.u_readingDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.u_readingDataGridViewTextBoxColumn.DataPropertyName = "Reading";
            resources.ApplyResources(this.u_readingDataGridViewTextBoxColumn, "u_readingDataGridViewTextBoxColumn");
            this.u_readingDataGridViewTextBoxColumn.Name = "u_readingDataGridViewTextBoxColumn";
            this.u_readingDataGridViewTextBoxColumn.ReadOnly = true;
            this.u_readingDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // phraseDataSet
            // 
            this.phraseDataSet.DataSetName = "PhraseDataSet";
            this.phraseDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.phraseDataTable});
            // 
            // phraseDataTable
            // 
            this.phraseDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.phraseDataColumn,
            this.readingDataColumn});
            this.phraseDataTable.TableName = "phrase";
            // 
            // phraseDataColumn
            // 
            this.phraseDataColumn.ColumnName = "Phrase";
            this.phraseDataColumn.DefaultValue = "";
            // 
            // readingDataColumn
            // 
            this.readingDataColumn.ColumnName = "Reading";
            this.readingDataColumn.DefaultValue = "";
            // 
            // u_statusStrip
            // 
            this.u_statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.u_toolStripStatusLabel});
            resources.ApplyResources(this.u_statusStrip, "u_statusStrip");
            this.u_statusStrip.Name = "u_statusStrip";
            // 
            // u_toolStripStatusLabel
            // 
            this.u_toolStripStatusLabel.Name = "u_toolStripStatusLabel";
            resources.ApplyResources(this.u_toolStripStatusLabel, "u_toolStripStatusLabel");
            // 
            // u_importDialog
            // 
            this.u_importDialog.DefaultExt = "txt";
            this.u_importDialog.FileName = "database.txt";
            resources.ApplyResources(this.u_importDialog, "u_importDialog");
            // 
            // u_exportDialog
            // 
            this.u_exportDialog.DefaultExt = "txt";
            this.u_exportDialog.FileName = "database.txt";
            resources.ApplyResources(this.u_exportDialog, "u_exportDialog");
            // 
            // EditorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.u_statusStrip);
            this.Controls.Add(this.u_dataGridView);
            this.Controls.Add(this.u_toolStrip);
            this.Controls.Add(this.u_menu);
            this.MainMenuStrip = this.u_menu;
            this.Name = "EditorForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditorFormFormClosing);
            this.u_menu.ResumeLayout(false);
            this.u_menu.PerformLayout();
            this.u_toolStrip.ResumeLayout(false);
            this.u_toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.u_dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phraseDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phraseDataTable)).EndInit();
            this.u_statusStrip.ResumeLayout(false);
            this.u_statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


        #region toolstrip event handler
        /// <summary>
        /// Runs LaunchOnlineHelp on a separate thread, so the click handler returns at once while
        /// the process start happens elsewhere.
        /// </summary>
        private void LaunchHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Threading.ThreadStart start = EditorForm.LaunchOnlineHelp;
            new System.Threading.Thread(start).Start();
        }

        /// <summary>
        /// Passes the help address as the process file name, so the system opens it with its
        /// default handler. Any exception is swallowed, so a failed launch shows nothing to the
        /// user.
        /// </summary>
        public static void LaunchOnlineHelp()
        {
            try
            {
                string url = @"http://help.example/phraseeditor.html";

                Process sysProc = new Process();
                sysProc.StartInfo.FileName = url;
                sysProc.Start();  
            }
            catch (System.Exception)
            {
            } 
        }
        #endregion

        #region main logic
        /// <summary>
        /// Sets isInitializing for the bulk load, so the value-changed and selection handlers
        /// ignore the rows added here. The table is cleared and rebuilt in service order, which
        /// gives grid index i and service row i the same data. The lowercase names used below still
        /// reach the Phrase and Reading columns, because DataRow column lookup by name ignores case
        /// when only one column matches.
        /// </summary>
        private void InitData()
        {
            this.isInitializing = true;

            phraseDataSet.Tables[0].Rows.Clear();

            for (int i = 0; i < PhraseDBService.NumberOfRow(); ++i)
            {
                KeyValuePair<string, string> row = PhraseDBService.DataAtRow(i);
                DataRow dataRow = phraseDataSet.Tables[0].NewRow();
                dataRow["phrase"] = row.Key;
                dataRow["reading"] = row.Value;
                phraseDataSet.Tables[0].Rows.Add(dataRow);
            }

            this.UpdateNumberOfPhrases();
            this.isInitializing = false;
        }

        /// <summary>
        /// The count comes from the service and not from the grid, so a pending new row is not
        /// counted: with 3 stored phrases and one blank row being typed, the label reads "3 user
        /// phrase(s).". Only the exact culture names zh-TW and zh-CN get translated text; every
        /// other culture keeps the English string.
        /// </summary>
        private void UpdateNumberOfPhrases()
        {
            String labelString;
            int numOfRow = PhraseDBService.NumberOfRow();

            labelString = String.Format("{0} user phrase(s).", numOfRow);

            string localeName = CultureInfo.CurrentUICulture.Name;
            if (localeName.Equals("zh-TW"))
            {
                labelString = String.Format("{0} 筆使用者自定詞", numOfRow);
            }
            else if (localeName.Equals("zh-CN"))
            {
                labelString = String.Format("{0} 笔使用者自定词", numOfRow);
            }

            u_toolStripStatusLabel.Text = labelString;
        }

        /// <summary>
        /// The bounds check against the service count skips the pending new row and a row index of
        /// -1. The stored reading is split on commas, one entry per character, so a two-character
        /// phrase with reading "a,b" gives the first character "a" and the second "b". For each
        /// character, the candidate readings from the service are passed along with its current
        /// reading. The dialog is modal and is disposed as soon as it closes.
        /// </summary>
        private void EditReadingForRow(int row)
        {
            if (row >= PhraseDBService.NumberOfRow() || 
                row < 0)
                return;

            DataGridViewRow dataRow = u_dataGridView.Rows[row];
            String phraseString = (String)dataRow.Cells[0].Value;
            String readingString = (string)dataRow.Cells[1].Value;
            char[] delimiter = {','};
            String[] readings = readingString.Split(delimiter);

            ReadingForm readingsForm = new ReadingForm();
            readingsForm.SetRow(dataRow);
            for (int i = 0; i < phraseString.Length; ++i)
            {
                char c = phraseString[i];
                string character = new string(c, 1);
                List<string> rList = PhraseDBService.ReadingsForCharacter(character);
                readingsForm.AddControl(character, rList, readings[i]);
            }

            readingsForm.ShowDialog();
            readingsForm.Dispose();
        }
        #endregion

        #region menu item event handlers
        /***** cut/copy/paste/delete *****/
        private void TextBoxCutOnClick(object sender, EventArgs e)
        {
            // Does something only when the form's active control is a TextBox; otherwise the click
            // does nothing.
            TextBox tb = this.ActiveControl as TextBox;
            if (tb != null)
            {
                tb.Cut();
            }
        }
        /// <summary>
        /// With a TextBox active, its selection is copied. Otherwise the text is built from the
        /// selected grid rows: each cell's value is followed by a space, and each row ends with
        /// CRLF. A row whose cells hold "ab" and "x,y" becomes "ab x,y\r\n".
        /// </summary>
        private void TextBoxCopyOnClick(object sender, EventArgs e)
        {   
            TextBox tb = this.ActiveControl as TextBox;
            if (tb != null)
            {
                tb.Copy();
            }
            else
            {
                DataGridViewSelectedRowCollection rows = u_dataGridView.SelectedRows;
                string copiedText="";

                foreach (DataGridViewRow row in rows)
                {
                    DataGridViewCellCollection cells = row.Cells;
                    string rowText="";

                    foreach (DataGridViewCell cell in cells)
                    {
                        string text = cell.Value.ToString();
                        rowText = rowText + text + " ";
                    }
                    // cut trailing ' '
                    rowText = rowText.TrimEnd(new char[] { });
                    // An empty array makes TrimEnd remove all trailing white space, so the space
                    // after the last cell is gone before CRLF closes the row.
                    rowText = rowText + "\r\n";
                    copiedText = copiedText + rowText;
                }
                // Replaces whatever was on the clipboard with the text of all selected rows.
                System.Windows.Forms.Clipboard.SetText(copiedText);
            }
            
        }
        /// <summary>
        /// Pastes only into an active TextBox; the grid itself never receives pasted rows.
        /// </summary>
        private void TextBoxPasteOnClick(object sender, EventArgs e)
        {
            TextBox tb = this.ActiveControl as TextBox;
            if (tb != null)
            {
                tb.Paste();
            }
        }
        /// <summary>
        /// In a TextBox, only a non-empty selection is cleared. With the grid active, the selected
        /// rows are removed through the same handler as the Remove button, which does not read its
        /// event arguments.
        /// </summary>
        private void TextBoxDeleteOnClick(object sender, EventArgs e)
        {
            Control activeControl = this.ActiveControl;
            TextBox tb = activeControl as TextBox;
            if (tb != null)
            {
                if (tb.SelectedText.Length != 0)
                    tb.SelectedText = "";
            }
            else if (activeControl is DataGridView)
                this.RemoveToolStripButtonOnClick(this, null);
        }
        /***** cut/copy/paste/delete *****/

        private void ExitMenuItemOnClick(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which saves the service data.
            this.Close();
        }
        private void AboutMenuItemOnClick(object sender, EventArgs e)
        {
            // The using block disposes the About form once its modal dialog returns.
            using (Form form = new AboutForm())
                form.ShowDialog();
        }

        #region toolstrip buttons event handlers
        private void AddNewPhraseToolStripButtonOnClick(object sender, EventArgs e)
        {
            // an empty row for the new phrase, unless one is left from the last Add
            if (phraseDataSet.Tables[0].Rows.Count == PhraseDBService.NumberOfRow())
                phraseDataSet.Tables[0].Rows.Add(phraseDataSet.Tables[0].NewRow());

            // New rows are appended to the table and the grid cannot be sorted, so the last grid
            // row is the pending one. Its phrase cell is made current and opened for editing with
            // its text selected. The row-level buttons stay off, because nothing is stored for
            // this row yet.
            int lastRow = u_dataGridView.RowCount-1;
            u_dataGridView.CurrentCell = u_dataGridView.Rows[lastRow].Cells[0];
            u_dataGridView.BeginEdit(true);

            u_removeToolStripButton.Enabled = false;
            u_editPhraseToolStripButton.Enabled = false;
            u_editReadingtoolStripButton.Enabled = false;
        }

        /// <summary>
        /// Each selected row is removed from the table and from the service at the same index,
        /// working from the collection's last entry back to its first. The unsigned count starts at
        /// rowCount and the loop stops when it reaches zero, so the body runs once for each
        /// selected row. The label is refreshed afterwards even when nothing was selected.
        /// </summary>
        private void RemoveToolStripButtonOnClick(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection rows = u_dataGridView.SelectedRows;
            int rowCount = rows.Count;

            if (rowCount > 0)
            {
                int i = rowCount-1;
                uint count = (uint) rowCount;

                do
                {
                    int rowIndex = rows[i].Index;
                    phraseDataSet.Tables[0].Rows.RemoveAt(rowIndex);
                    PhraseDBService.DeleteRow(rowIndex);
                    --i;
                } while(--count > 0);
            }

            this.UpdateNumberOfPhrases();
        }

        /// <summary>
        /// Acts only on a row that is already stored in the service. It opens that row's phrase
        /// cell for editing, just as Add does for a new row.
        /// </summary>
        private void EditPhraseToolStripButtonOnClick(object sender, EventArgs e)
        {
            DataGridViewRow dataRow = u_dataGridView.CurrentRow;
            if (dataRow != null)
            {
                int row = dataRow.Index;
                if (row < PhraseDBService.NumberOfRow())
                {
                    u_dataGridView.CurrentCell = u_dataGridView.Rows[row].Cells[0];
                    u_dataGridView.BeginEdit(true);
                }
            }
        }

        /// <summary>
        /// EndEdit commits any phrase edit still in progress, so DataGridViewCellValueChanged
        /// stores it before the reading dialog reads the row's cells.
        /// </summary>
        private void EditReadingToolStripButtonOnClick(object sender, EventArgs e)
        {
            DataGridViewRow dataRow = u_dataGridView.CurrentRow;
            if (dataRow != null)
            {
                int row = dataRow.Index;
                if (row < PhraseDBService.NumberOfRow())
                {
                    u_dataGridView.EndEdit();
                    this.EditReadingForRow(row);
                }
            }
        }
        #endregion

        #region data grid view event handlers
        /// <summary>
        /// Skipped during programmatic writes. For the phrase column, an empty result from
        /// ValidatedString means the text is rejected: a stored row gets its old phrase and reading
        /// back from the service, while a new row is left for DataGridViewCellEndEdit to remove. A
        /// valid phrase on a row at index NumberOfRow() is first appended to the service. For
        /// example, with 5 stored rows an edit to row 5 brings the count to 6, so that row then
        /// counts as stored. After that the phrase and a default reading are written to both the
        /// service and the cells.
        /// </summary>
        private void DataGridViewCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.isInitializing == true)
                return;

            string columnName = u_dataGridView.Columns[e.ColumnIndex].Name;

            if (columnName.Equals("u_phraseDataGridViewTextBoxColumn"))
            {
                int row = e.RowIndex;
                String phraseString = u_dataGridView.Rows[row].Cells[0].Value as String;
                String validatedString = EditorForm.ValidatedString(phraseString);

                if (validatedString.Length == 0)
                {
                    // case 1: not a valid string
                    String localeName = CultureInfo.CurrentUICulture.Name;           
                    String text = "\"" + phraseString + "\" is not a valid phrase!";
                    if (localeName.Equals("zh-TW"))
                        text = "「" + phraseString + "」不是正確的詞彙！";
                    else if (localeName.Equals("zh-CN"))
                        text = "「" + phraseString + "」不是正确的词汇！";

                    MessageBox.Show(this, text, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // a new row goes when its edit ends (DataGridViewCellEndEdit)
                    if (row < PhraseDBService.NumberOfRow())
                    {
                        KeyValuePair<string, string> rowData = PhraseDBService.DataAtRow(row);
                        DataGridViewRow rowPhraseReading = u_dataGridView.Rows[row];
                        // The flag is raised around these cell writes, so they do not re-enter
                        // this handler.
                        this.isInitializing = true;
                        rowPhraseReading.Cells[0].Value = rowData.Key;
                        rowPhraseReading.Cells[1].Value = rowData.Value;
                        this.isInitializing = false;
                    }
                }
                else
                {
                    // case 2: a valid string
                    if (row >= PhraseDBService.NumberOfRow())
                    {
                        PhraseDBService.AddNewRow(validatedString);
                    }
                    PhraseDBService.SetPhraseAtRow(validatedString, row);
                    // The whole validated phrase is passed to ReadingsForCharacter, and the first
                    // result is taken as the reading stored with it.
                    string readingString = PhraseDBService.ReadingsForCharacter(validatedString)[0];

                    PhraseDBService.SetNewReadingForPhraseAtRow(readingString, row);

                    DataGridViewRow rowPhraseReading = u_dataGridView.Rows[row];
                    this.isInitializing = true;
                    rowPhraseReading.Cells[0].Value = validatedString;
                    rowPhraseReading.Cells[1].Value = readingString;
                    this.isInitializing = false;
                }
            }
            else if (columnName.Equals("u_readingDataGridViewTextBoxColumn"))
            {
                int row = e.RowIndex;
                // A change in the reading column is sent to the service as it is, without
                // validation.
                PhraseDBService.SetNewReadingForPhraseAtRow(
                    (string)u_dataGridView.Rows[row].Cells[1].Value,
                    row);
            }
            this.UpdateNumberOfPhrases();
        }

        /// <summary>
        /// Row header cells have a column index of -1 and are ignored, since -1 cannot index
        /// Columns. A double-click on the reading column relies on EditReadingForRow's bounds check
        /// to skip the header row. A double-click on the phrase column checks for a negative row
        /// itself, because the column header row has index -1.
        /// </summary>
        private void DataGridViewCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // double cLick on row header can cause problem
            if (e.ColumnIndex < 0 )
                return;

            string columnName = u_dataGridView.Columns[e.ColumnIndex].Name;
        
            if (columnName.Equals("u_readingDataGridViewTextBoxColumn"))
            {
                int row = e.RowIndex;
                this.EditReadingForRow(row);
            }
            else if (columnName.Equals("u_phraseDataGridViewTextBoxColumn") && e.RowIndex >= 0)
            {
                int row = e.RowIndex;
                u_dataGridView.CurrentCell = u_dataGridView.Rows[row].Cells[0];
                u_dataGridView.BeginEdit(true);
            }
            this.UpdateNumberOfPhrases();
      
        }

        /// <summary>
        /// Fires before the grid drops the row, so the service row at the same index is deleted
        /// first, and the count is refreshed.
        /// </summary>
        private void DataGridViewUserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            DataGridViewRow row = e.Row;
            
            if (row != null)
            {
                PhraseDBService.DeleteRow(row.Index);
                this.UpdateNumberOfPhrases();
            }
        }

        /// <summary>
        /// Ignored during programmatic writes; row stays -1 when there is no current row. A row at
        /// or past the service count is the pending new row, so the row-level buttons and the Edit
        /// menu items are turned off for it, and turned on for any other row.
        /// </summary>
        private void DataGridViewSelectionChanged(object sender, EventArgs e)
        {
            if (isInitializing == true)
                return;

            DataGridViewRow dataRow = u_dataGridView.CurrentRow;
            int row = -1;

            if (dataRow != null)
            {
                row = dataRow.Index;
            }
            
            if (row >= PhraseDBService.NumberOfRow())
            {
                u_removeToolStripButton.Enabled = false;
                u_editPhraseToolStripButton.Enabled = false;
                u_editReadingtoolStripButton.Enabled = false;

                u_editPhraseToolStripMenuItem.Enabled = false;
                u_editReadingToolStripMenuItem.Enabled = false;
                u_deleteToolStripMenuItem.Enabled = false; 
                u_copyToolStripMenuItem.Enabled = false;
            }
            else
            {
                u_removeToolStripButton.Enabled = true;
                u_editPhraseToolStripButton.Enabled = true;
                u_editReadingtoolStripButton.Enabled = true;

                u_editPhraseToolStripMenuItem.Enabled = true;
                u_editReadingToolStripMenuItem.Enabled = true;
                u_deleteToolStripMenuItem.Enabled = true;
                u_copyToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// The edit buttons are turned off while a new, unstored row is being edited, so its
        /// reading cannot be opened before the phrase is stored. Every edit turns the clipboard
        /// items on, because an editing text box exists while the edit lasts.
        /// </summary>
        private void DataGridViewCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (this.isInitializing == true)
                return;


            // for prevent user change phrase but does not commit it
            DataGridViewRow dataRow = u_dataGridView.CurrentRow;
            int row = -1;

            if (dataRow != null)
                row = dataRow.Index;

            if (row >= PhraseDBService.NumberOfRow())
            {
                // this is an empty row
                // disable edit reading tool strip buttons
                u_editPhraseToolStripButton.Enabled = false;
                u_editReadingtoolStripButton.Enabled = false;

                u_editPhraseToolStripMenuItem.Enabled = false;
                u_editReadingToolStripMenuItem.Enabled = false;
            }

            u_cutToolStripMenuItem.Enabled = true;
            u_copyToolStripMenuItem.Enabled = true;
            u_pasteToolStripMenuItem.Enabled = true;
            u_deleteToolStripMenuItem.Enabled = true;

        }

        /// <summary>
        /// This runs after the edit has been committed, so a valid new phrase is already in the
        /// service when the check below runs and its row is kept. A rejected or unchanged new row
        /// is still past the count and is removed, which brings the table back to the service
        /// count. Cut and paste are turned off because the editing text box is gone, while copy
        /// stays on because it can copy grid rows.
        /// </summary>
        private void DataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.isInitializing == true)
                return;

            u_cutToolStripMenuItem.Enabled = false;
            u_pasteToolStripMenuItem.Enabled = false;

            // a new row that was not stored goes
            if (e.RowIndex >= PhraseDBService.NumberOfRow())
                phraseDataSet.Tables[0].Rows.RemoveAt(e.RowIndex);

            // the toolstrip buttons follow the row that is current now
            this.DataGridViewSelectionChanged(sender, e);
        }
        #endregion

        /// <summary>
        /// Saves every time the form closes, whatever the reason, and never cancels the close.
        /// </summary>
        private void EditorFormFormClosing(object sender, FormClosingEventArgs e)
        {
            // force to save data
            PhraseDBService.Save();
        }

        #endregion
    }
}
