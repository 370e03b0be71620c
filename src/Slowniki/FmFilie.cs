/*
 * Shows every branch from CLListaFilii by its abbreviation, each list item carrying its CLFilia in
 * Tag. In picking mode the chosen item's Tag becomes the result, while in view-only mode the form
 * is just a closable list.
 */
using System;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;

namespace SelroTro.Slowniki
{
    /// <summary>
    /// The list of all branches. Opened with wybor true it picks one: OK or a double click on a
    /// row sets WybranaFilia and DialogResult.OK.
    /// </summary>
    public class FmFilie : Form
    {
        /// <summary>
        /// Set once in the constructor; Wybierz reads it so that double clicks do nothing in
        /// view-only mode.
        /// </summary>
        private bool wybor;

        public CLFilia WybranaFilia { get; private set; }

        public FmFilie(bool wybor)
        {
            InitializeComponent();
            this.wybor = wybor;
            // In view-only mode only the cancel button remains, relabelled; it still closes the
            // form with DialogResult.Cancel.
            btOK.Visible = wybor;
            if (!wybor)
                btAnuluj.Text = "Zamknij";
            WypelnijListe();
        }

        private void WypelnijListe()
        {
            // BeginUpdate and EndUpdate hold back redrawing until all items are added.
            lvFilie.BeginUpdate();
            foreach (var filia in CLListaFilii.ZwrocWszystkieFilie().Values)
                lvFilie.Items.Add(new ListViewItem(filia.Skrot) { Tag = filia });
            lvFilie.EndUpdate();
            // Preselecting the first row lets OK or Enter confirm without a click; with no
            // branches nothing is selected and Wybierz does nothing.
            if (lvFilie.Items.Count > 0)
                lvFilie.Items[0].Selected = true;
        }

        private void Wybierz()
        {
            if (!wybor || lvFilie.SelectedItems.Count == 0)
                return;
            WybranaFilia = (CLFilia)lvFilie.SelectedItems[0].Tag;
            // Setting DialogResult on a form shown modally closes it.
            DialogResult = DialogResult.OK;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            Wybierz();
        }

        private void lvFilie_DoubleClick(object sender, EventArgs e)
        {
            Wybierz();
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
            this.lvFilie = new System.Windows.Forms.ListView();
            this.chSkrot = new System.Windows.Forms.ColumnHeader();
            this.btOK = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvFilie
            // 
            this.lvFilie.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvFilie.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSkrot});
            this.lvFilie.FullRowSelect = true;
            this.lvFilie.GridLines = true;
            this.lvFilie.HideSelection = false;
            this.lvFilie.Location = new System.Drawing.Point(12, 12);
            this.lvFilie.MultiSelect = false;
            this.lvFilie.Name = "lvFilie";
            this.lvFilie.Size = new System.Drawing.Size(320, 258);
            this.lvFilie.TabIndex = 0;
            this.lvFilie.UseCompatibleStateImageBehavior = false;
            this.lvFilie.View = System.Windows.Forms.View.Details;
            this.lvFilie.DoubleClick += new System.EventHandler(this.lvFilie_DoubleClick);
            // 
            // chSkrot
            // 
            this.chSkrot.Text = "Skrót";
            this.chSkrot.Width = 290;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(176, 278);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(257, 278);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 2;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            // 
            // FmFilie
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(344, 313);
            this.Controls.Add(this.lvFilie);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btAnuluj);
            this.MinimizeBox = false;
            this.Name = "FmFilie";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filie";
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvFilie;
        private System.Windows.Forms.ColumnHeader chSkrot;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btAnuluj;
    }
}
