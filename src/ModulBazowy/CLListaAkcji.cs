using System.Collections.Generic;
using System.Windows.Forms;
using SelroTro.Ogolne;

namespace SelroTro.ModulBazowy
{
    /* Odpowiedzialność: akcje modułu według nazw. */
    public class CLListaAkcji : Dictionary<string, CLAkcja>
    {
        /// <summary>
        /// The second argument is not used by this module's callers, which always pass null.
        /// </summary>
        public CLAkcja Dodaj(string nazwa, object dodatkowe, ToolStripItem pozycjaMenu, ToolStripItem przycisk, string tekstMenu, string podpowiedz, string kod)
        {
            var akcja = new CLAkcja(nazwa, pozycjaMenu, przycisk, tekstMenu, podpowiedz, kod);
            this[nazwa] = akcja;
            return akcja;
        }
    }
}
