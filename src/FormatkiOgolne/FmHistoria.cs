/*
 * Reads the change history of one record through ZWUprawnienia.ZwrocHistorieZmian in the
 * constructor and shows it in a five-column read-only list. There is one list row per table row,
 * in the order the table returns them. The columns are time, who, what, new value and old value.
 * The only button is the form's Cancel button, so Escape closes the form too.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelroTro.Zwrotnica;

namespace SelroTro.FormatkiOgolne
{
    /// <summary>
    /// The change history of one record of a table, newest first. The dictionary maps a stored
    /// description to the name shown; descriptions it does not hold are shown as stored.
    /// </summary>
    public class FmHistoria : Form
    {
        public FmHistoria(string tabela, int id, Dictionary<string, string> nazwyOpisow)
        {
            InitializeComponent();
            WypelnijListe(new ZWUprawnienia().ZwrocHistorieZmian(tabela, id), nazwyOpisow);
        }

        private void WypelnijListe(DataTable historia, Dictionary<string, string> nazwyOpisow)
        {
            // Repainting is held back until EndUpdate, so a long history is drawn once rather than
            // after each added row.
            lvHistoria.BeginUpdate();
            foreach (DataRow wiersz in historia.Rows)
            {
                string opis = wiersz["opis"].ToString();
                string nazwa;
                // A null dictionary is allowed. The lookup uses the dictionary's own comparer, and
                // an unmatched description stays as stored.
                if (nazwyOpisow != null && nazwyOpisow.TryGetValue(opis, out nazwa))
                    opis = nazwa;

                // A DBNull time gives an empty cell. Otherwise the value is shown with a 24-hour
                // clock, so five past two in the afternoon appears as 14:05:00 after the date.
                string data = wiersz["data"] == DBNull.Value ? "" : Convert.ToDateTime(wiersz["data"]).ToString("yyyy-MM-dd HH:mm:ss");
                // The array order must match the header order chData, chKto, chCo, chNowa,
                // chStara. A DBNull value in kto, nowa or stara prints as an empty string.
                lvHistoria.Items.Add(new ListViewItem(new[] { data, wiersz["kto"].ToString(), opis,
                    wiersz["nowa"].ToString(), wiersz["stara"].ToString() }));
            }
            lvHistoria.EndUpdate();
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
            this.lvHistoria = new System.Windows.Forms.ListView();
            this.chData = new System.Windows.Forms.ColumnHeader();
            this.chKto = new System.Windows.Forms.ColumnHeader();
            this.chCo = new System.Windows.Forms.ColumnHeader();
            this.chNowa = new System.Windows.Forms.ColumnHeader();
            this.chStara = new System.Windows.Forms.ColumnHeader();
            this.btZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvHistoria
            // 
            this.lvHistoria.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvHistoria.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chData,
            this.chKto,
            this.chCo,
            this.chNowa,
            this.chStara});
            this.lvHistoria.FullRowSelect = true;
            this.lvHistoria.GridLines = true;
            this.lvHistoria.HideSelection = false;
            this.lvHistoria.Location = new System.Drawing.Point(12, 12);
            this.lvHistoria.MultiSelect = false;
            this.lvHistoria.Name = "lvHistoria";
            this.lvHistoria.Size = new System.Drawing.Size(660, 308);
            this.lvHistoria.TabIndex = 0;
            this.lvHistoria.UseCompatibleStateImageBehavior = false;
            this.lvHistoria.View = System.Windows.Forms.View.Details;
            // 
            // chData
            // 
            this.chData.Text = "Data";
            this.chData.Width = 120;
            // 
            // chKto
            // 
            this.chKto.Text = "Kto";
            this.chKto.Width = 120;
            // 
            // chCo
            // 
            this.chCo.Text = "Co";
            this.chCo.Width = 180;
            // 
            // chNowa
            // 
            this.chNowa.Text = "Nowa wartość";
            this.chNowa.Width = 110;
            // 
            // chStara
            // 
            this.chStara.Text = "Stara wartość";
            this.chStara.Width = 110;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btZamknij.Location = new System.Drawing.Point(597, 328);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 1;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            // 
            // FmHistoria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btZamknij;
            this.ClientSize = new System.Drawing.Size(684, 361);
            this.Controls.Add(this.lvHistoria);
            this.Controls.Add(this.btZamknij);
            this.MinimizeBox = false;
            this.Name = "FmHistoria";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Historia zmian";
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvHistoria;
        private System.Windows.Forms.ColumnHeader chData;
        private System.Windows.Forms.ColumnHeader chKto;
        private System.Windows.Forms.ColumnHeader chCo;
        private System.Windows.Forms.ColumnHeader chNowa;
        private System.Windows.Forms.ColumnHeader chStara;
        private System.Windows.Forms.Button btZamknij;
    }
}
