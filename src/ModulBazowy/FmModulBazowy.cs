using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Ogolne;

namespace SelroTro.ModulBazowy
{
    /* Odpowiedzialność: wspólna podstawa formatek modułów. Program główny czyta z niej opis modułu
     * (Nazwa, Opis, Wersja, Kod, TypModulu, Ikona, Instalacja), a moduł dostaje teksty i listę akcji. */
    public class FmModulBazowy : Form
    {
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string Wersja { get; set; }
        public bool Instalacja { get; set; }
        public string TypModulu { get; set; }
        public string Kod { get; set; }
        public Image Ikona { get; set; }

        /// <summary>
        /// Icons a module may show for itself; each is a blank placeholder.
        /// </summary>
        public Dictionary<string, Image> ListaIkon { get; private set; }

        protected CLKomunikaty Teksty { get; private set; }
        protected CLListaAkcji ActionList { get; private set; }

        public FmModulBazowy()
        {
            // Module forms see their keys before the focused control does.
            KeyPreview = true;
            Teksty = new CLKomunikaty();
            ActionList = new CLListaAkcji();
            ListaIkon = new Dictionary<string, Image> { { "Raport", new Bitmap(16, 16) } };
        }
    }
}
