/*
 * Drives the user list form (FmUzytkownicy) and the user edit dialog (FmEdycjaUzytkownika) through
 * their non-public handlers, then checks both the controls and the database rows they leave
 * behind. Each test logs in, usually as an administrator, and creates its own user. It then either
 * opens the list form or builds the edit dialog directly. Windows that a click opens are handled
 * by the callbacks passed to Odpowiedz alongside that click. Results are read back with SQL
 * through Liczba, and Filie folds a user's branch assignments into one comparable string. The
 * helpers reach controls and handlers by member name, so renaming those members breaks these
 * tests.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.FormatkiOgolne;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using Xunit;
using static SelroTro.Uzytkownicy.Tests.Pomocnik;

namespace SelroTro.Uzytkownicy.Tests
{
    /// <summary>
    /// New users from NowyUzytkownik start with profile "Handlowcy" and two branches, CEN (the
    /// default) and KRK. Account ids 1 and 2 are treated as system accounts.
    /// </summary>
    public class UzytkownicyTests
    {
        static ContainerListView Lista(FmUzytkownicy fm) => Pole<ContainerListView>(fm, "tvUzytkownicy");

        /// <summary>
        /// Single throws if the id is absent or appears twice, so selecting a user hidden by the
        /// active/all radio filter fails the test.
        /// </summary>
        static void Wybierz(ContainerListView lista, int id) => lista.Items.Single(i => i.Id == id).Selected = true;

        static TextBox Ed(Form okno, string nazwa) => Pole<TextBox>(okno, nazwa);

        /// <summary>
        /// Items have no public visibility flag, so the list's non-public Pokazany method is called
        /// for each item through reflection. The result therefore follows the current filter text,
        /// with ids in item order.
        /// </summary>
        static int[] Widoczne(ContainerListView lista)
        {
            var pokazany = typeof(ContainerListView).GetMethod("Pokazany", BindingFlags.Instance | BindingFlags.NonPublic);
            // Invoke returns object, so the cast to bool fails if Pokazany's return type changes.
            return lista.Items.Where(i => (bool)pokazany.Invoke(lista, new object[] { i })).Select(i => i.Id).ToArray();
        }

        /// <summary>
        /// Joins the first three columns of every row with '|'. In the branch list these are the
        /// short name, the permission text and "X" on the default branch, as the assertions below
        /// show.
        /// </summary>
        static string[] Wiersze(ContainerListView lista) =>
            lista.Items.Select(i => i.SubItems[0].Text + "|" + i.SubItems[1].Text + "|" + i.SubItems[2].Text).ToArray();

        /// <summary>
        /// Yields each branch as filia_id|uprawnienie in ascending branch order, joined by commas,
        /// then |default branch id. For example, branch 1 with F and branch 2 with R, with default
        /// 1, gives "1|F,2|R|1". The inner join means a user with no branch rows yields no row at
        /// all.
        /// </summary>
        static string Filie(int id) => (string)Liczba("SELECT string_agg(f.filia_id || '|' || f.uprawnienie, ',' ORDER BY f.filia_id) || '|' || u.filia_domyslna_id " +
            "FROM uzytkownicy u JOIN uzytkownicy_filie f USING (uzyt_id) WHERE u.uzyt_id = @p0 GROUP BY u.filia_domyslna_id", id);

        /// <summary>
        /// Builds the callback for the branch-picking window: it selects the row whose text equals
        /// the short name and confirms. Single fails if that name is not offered.
        /// </summary>
        static Action<Form> Filia(string skrot) => okno =>
        {
            Pole<ListView>(okno, "lvFilie").Items.Cast<ListViewItem>().Single(i => i.Text == skrot).Selected = true;
            Wywolaj(okno, "btOK_Click");
        };

        /// <summary>
        /// Callback for the profile-change question. It checks the message prefix, then closes with
        /// the given result, and the dialog's save path branches on that result.
        /// </summary>
        static Action<Form> ZmianaProfilu(DialogResult wynik) => okno =>
        {
            Assert.StartsWith("Zmiana profilu uprawnien", TekstKomunikatu(okno));
            okno.DialogResult = wynik;
        };

        /// <summary>
        /// Fires the dialog's save handler, with the given callbacks handling the windows it opens,
        /// such as messages or questions.
        /// </summary>
        static void Zapisz(Form dg, params Action<Form>[] odpowiedzi) => Odpowiedz(() => Wywolaj(dg, "btZapisz_Click"), odpowiedzi);

        [Fact]
        public void ListaUzytkownikowZFiltremIEscape()
        {
            // The user is made blocked so that it drops out of the default active-only view but
            // shows in the "all" view, greyed out.
            ZalogujAdmina();
            var u = NowyUzytkownik();
            Liczba("UPDATE uzytkownicy SET email = 'u@firma.pl', telefon = '601', blokada = true WHERE uzyt_id = @p0", u.Uzyt_id);
            using (var fm = new FmUzytkownicy(null))
            {
                fm.Show();
                var lista = Lista(fm);
                Assert.Equal(new[] { Tekst(327), Tekst(333), Tekst(336), Tekst(330), Tekst(331) }, lista.Columns.Select(c => c.Text));
                Assert.DoesNotContain(lista.Items, i => i.Id == u.Uzyt_id);
                Pole<RadioButton>(fm, "rbWszyscy").Checked = true;
                var wiersz = lista.Items.Single(i => i.Id == u.Uzyt_id);
                Assert.Equal(new[] { u.NazwiskoImie, u.Skrot, "Handlowcy", "u@firma.pl", "601" }, wiersz.SubItems.Select(s => s.Text));
                Assert.Equal(Color.LightGray, wiersz.ForeColor);
                // User 1 serves as an unblocked row to prove that the grey colour is not applied
                // to every row.
                Assert.NotEqual(Color.LightGray, lista.Items.Single(i => i.Id == 1).ForeColor);

                var filtr = Pole<FilterTextBox>(fm, "filterTextBox1");
                filtr.Text = u.NazwiskoImie;
                Assert.Equal(new[] { u.Uzyt_id }, Widoczne(lista));
                // Escape on the form while the filter holds text leaves the form open. Only the
                // later Escape, given once the filter is empty, closes it.
                Wywolaj(fm, "FmUzytkownicy_KeyDown", new KeyEventArgs(Keys.Escape));
                Assert.True(fm.Visible);
                // Escape on the list itself clears the filter text, after which every item is
                // shown again.
                Wywolaj(fm, "tvUzytkownicy_KeyDown", new KeyEventArgs(Keys.Escape));
                Assert.Equal("", filtr.Text);
                Assert.Equal(lista.Items.Count, Widoczne(lista).Length);

                Pole<RadioButton>(fm, "rbAktywni").Checked = true;
                Assert.DoesNotContain(lista.Items, i => i.Id == u.Uzyt_id);
                Wywolaj(fm, "FmUzytkownicy_KeyDown", new KeyEventArgs(Keys.Escape));
                Assert.False(fm.Visible);
            }
        }

        [Fact]
        public void DodanieUzytkownikaZFilia()
        {
            ZalogujAdmina();
            string login = NowyLogin();
            string telefon = "600 100 200 wew. 1234 lub 601 700 800";
            using (var fm = new FmUzytkownicy(null))
            {
                // The callbacks are nested three deep: the list's add click opens the edit dialog,
                // whose own add click opens the branch picker. The save comes last, once the
                // picker has been answered.
                Odpowiedz(() => Wywolaj(fm, "btDodaj_Click"), okno =>
                {
                    var dg = Assert.IsType<FmEdycjaUzytkownika>(okno);
                    Ed(dg, "edNazwiskoImie").Text = "Nowy " + login;
                    Ed(dg, "edLogin").Text = login;
                    // The password is typed twice because the confirmation field must match.
                    Ed(dg, "edHaslo").Text = Ed(dg, "edHaslo2").Text = "tajne";
                    Ed(dg, "edTelefon").Text = telefon;
                    Pole<ComboBox>(dg, "cbProfil").SelectedValue = 2;
                    Odpowiedz(() => Wywolaj(dg, "btDodaj_Click"), Filia("KRK"));
                    Zapisz(dg);
                });
                // This query finds the row only if login, name, password, profile and the long
                // phone string were all stored exactly as typed. Convert throws if nothing
                // matched.
                int id = Convert.ToInt32(Liczba("SELECT uzyt_id FROM uzytkownicy WHERE login = @p0 AND nazwisko_imie = @p1 AND haslo = 'tajne' AND nr_profilu = 2 AND telefon = @p2",
                    login, "Nowy " + login, telefon));
                // The only branch picked, KRK (id 2), is stored with F and becomes the default.
                Assert.Equal("2|F|2", Filie(id));
                Assert.Contains(Lista(fm).Items, i => i.Id == id);
            }
        }

        [Fact]
        public void EdycjaPokazujeDaneIZmianaProfiluCzysciUprawnienia()
        {
            ZalogujAdmina();
            var u = NowyUzytkownik();
            // The JSON in dane_dostepowe_sa supplies the login and password shown in the SA
            // fields. The extra permission row gives the profile change something to clear.
            Liczba("UPDATE uzytkownicy SET dane_dostepowe_sa = '{\"Login\":\"saLog\",\"Password\":\"saHas\"}' WHERE uzyt_id = @p0;" +
                "INSERT INTO uprawnienia_uzytkownika VALUES (@p0, 200, 1, 3)", u.Uzyt_id);
            string nazwa = "Zmieniony " + u.Login;
            using (var fm = new FmUzytkownicy(null))
            {
                var lista = Lista(fm);
                Wybierz(lista, u.Uzyt_id);
                Odpowiedz(() => Wywolaj(fm, "tvUzytkownicy_KeyDown", new KeyEventArgs(Keys.Enter)), okno =>
                {
                    var dg = Assert.IsType<FmEdycjaUzytkownika>(okno);
                    Assert.Equal(new[] { u.NazwiskoImie, u.Login, "saLog", "saHas", "saHas" },
                        new[] { "edNazwiskoImie", "edLogin", "edLoginSA", "edHasloSA", "edHaslo2SA" }.Select(n => Ed(dg, n).Text));
                    var filie = Pole<ContainerListView>(dg, "tvFilie");
                    // For a fresh user, CEN carries the default marker X and KRK has none; the
                    // default row is drawn in red.
                    Assert.Equal(new[] { "CEN|" + Tekst(808) + "|X", "KRK|" + Tekst(809) + "|" }, Wiersze(filie));
                    Assert.Equal(Color.Red, filie.Items[0].ForeColor);
                    Ed(dg, "edNazwiskoImie").Text = nazwa;
                    Pole<ComboBox>(dg, "cbProfil").SelectedValue = 1;
                    // Answering Yes to the profile-change question saves the new name and profile
                    // and removes the user's individual permission rows.
                    Zapisz(dg, ZmianaProfilu(DialogResult.Yes));
                });
                Assert.Equal(nazwa, lista.Items.Single(i => i.Id == u.Uzyt_id).Text);
            }
            Assert.Equal(nazwa + "|1", Liczba("SELECT nazwisko_imie || '|' || nr_profilu FROM uzytkownicy WHERE uzyt_id = @p0", u.Uzyt_id));
            Assert.Equal(0L, Liczba("SELECT count(*) FROM uprawnienia_uzytkownika WHERE uzyt_id = @p0", u.Uzyt_id));
            // The change is logged as exactly one history entry: the description, then the new and
            // the old profile names, then user id 1.
            Assert.Equal(Tekst(1750) + "|Administratorzy|Handlowcy|1", Liczba("SELECT string_agg(opis || '|' || nowa || '|' || stara || '|' || uzyt_id, ',') " +
                "FROM historia_zmian WHERE tabela = 'U_UPRAWNIENIE_UZYTKOWNIK' AND rekord_id = @p0", u.Uzyt_id));
        }

        [Fact]
        public void ZmianaProfiluAnulujNicNieZapisujeNieZostawiaStary()
        {
            ZalogujAdmina();
            var u = NowyUzytkownik();
            Liczba("INSERT INTO uprawnienia_uzytkownika VALUES (@p0, 200, 1, 3)", u.Uzyt_id);
            var dg = new FmEdycjaUzytkownika(u, CLUzytkownik.Tryb.Edytuj);
            var profil = Pole<ComboBox>(dg, "cbProfil");
            Ed(dg, "edNazwiskoImie").Text = "Inny " + u.Login;
            // Selecting KRK and toggling its permission changes it from R to F in the dialog only.
            // The profile is then switched so that saving raises the question.
            Pole<ContainerListView>(dg, "tvFilie").Items[1].Selected = true;
            Wywolaj(dg, "btUprawnienie_Click");
            profil.SelectedValue = 1;
            Func<object> stan = () => Liczba("SELECT nazwisko_imie || '|' || nr_profilu || '|' || (SELECT count(*) FROM uprawnienia_uzytkownika WHERE uzyt_id = @p0) " +
                "|| '|' || (SELECT count(*) FROM historia_zmian WHERE tabela = 'U_UPRAWNIENIE_UZYTKOWNIK' AND rekord_id = @p0) FROM uzytkownicy WHERE uzyt_id = @p0", u.Uzyt_id);

            // Cancel aborts the whole save. The dialog stays open and the name, profile,
            // permission row and branch permissions keep their stored values.
            Zapisz(dg, ZmianaProfilu(DialogResult.Cancel));
            Assert.Equal(DialogResult.None, dg.DialogResult);
            Assert.Equal(u.NazwiskoImie + "|2|1|0", stan());
            Assert.Equal("1|F,2|R|1", Filie(u.Uzyt_id));

            // No saves the other edits but keeps the old profile. The combo goes back to 2, the
            // permission row survives, no history is written, and branch 2's toggled F is stored.
            Zapisz(dg, ZmianaProfilu(DialogResult.No));
            Assert.Equal(DialogResult.OK, dg.DialogResult);
            Assert.Equal(2, profil.SelectedValue);
            Assert.Equal("Inny " + u.Login + "|2|1|0", stan());
            Assert.Equal("1|F,2|F|1", Filie(u.Uzyt_id));
        }

        [Fact]
        public void OpiekunKontrahentowNieTraciObslugiINieJestUsuwany()
        {
            ZalogujAdmina();
            var u = NowyUzytkownik();
            // The user is flagged as serving contractors and is made the supervisor of one
            // contractor. Both refusals below depend on that link.
            Liczba("UPDATE uzytkownicy SET obsluga_kontrahenta = true WHERE uzyt_id = @p0; INSERT INTO kontrahenci (nazwa, opiekun_id) VALUES ('K', @p0)", u.Uzyt_id);
            var dg = new FmEdycjaUzytkownika(Uzytkownik(u.Uzyt_id), CLUzytkownik.Tryb.Edytuj);
            var obsluga = Pole<CheckBox>(dg, "chbObslugaKontr");
            obsluga.Checked = false;
            // Unchecking the flag is refused with a message. The checkbox is set back and the
            // dialog stays open, with nothing written.
            Zapisz(dg, Komunikat(Tekst(1200)));
            Assert.True(obsluga.Checked);
            Assert.Equal(DialogResult.None, dg.DialogResult);
            Assert.Equal(true, Liczba("SELECT obsluga_kontrahenta FROM uzytkownicy WHERE uzyt_id = @p0", u.Uzyt_id));

            using (var fm = new FmUzytkownicy(null))
            {
                Wybierz(Lista(fm), u.Uzyt_id);
                // Two windows follow in turn: the delete question, answered Yes, and then a
                // message refusing the deletion, so the user and its row remain.
                Odpowiedz(() => Wywolaj(fm, "btUsun_Click"), Komunikat(Tekst(2008).Replace("{0}", u.NazwiskoImie), DialogResult.Yes), Komunikat(Tekst(2009)));
                Assert.Contains(Lista(fm).Items, i => i.Id == u.Uzyt_id);
            }
            Assert.NotNull(Uzytkownik(u.Uzyt_id));
        }

        [Fact]
        public void KontSystemowychNieMoznaEdytowacAniUsunac()
        {
            ZalogujAdmina();
            var u = NowyUzytkownik();
            using (var fm = new FmUzytkownicy(null))
            {
                Pole<RadioButton>(fm, "rbWszyscy").Checked = true;
                var lista = Lista(fm);
                foreach (int id in new[] { 1, 2, u.Uzyt_id })
                {
                    Wybierz(lista, id);
                    // Edit and delete, both buttons and menu items, are enabled only for the
                    // ordinary user and never for ids 1 and 2.
                    Assert.All(new[] { "btEdytuj", "btUsun", "cmiEdytuj", "cmiUsun" }, n => Assert.Equal(id == u.Uzyt_id, Pole<ToolStripItem>(fm, n).Enabled));
                }
                foreach (int id in new[] { 1, 2 })
                {
                    Wybierz(lista, id);
                    // No callbacks are passed, so none of Enter, double click or Delete is
                    // answered with any window for a system account.
                    Odpowiedz(() => Wywolaj(fm, "tvUzytkownicy_KeyDown", new KeyEventArgs(Keys.Enter)));
                    Odpowiedz(() => Wywolaj(fm, "tvUzytkownicy_DoubleClick"));
                    Odpowiedz(() => Wywolaj(fm, "tvUzytkownicy_KeyDown", new KeyEventArgs(Keys.Delete)));
                }
            }
            Assert.Equal(2L, Liczba("SELECT count(*) FROM uzytkownicy WHERE uzyt_id IN (1, 2)"));
        }

        [Fact]
        public void PodgladBezZapisuIBezZapisuDlaNieAdministratora()
        {
            ZalogujAdmina();
            var u = NowyUzytkownik();
            // Preview mode fills the fields and the branch list but leaves the save button
            // disabled.
            var dg = new FmEdycjaUzytkownika(u, CLUzytkownik.Tryb.Podglad);
            Assert.Equal(u.NazwiskoImie + "|" + u.Login, Ed(dg, "edNazwiskoImie").Text + "|" + Ed(dg, "edLogin").Text);
            Assert.Equal(2, Pole<ComboBox>(dg, "cbProfil").SelectedValue);
            Assert.Equal(2, Pole<ContainerListView>(dg, "tvFilie").Items.Count);
            Assert.False(Pole<Button>(dg, "btZapisz").Enabled);

            // After logging in as a non-administrator, even the edit mode leaves saving disabled.
            Zaloguj(NowyUzytkownik().Uzyt_id);
            var edycja = new FmEdycjaUzytkownika(u, CLUzytkownik.Tryb.Edytuj);
            Assert.False(Pole<Button>(edycja, "btZapisz").Enabled);
            // Locking and unlocking the account does not open the permissions to him.
            Pole<CheckBox>(edycja, "chbBlokada").Checked = true;
            Pole<CheckBox>(edycja, "chbBlokada").Checked = false;
            Assert.False(Pole<Button>(edycja, "btUprawnienia").Enabled);
        }

        [Fact]
        public void FilieUzytkownikaDodawanieUsuwanieUprawnienieDomyslna()
        {
            ZalogujAdmina();
            var u = NowyUzytkownik();
            string f = Tekst(808), r = Tekst(809);
            var dg = new FmEdycjaUzytkownika(u, CLUzytkownik.Tryb.Edytuj);
            var filie = Pole<ContainerListView>(dg, "tvFilie");
            // A newly added branch appears to start with permission F, while KRK from the fresh
            // user shows R.
            Odpowiedz(() => Wywolaj(dg, "btDodaj_Click"), Filia("KRK"));
            Odpowiedz(() => Wywolaj(dg, "btDodaj_Click"), Filia("WAW"));
            Assert.Equal(new[] { "CEN|" + f + "|X", "KRK|" + r + "|", "WAW|" + f + "|" }, Wiersze(filie));

            // The toggle flips KRK from R to F and WAW from F to R. Since WAW is still selected,
            // the default button then moves the X marker to WAW, and CEN loses its red colour.
            filie.Items[1].Selected = true;
            Wywolaj(dg, "btUprawnienie_Click");
            filie.Items[2].Selected = true;
            Wywolaj(dg, "btUprawnienie_Click");
            Wywolaj(dg, "btDomyslna_Click");
            Assert.Equal(new[] { "CEN|" + f + "|", "KRK|" + f + "|", "WAW|" + r + "|X" }, Wiersze(filie));
            Assert.NotEqual(Color.Red, filie.Items[0].ForeColor);
            filie.Items[0].Selected = true;
            // Removing a branch asks first, and answering No keeps all three rows.
            Odpowiedz(() => Wywolaj(dg, "btUsun_Click"), Komunikat(Tekst(810), DialogResult.No));
            Assert.Equal(3, filie.Items.Count);
            Odpowiedz(() => Wywolaj(dg, "btUsun_Click"), Komunikat(Tekst(810), DialogResult.Yes));
            Assert.Equal(new[] { "KRK|" + f + "|", "WAW|" + r + "|X" }, Wiersze(filie));
            // After CEN is removed, the red colour is on WAW, the default row, now at index 1.
            Assert.Equal(Color.Red, filie.Items[1].ForeColor);

            Zapisz(dg);
            // KRK (id 2) with F and WAW (id 3) with R are stored, and 3 is the default.
            Assert.Equal("2|F,3|R|3", Filie(u.Uzyt_id));
        }

        [Fact]
        public void UsuniecieUzytkownikaPoPytaniu()
        {
            ZalogujAdmina();
            var u = NowyUzytkownik();
            string pytanie = Tekst(2008).Replace("{0}", u.NazwiskoImie);
            using (var fm = new FmUzytkownicy(null))
            {
                var lista = Lista(fm);
                Wybierz(lista, u.Uzyt_id);
                Odpowiedz(() => Wywolaj(fm, "tvUzytkownicy_KeyDown", new KeyEventArgs(Keys.Delete)), Komunikat(pytanie, DialogResult.No));
                Assert.NotNull(Uzytkownik(u.Uzyt_id));
                Odpowiedz(() => Wywolaj(fm, "btUsun_Click"), Komunikat(pytanie, DialogResult.Yes));
                Assert.Null(Uzytkownik(u.Uzyt_id));
                Assert.DoesNotContain(lista.Items, i => i.Id == u.Uzyt_id);
            }
        }

        [Fact]
        public void KopiowanieUprawnienOdInnegoUzytkownika()
        {
            ZalogujAdmina();
            // The source user z is created with profile 1 and the target na with profile 2; the
            // numbers line up with the profile names asserted below.
            var z = NowyUzytkownik(1);
            var na = NowyUzytkownik(2);
            // Each user gets one permission row and one prefix, so the result can show that the
            // target's own rows are replaced rather than merged.
            Liczba("INSERT INTO uprawnienia_uzytkownika VALUES (@p0, 200, 1, 2), (@p1, 201, 2, 3);" +
                "INSERT INTO uprawnienia_prefiks VALUES (@p0, 'AGD'), (@p1, 'RTV')", z.Uzyt_id, na.Uzyt_id);
            using (var fm = new FmUzytkownicy(null))
            {
                Assert.True(Pole<ToolStripMenuItem>(fm, "cmiKopiujUpr").Available);
                var lista = Lista(fm);
                Wybierz(lista, na.Uzyt_id);
                Odpowiedz(() => Wywolaj(fm, "cmiKopiujUpr_Click"), okno =>
                {
                    var zrodla = Pole<ListBox>(Assert.IsType<FmKopia>(okno), "lbUzytkownicy");
                    zrodla.SelectedItem = zrodla.Items.Cast<CLUzytkownik>().Single(x => x.Uzyt_id == z.Uzyt_id);
                    Wywolaj(okno, "btKopiuj_Click");
                });
                // The list row is refreshed at once to show the copied profile name.
                Assert.Equal("Administratorzy", lista.Items.Single(i => i.Id == na.Uzyt_id).SubItems[2].Text);
            }
            // The target now has profile 1 with exactly the source's permission row and prefix.
            // Its own 201 permission and RTV prefix are gone.
            Assert.Equal("1|200,1,2|AGD", Liczba("SELECT nr_profilu || '|' || (SELECT string_agg(nr_uprawnienia || ',' || filia_id || ',' || typ_dodania, ';') " +
                "FROM uprawnienia_uzytkownika WHERE uzyt_id = @p0) || '|' || (SELECT string_agg(prefiks, ';') FROM uprawnienia_prefiks WHERE uzyt_id = @p0) " +
                "FROM uzytkownicy WHERE uzyt_id = @p0", na.Uzyt_id));

            Zaloguj(NowyUzytkownik().Uzyt_id);
            using (var fm = new FmUzytkownicy(null))
                Assert.False(Pole<ToolStripMenuItem>(fm, "cmiKopiujUpr").Available);
        }

        [Fact]
        public void OdmowyZapisuNowegoUzytkownika()
        {
            ZalogujAdmina();
            string login = NowyLogin();
            // The profile list is held in memory, so it is reloaded after the insert to let the
            // combo offer the new profile. It is reloaded again after the delete further down.
            int profil = Convert.ToInt32(Liczba("INSERT INTO profile_uprawnien (nazwa) VALUES (@p0) RETURNING nr_profilu", login));
            ProfileUprawnien.OdswiezProfileUprawnien();
            var dg = new FmEdycjaUzytkownika(CLUzytkownik.Tryb.Dodaj);
            // Each save below expects one message and leaves the dialog open. The field changed
            // just before each save shows which check it meets: empty fields, mismatched
            // passwords, mismatched SA passwords, no branch, and finally the existing login ADMIN.
            Zapisz(dg, Komunikat(Tekst(854)));
            Ed(dg, "edLogin").Text = login;
            Ed(dg, "edHaslo").Text = "a";
            Ed(dg, "edHaslo2").Text = "b";
            Zapisz(dg, Komunikat(Tekst(353)));
            Ed(dg, "edHaslo2").Text = "a";
            Ed(dg, "edHasloSA").Text = "x";
            Zapisz(dg, Komunikat(Tekst(353)));
            Ed(dg, "edHaslo2SA").Text = "x";
            Zapisz(dg, Komunikat(Tekst(812)));
            Odpowiedz(() => Wywolaj(dg, "btDodaj_Click"), Filia("CEN"));
            Ed(dg, "edLogin").Text = "ADMIN";
            Zapisz(dg, Komunikat(Tekst(345)));
            Assert.Equal(DialogResult.None, dg.DialogResult);

            // The chosen profile is deleted meanwhile: the database refuses ('b') and the dialog
            // ends with Abort, trying no branch save for the unsaved user.
            Ed(dg, "edLogin").Text = login;
            Pole<ComboBox>(dg, "cbProfil").SelectedValue = profil;
            Liczba("DELETE FROM profile_uprawnien WHERE nr_profilu = @p0", profil);
            ProfileUprawnien.OdswiezProfileUprawnien();
            Zapisz(dg, Komunikat(Tekst(346)));
            Assert.Equal(DialogResult.Abort, dg.DialogResult);
            // No row with the login exists afterwards, so the refused save left no user behind.
            Assert.Equal(0L, Liczba("SELECT count(*) FROM uzytkownicy WHERE login = @p0", login));
        }
    }
}
