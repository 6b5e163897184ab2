/*
 * A fixed-size About dialog whose button, labels and the form itself take their text and layout
 * from the form's resources, read by type in InitializeComponent. Its only behaviour is that the
 * OK button closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PhraseEditor
{
    public class AboutForm : Form
    {
        private Button u_okButton;
        private Label u_aboutLabel;
        private Label u_copyrightLabel;
        private System.ComponentModel.Container components;
        #region Constructor, Destructor
        public AboutForm()
        {
            try
            {
                InitializeComponent();
            }
            catch
            {
                // If building the controls throws, the partly built form is disposed before the
                // exception is rethrown.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.u_okButton = new System.Windows.Forms.Button();
            this.u_aboutLabel = new System.Windows.Forms.Label();
            this.u_copyrightLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // u_okButton
            // 
            resources.ApplyResources(this.u_okButton, "u_okButton");
            this.u_okButton.Name = "u_okButton";
            this.u_okButton.UseVisualStyleBackColor = true;
            this.u_okButton.Click += new System.EventHandler(this.u_okButton_Click);
            // 
            // u_aboutLabel
            // 
            resources.ApplyResources(this.u_aboutLabel, "u_aboutLabel");
            this.u_aboutLabel.Name = "u_aboutLabel";
            // 
            // u_copyrightLabel
            // 
            resources.ApplyResources(this.u_copyrightLabel, "u_copyrightLabel");
            this.u_copyrightLabel.Name = "u_copyrightLabel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.u_copyrightLabel);
            this.Controls.Add(this.u_aboutLabel);
            this.Controls.Add(this.u_okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private void u_okButton_Click(object sender, EventArgs e)
        {
            this.Close();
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
                    // This runs in finally, so the base Form is disposed even if disposing the
                    // component container throws.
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
