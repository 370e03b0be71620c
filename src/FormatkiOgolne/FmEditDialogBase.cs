/*
 * A modal one-line input form: the constructor puts the caption, the prompt and the starting text
 * in place, and OK closes the form only once the text passes the empty check. The caller reads
 * Result after ShowDialog returns OK. Anuluj and Escape close it through btAnuluj's Cancel result,
 * without that check.
 */
using System;
using System.Windows.Forms;

namespace SelroTro.FormatkiOgolne
{
    /// <summary>
    /// One-line input dialog. Result is the text entered, trimmed; it is read after OK.
    /// </summary>
    public class FmEditDialogBase : Form
    {
        private bool pustaDozwolona;

        /// <summary>
        /// pustaDozwolona false: OK with an empty text is ignored and the dialog stays open.
        /// rodzaj is a short code of the dialog's kind; nothing here interprets it.
        /// </summary>
        public FmEditDialogBase(string tytul, string opis, string wartosc, bool pustaDozwolona, string rodzaj)
        {
            InitializeComponent();
            this.pustaDozwolona = pustaDozwolona;
            Text = tytul;
            lbOpis.Text = opis;
            edWartosc.Text = wartosc;
        }

        public string Result
        {
            // Trimmed on every read. The raw text is capped at 100 characters by MaxLength, and
            // the cap counts spaces that trimming later drops.
            get { return edWartosc.Text.Trim(); }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // The check uses the trimmed text, so "   " counts as empty and focus goes back to the
            // box.
            if (!pustaDozwolona && Result == "")
            {
                edWartosc.Focus();
                return;
            }
            // btOK has no DialogResult of its own, so this line is the only way OK closes the
            // form. AcceptButton routes Enter here as well.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbOpis = new System.Windows.Forms.Label();
            this.edWartosc = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbOpis
            // 
            this.lbOpis.AutoSize = true;
            this.lbOpis.Location = new System.Drawing.Point(12, 12);
            this.lbOpis.Name = "lbOpis";
            this.lbOpis.Size = new System.Drawing.Size(28, 13);
            this.lbOpis.TabIndex = 0;
            this.lbOpis.Text = "Opis";
            // 
            // edWartosc
            // 
            this.edWartosc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edWartosc.Location = new System.Drawing.Point(15, 32);
            this.edWartosc.MaxLength = 100;
            this.edWartosc.Name = "edWartosc";
            this.edWartosc.Size = new System.Drawing.Size(317, 20);
            this.edWartosc.TabIndex = 1;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(176, 66);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(257, 66);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 3;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            // 
            // FmEditDialogBase
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(344, 101);
            this.Controls.Add(this.lbOpis);
            this.Controls.Add(this.edWartosc);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmEditDialogBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FmEditDialogBase";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbOpis;
        private System.Windows.Forms.TextBox edWartosc;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btAnuluj;
    }
}
