/*
 * Starts the users module on its own: it prints the module description, signs in with a login and
 * password taken from the command line, sets the signed-in user and branch, then runs the main
 * form until it closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.Uzytkownicy
{
    /* Odpowiedzialność: część programu głównego potrzebna do uruchomienia modułu: odczyt opisu
     * modułu, logowanie użytkownika, wybór filii i otwarcie modułu. */
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            // This must run before any form is created, including the description instance below.
            Application.EnableVisualStyles();

            // The host creates the module once to list it.
            var opisModulu = new FmUzytkownicy();
            Console.WriteLine("Moduł: {0} - {1}, wersja {2}, kod {3}", opisModulu.Nazwa, opisModulu.Opis, opisModulu.Wersja, opisModulu.Kod);

            // Missing arguments become empty strings, which must then equal a stored login and
            // password exactly.
            string login = args.Length > 0 ? args[0] : "";
            string haslo = args.Length > 1 ? args[1] : "";
            CLUzytkownik zalogowany = null;
            // Every listed user is compared, and when several match, the last one wins.
            foreach (DataRow dr in new ZWUzytkownik().ZwrocUzytkownikow('W', false).Rows)
            {
                var uzytkownik = new CLUzytkownik(dr);
                if (uzytkownik.Login == login && uzytkownik.Haslo == haslo)
                    zalogowany = uzytkownik;
            }

            if (zalogowany == null)
            {
                Console.Error.WriteLine("Błędny login lub hasło.");
                MessageBox.Show("Błędny login lub hasło.", "Logowanie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The exit code is 1 for a failed sign-in and 0 once the main form has closed.
                return 1;
            }

            // Both statics are set before the main form is created, so they already hold the
            // signed-in user and branch when it is built.
            CLUzytkownik.Uzytkownik = zalogowany;
            CLOgolne.AktualnieWybranaFilia = zalogowany.FiliaDomyslna_id;
            Application.Run(new FmUzytkownicy(null));
            return 0;
        }
    }
}
