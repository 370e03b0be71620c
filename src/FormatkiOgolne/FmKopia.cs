/*
 * Lists the users returned by ZWUzytkownik.ZwrocUzytkownikow('W', false), leaving out the target
 * user, and lets one be picked as the source. Kopiuj passes both ids to
 * ZWUprawnienia.KopiujUprawnienia. Success closes the form with OK. Failure shows an error and
 * keeps the form open, so another attempt or another source is possible. Anuluj and Escape close
 * it without copying.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.FormatkiOgolne
{
    /// <summary>
    /// Copies the profile, individual permissions and prefix permissions of a user chosen from
    /// the list onto the user given; they replace his own. OK only after the copy is saved.
    /// </summary>
    public class FmKopia : Form
    {
        /// <summary>
        /// Set once by the constructor. It is the target of the copy and the id left out of the
        /// list.
        /// </summary>
        private int naUzytId;

        public FmKopia(int uzytId, string nazwiskoImie)
        {
            InitializeComponent();
            naUzytId = uzytId;
            lbNaUzytkownika.Text = nazwiskoImie;
            WypelnijListe();
        }

        private void WypelnijListe()
        {
            // Set before items are added, so each CLUzytkownik is shown by its NazwiskoImie
            // property rather than its ToString.
            lbUzytkownicy.DisplayMember = "NazwiskoImie";
            foreach (DataRow wiersz in new ZWUzytkownik().ZwrocUzytkownikow('W', false).Rows)
            {
                var uzytkownik = new CLUzytkownik(wiersz);
                // Leaving out the target means a user can never be picked to copy onto himself.
                if (uzytkownik.Uzyt_id != naUzytId)
                    lbUzytkownicy.Items.Add(uzytkownik);
            }
        }

        private void btKopiuj_Click(object sender, EventArgs e)
        {
            var zUzytkownika = lbUzytkownicy.SelectedItem as CLUzytkownik;
            // With nothing selected, Kopiuj and Enter, which reaches this handler as AcceptButton,
            // do nothing.
            if (zUzytkownika == null)
                return;

            // On false, DialogResult is left unchanged so the form stays open after the error
            // message.
            if (!new ZWUprawnienia().KopiujUprawnienia(zUzytkownika.Uzyt_id, naUzytId))
            {
                new CLKomunikaty().Blad("Nie udało się skopiować uprawnień.");
                return;
            }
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
            this.lbNa = new System.Windows.Forms.Label();
            this.lbNaUzytkownika = new System.Windows.Forms.Label();
            this.lbZ = new System.Windows.Forms.Label();
            this.lbUzytkownicy = new System.Windows.Forms.ListBox();
            this.btKopiuj = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbNa
            // 
            this.lbNa.AutoSize = true;
            this.lbNa.Location = new System.Drawing.Point(12, 12);
            this.lbNa.Name = "lbNa";
            this.lbNa.Size = new System.Drawing.Size(116, 13);
            this.lbNa.TabIndex = 0;
            this.lbNa.Text = "Kopiuj uprawnienia na:";
            // 
            // lbNaUzytkownika
            // 
            this.lbNaUzytkownika.AutoSize = true;
            this.lbNaUzytkownika.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbNaUzytkownika.Location = new System.Drawing.Point(140, 12);
            this.lbNaUzytkownika.Name = "lbNaUzytkownika";
            this.lbNaUzytkownika.Size = new System.Drawing.Size(0, 13);
            this.lbNaUzytkownika.TabIndex = 1;
            // 
            // lbZ
            // 
            this.lbZ.AutoSize = true;
            this.lbZ.Location = new System.Drawing.Point(12, 36);
            this.lbZ.Name = "lbZ";
            this.lbZ.Size = new System.Drawing.Size(105, 13);
            this.lbZ.TabIndex = 2;
            this.lbZ.Text = "Kopiuj uprawnienia z:";
            // 
            // lbUzytkownicy
            // 
            this.lbUzytkownicy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUzytkownicy.FormattingEnabled = true;
            this.lbUzytkownicy.Location = new System.Drawing.Point(15, 55);
            this.lbUzytkownicy.Name = "lbUzytkownicy";
            this.lbUzytkownicy.Size = new System.Drawing.Size(317, 212);
            this.lbUzytkownicy.TabIndex = 3;
            // 
            // btKopiuj
            // 
            this.btKopiuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btKopiuj.Location = new System.Drawing.Point(176, 278);
            this.btKopiuj.Name = "btKopiuj";
            this.btKopiuj.Size = new System.Drawing.Size(75, 23);
            this.btKopiuj.TabIndex = 4;
            this.btKopiuj.Text = "Kopiuj";
            this.btKopiuj.UseVisualStyleBackColor = true;
            this.btKopiuj.Click += new System.EventHandler(this.btKopiuj_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(257, 278);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 5;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            // 
            // FmKopia
            // 
            this.AcceptButton = this.btKopiuj;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(344, 313);
            this.Controls.Add(this.lbNa);
            this.Controls.Add(this.lbNaUzytkownika);
            this.Controls.Add(this.lbZ);
            this.Controls.Add(this.lbUzytkownicy);
            this.Controls.Add(this.btKopiuj);
            this.Controls.Add(this.btAnuluj);
            this.MinimizeBox = false;
            this.Name = "FmKopia";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kopiuj uprawnienia";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbNa;
        private System.Windows.Forms.Label lbNaUzytkownika;
        private System.Windows.Forms.Label lbZ;
        private System.Windows.Forms.ListBox lbUzytkownicy;
        private System.Windows.Forms.Button btKopiuj;
        private System.Windows.Forms.Button btAnuluj;
    }
}
