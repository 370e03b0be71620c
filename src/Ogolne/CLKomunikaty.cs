/*
 * Looks up numbered program texts in the komunikaty table and shows them, or free text, in
 * standard message boxes with a fixed title and icon for each kind: warning, error, question and
 * information.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelroTro.Zwrotnica;

namespace SelroTro.Ogolne
{
    /* Odpowiedzialność: numerowane teksty programu (tabela komunikaty) i okna komunikatów. */
    public class CLKomunikaty
    {
        /// <summary>
        /// Static, so one cache serves every instance for the life of the program; it is filled on
        /// the first lookup and never reloaded.
        /// </summary>
        private static Dictionary<int, string> teksty;

        public string ZwrocTekst(int nr)
        {
            if (teksty == null)
            {
                // Rows are gathered into a local dictionary that is assigned only once complete,
                // so a failed query leaves teksty null and the next call tries again; a repeated
                // nr keeps its last row.
                var wczytane = new Dictionary<int, string>();
                foreach (DataRow dr in ZWBaza.Tabela("SELECT nr, tekst FROM komunikaty").Rows)
                    wczytane[(int)dr["nr"]] = (string)dr["tekst"];
                teksty = wczytane;
            }

            string tekst;
            // A number without a text shows as the number itself, so the gap is visible.
            return teksty.TryGetValue(nr, out tekst) ? tekst : "{" + nr + "}";
        }

        public void Uwaga(int nr)
        {
            MessageBox.Show(ZwrocTekst(nr), "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void Blad(int nr)
        {
            Blad(ZwrocTekst(nr));
        }

        public void Blad(string tekst)
        {
            MessageBox.Show(tekst, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public DialogResult Pytanie(int nr)
        {
            return Pytanie(ZwrocTekst(nr));
        }

        public DialogResult Pytanie(string tekst)
        {
            // Only Yes or No can come back from this two-button box.
            return MessageBox.Show(tekst, "Pytanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public void Informacja(string tekst)
        {
            MessageBox.Show(tekst, "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
