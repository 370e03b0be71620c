using System.Linq;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.ProfiBiznes;

namespace SelroTro.Ogolne
{
    /* Odpowiedzialność: akcja modułu łącząca pozycję menu i przycisk z kodem uprawnienia. */
    public class CLAkcja
    {
        private readonly ToolStripItem pozycjaMenu;
        private readonly ToolStripItem przycisk;
        private readonly string kod;
        private bool wlaczona = true;

        public string Nazwa { get; private set; }

        public CLAkcja(string nazwa, ToolStripItem pozycjaMenu, ToolStripItem przycisk, string tekstMenu, string podpowiedz, string kod)
        {
            Nazwa = nazwa;
            this.pozycjaMenu = pozycjaMenu;
            this.przycisk = przycisk;
            this.kod = kod;
            pozycjaMenu.Text = tekstMenu;
            przycisk.ToolTipText = podpowiedz;
        }

        /// <summary>
        /// An action stays off for a user without the right to it, whatever the form asks.
        /// </summary>
        public bool Enabled
        {
            get { return wlaczona; }
            set
            {
                wlaczona = value && Prawo;
                pozycjaMenu.Enabled = wlaczona;
                przycisk.Enabled = wlaczona;
            }
        }

        /// <summary>
        /// An administrator may do everything; anyone else needs the action's code in the branch
        /// chosen in the program.
        /// </summary>
        public bool Prawo
        {
            get
            {
                var uzytkownik = CLUzytkownik.Uzytkownik;
                if (uzytkownik.Admin)
                    return true;

                return new PermissionListView(uzytkownik.Uzyt_id, uzytkownik.NrProfilu).AllUsersPermission
                    .Any(a => a.Code == kod && a.Branch == CLOgolne.AktualnieWybranaFilia && a.AddedType != 3);
            }
        }
    }
}
