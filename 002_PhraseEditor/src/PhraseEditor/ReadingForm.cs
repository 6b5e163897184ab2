/*
 * A modal picker that chooses one reading for each character of a phrase and writes the joined
 * result back into a grid row. The caller passes the target row to SetRow and calls AddControl
 * once per character, which stacks a label and a drop-down list in the panel. OK joins the
 * drop-down texts in panel order with commas into the row's second cell. Cancel closes the form
 * without writing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PhraseEditor
{
    public class ReadingForm : Form
    {
        private Button u_okButton;
        private Button u_cancelButton;
        private Panel u_readingPanel;
        /// <summary>
        /// The grid row that OK writes into; it stays null until SetRow is called.
        /// </summary>
        private DataGridViewRow row;
        private System.ComponentModel.Container components;
        /// <summary>
        /// This counts the label and drop-down pairs added so far; it sets each new pair's vertical
        /// position and how many commas OK inserts.
        /// </summary>
        public int ControlCount;
        #region Constructor, Destructor
        public ReadingForm()
        {
            try
            {
                InitializeComponent();
                ControlCount = 0;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        /// 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// 
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadingForm));
            this.u_okButton = new System.Windows.Forms.Button();
            this.u_cancelButton = new System.Windows.Forms.Button();
            this.u_readingPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // u_okButton
            // 
            this.u_okButton.AccessibleDescription = null;
            this.u_okButton.AccessibleName = null;
            resources.ApplyResources(this.u_okButton, "u_okButton");
            this.u_okButton.BackgroundImage = null;
            this.u_okButton.Font = null;
            this.u_okButton.Name = "u_okButton";
            this.u_okButton.UseVisualStyleBackColor = true;
            this.u_okButton.Click += new System.EventHandler(this.u_okButton_Click);
            // 
            // u_cancelButton
            // 
            this.u_cancelButton.AccessibleDescription = null;
            this.u_cancelButton.AccessibleName = null;
            resources.ApplyResources(this.u_cancelButton, "u_cancelButton");
            this.u_cancelButton.BackgroundImage = null;
            this.u_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.u_cancelButton.Font = null;
            this.u_cancelButton.Name = "u_cancelButton";
            this.u_cancelButton.UseVisualStyleBackColor = true;
            this.u_cancelButton.Click += new System.EventHandler(this.u_cancelButton_Click);
            // 
            // u_readingPanel
            // 
            this.u_readingPanel.AccessibleDescription = null;
            this.u_readingPanel.AccessibleName = null;
            resources.ApplyResources(this.u_readingPanel, "u_readingPanel");
            this.u_readingPanel.BackgroundImage = null;
            this.u_readingPanel.Font = null;
            this.u_readingPanel.Name = "u_readingPanel";
            // 
            // $this
            // 
            this.AcceptButton = this.u_okButton;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.u_cancelButton;
            this.Controls.Add(this.u_readingPanel);
            this.Controls.Add(this.u_cancelButton);
            this.Controls.Add(this.u_okButton);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReadingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
        public void AddControl(string literal, List<string> readings, string currentReading)
        {
            Label literalLabel = new Label();
            literalLabel.Text = literal;
            literalLabel.ClientSize = new Size(40, 20);
            // Rows are 25 pixels apart, and labels sit 5 pixels below their drop-down. For
            // example, the third pair (ControlCount 2) puts its drop-down at y 50 and its label at
            // y 55.
            literalLabel.Location = new Point(0, ControlCount * 25 + 5);
            ComboBox readingCombo = new ComboBox();
            readingCombo.ClientSize = new Size(120, 20);
            readingCombo.Location = new Point(40, ControlCount * 25);
            readingCombo.Items.AddRange(readings.ToArray());
            readingCombo.Text = currentReading;
            // DropDownList limits the user to the readings that were passed in.
            readingCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            u_readingPanel.Controls.Add(literalLabel);
            u_readingPanel.Controls.Add(readingCombo);
            ControlCount++;
        }
        public void SetRow(DataGridViewRow row)
        {
            this.row = row;
        }
        private void u_cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void u_okButton_Click(object sender, EventArgs e)
        {
            string selectedReading = "";
            Control.ControlCollection collection = u_readingPanel.Controls;
            int i = 0;
            foreach (Control control in collection)
            {
                // The labels in the panel are skipped; only drop-downs add text.
                ComboBox readingControl = control as ComboBox;
                if (readingControl != null)
                {
                    string item = readingControl.Text;
                    selectedReading = selectedReading + item;
                    // A comma follows every drop-down except the last, so three readings a, b and
                    // c give "a,b,c".
                    if (i < ControlCount - 1)
                    {
                        selectedReading = selectedReading + ",";
                    }
                    i++;
                }
            }
            if (row != null)
            {
                // Cells[1] is the row's second column.
                row.Cells[1].Value = selectedReading;
            }
            Close();
        }
        /// 
        /// Clean up any resources being used.
        /// 
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeInternal();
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
        private void DisposeInternal()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }
        #endregion
    }
}
