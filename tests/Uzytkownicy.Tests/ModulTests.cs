/*
 * Checks the module as the host program sees it. First it reads the descriptive properties of a
 * new FmUzytkownicy. Then it runs the entry point Main through reflection: correct credentials
 * open the module form and give exit code 0, and a wrong password shows a message box and gives 1.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static SelroTro.Uzytkownicy.Tests.Pomocnik;

namespace SelroTro.Uzytkownicy.Tests
{
    public class ModulTests
    {
        [Fact]
        public void OpisModuluCzytanyPrzezProgramGlowny()
        {
            var modul = new FmUzytkownicy();

            Assert.Equal("Użytkownicy", modul.Nazwa);
            Assert.Equal(Tekst(2102), modul.Opis);
            Assert.Equal("1.0", modul.Wersja);
            Assert.Equal("ADM", modul.Kod);
            Assert.Equal("Administracja", modul.TypModulu);
            Assert.True(modul.Instalacja);
            Assert.NotNull(modul.Ikona);
        }

        /// <summary>
        /// Main is non-public, so it is looked up by name on the type SelroTro.Uzytkownicy.Program.
        /// The argument array is passed as its single string[] parameter, and the returned int is
        /// the exit code.
        /// </summary>
        static int Start(params string[] argumenty)
        {
            var main = typeof(FmUzytkownicy).Assembly.GetType("SelroTro.Uzytkownicy.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            return (int)main.Invoke(null, new object[] { argumenty });
        }

        [Fact]
        public void StartLogujeIOtwieraModul()
        {
            int wynik = -1;
            // The form Main opens is handed to the answer, so the checks run while it is shown.
            // Closing it lets Main return, and only then is wynik assigned.
            Odpowiedz(() => wynik = Start("ADMIN", "ADMIN"), okno =>
            {
                var modul = Assert.IsType<FmUzytkownicy>(okno);
                Assert.Equal("Użytkownicy - CEN", modul.Text);
                Assert.Equal(new[] { "Użytkownicy", "Grupy uprawnień" }, Pole<TabControl>(modul, "tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text));
                modul.Close();
            });
            Assert.Equal(0, wynik);
            // The signed-in user lives in static state, so it can still be read after Main has
            // returned.
            Assert.True(SelroTro.ObiektyDanych.CLUzytkownik.Uzytkownik.Admin);

            Odpowiedz(() => wynik = Start("ADMIN", "ZLE"), Komunikat("Błędny login lub hasło."));
            Assert.Equal(1, wynik);
        }
    }
}
