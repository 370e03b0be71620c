using System.Data;

namespace SelroTro.Zwrotnica
{
    /* Odpowiedzialność: dane artykułów potrzebne modułowi (prefiksy). */
    public class ZWArtykul
    {
        public DataTable ZwrocTabelePrefiks()
        {
            return ZWBaza.Tabela("SELECT prefiks FROM prefiksy ORDER BY prefiks");
        }
    }
}
