/*
 * Tests per-user permissions layered on a group. Each row of uprawnienia_uzytkownika holds a user,
 * permission number, branch and typ_dodania. As the expected lists show, typ 2 grants a permission
 * in a branch and typ 3 takes a group permission away. It covers the tree in the edit form with
 * save and history, user prefixes with their filter, Space toggling and save, the
 * PermissionListView merge of group and user rows, and which users may use the Dodaj action.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.ProfiBiznes;
using SelroTro.Zwrotnica;
using Xunit;
using static SelroTro.Uzytkownicy.Tests.Pomocnik;

namespace SelroTro.Uzytkownicy.Tests
{
    public class UprawnieniaUzytkownikaTests
    {
        const string Pytanie = "Czy chcesz zachować wprowadzone zmiany ?";

        static void Nadaj(int uzyt, int nr, int filia, int typ)
        {
            // The insert has no column list, so it relies on the column order user, permission,
            // branch, type. typ is written straight into the SQL rather than passed as a
            // parameter.
            Liczba("INSERT INTO uprawnienia_uzytkownika VALUES (@p0, @p1, @p2, " + typ + ")", uzyt, nr, filia);
        }

        static string Zapisane(int uzyt)
        {
            // Gives the stored rows as "permission/branch/type", sorted as text, for example
            // "200/1/3,300/3/2".
            return string.Join(",", ZWBaza.Tabela("SELECT nr_uprawnienia || '/' || filia_id || '/' || typ_dodania AS w FROM uprawnienia_uzytkownika " +
                "WHERE uzyt_id = @p0 ORDER BY 1", uzyt).Rows.Cast<DataRow>().Select(r => r["w"]));
        }

        static ContainerListViewItem Uprawnienie(ContainerListViewItem wezel, string kod)
        {
            // Searches the subtree depth-first for the first item whose third subitem is the code.
            // It returns null when no item has it, so callers skip groups without the code.
            foreach (var item in wezel.Items)
            {
                var wynik = item.SubItems[2].Text == kod ? item : Uprawnienie(item, kod);
                if (wynik != null)
                    return wynik;
            }
            return null;
        }

        static ContainerListViewItem Lisc(FmUzytkownicy fm, string kod, string filia)
        {
            var uprawnienie = Pole<ContainerListView>(fm, "clvUprawnienia").Items.Select(i => Uprawnienie(i, kod)).First(i => i != null);
            // Under each permission item the children are branch leaves named by branch, CEN, KRK
            // or WAW.
            return uprawnienie.Items.First(i => i.Text == filia);
        }

        static void Zaznacz(FmUzytkownicy fm, string kod, string filia, bool stan)
        {
            Lisc(fm, kod, filia).CheckBoxState = stan ? CheckState.Checked : CheckState.Unchecked;
        }

        static bool Zaznaczone(FmUzytkownicy fm, string kod, string filia)
        {
            return Lisc(fm, kod, filia).CheckBoxState == CheckState.Checked;
        }

        [Fact]
        public void UprawnieniaUzytkownikaZOknaEdycjiZapisIHistoria()
        {
            ZalogujAdmina();
            var u = NowyUzytkownik(2);
            // The expected list in the third test gives the meaning of these rows: 200 in branch 2
            // with type 3 removes FSP in KRK, and 100 in branch 1 with type 2 grants ADM in CEN.
            Nadaj(u.Uzyt_id, 200, 2, 3);
            Nadaj(u.Uzyt_id, 100, 1, 2);
            var dialog = new FmEdycjaUzytkownika(u, CLUzytkownik.Tryb.Edytuj);

            // The edit dialog opens FmUzytkownicy as a form; all checks and nested dialogs run
            // inside this answer.
            Odpowiedz(() => Wywolaj(dialog, "btUprawnienia_Click"), okno =>
            {
                var fm = Assert.IsType<FmUzytkownicy>(okno);
                Assert.Equal("Handlowcy", Pole<Label>(fm, "edProfil").Text);
                var clv = Pole<ContainerListView>(fm, "clvUprawnienia");
                foreach (var kod in new[] { "ADM", "PRF", "FSP", "PAR", "KON", "ART", "CEN" })
                    Assert.Equal(new[] { "CEN", "KRK", "WAW" }, clv.Items.Select(i => Uprawnienie(i, kod)).First(i => i != null).Items.Select(i => i.Text));
                Assert.Equal(Color.Black, Lisc(fm, "FSP", "WAW").ForeColor);
                Assert.Equal(Color.DarkGreen, Lisc(fm, "ADM", "KRK").ForeColor);
                Assert.Equal(Color.DarkRed, Lisc(fm, "ART", "CEN").ForeColor);
                Assert.Equal(new[] { true, false, true, true, false, false, false },
                    new[] { Zaznaczone(fm, "FSP", "CEN"), Zaznaczone(fm, "FSP", "KRK"), Zaznaczone(fm, "KON", "WAW"), Zaznaczone(fm, "ADM", "CEN"),
                        Zaznaczone(fm, "ADM", "KRK"), Zaznaczone(fm, "ART", "WAW"), Zaznaczone(fm, "PRF", "CEN") });
                // The first group's first child has leaves in different states, so it is
                // indeterminate.
                Assert.Equal(CheckState.Indeterminate, clv.Items[0].Items[0].CheckBoxState);

                Zaznacz(fm, "FSP", "CEN", false);
                Zaznacz(fm, "FSP", "KRK", true);
                Zaznacz(fm, "ADM", "CEN", false);
                Zaznacz(fm, "ART", "WAW", true);
                // Saving first asks message 2011 with the user's name filled in, then reports
                // "Zapisano".
                Odpowiedz(() => Wywolaj(fm, "btZapisz_Click"), Komunikat(Tekst(2011).Replace("{0}", u.NazwiskoImie)), Komunikat("Zapisano"));

                // Only departures from the group are stored. FSP unchecked in CEN adds 200/1/3,
                // and rechecking FSP in KRK drops its removal row. Unchecking ADM in CEN drops its
                // grant, and ART in WAW adds 300/3/2.
                Assert.Equal("200/1/3,300/3/2", Zapisane(u.Uzyt_id));
                var historia = ZWBaza.Tabela("SELECT opis || '=' || nowa || '|' || stara AS w FROM historia_zmian WHERE tabela = 'U_UPRAWNIENIE_UZYTKOWNIK' " +
                    "AND rekord_id = @p0 AND uzyt_id = 1 ORDER BY 1", u.Uzyt_id).Rows.Cast<DataRow>().Select(r => (string)r["w"]);
                // Each toggled leaf gives one history row with its new and old value.
                Assert.Equal(new[] { "ADM CEN=NIE|TAK", "ART WAW=TAK|NIE", "FSP CEN=NIE|TAK", "FSP KRK=TAK|NIE" }, historia);
                Assert.False(Zaznaczone(fm, "FSP", "CEN"));
                Assert.True(Zaznaczone(fm, "ART", "WAW"));

                var zmiana = new TabControlCancelEventArgs(Pole<TabPage>(fm, "tpGrupy"), 0, false, TabControlAction.Deselecting);
                // Answering the question with Cancel sets Cancel on the event args, which keeps
                // the tab.
                Odpowiedz(() => Wywolaj(fm, "tabControl1_Deselecting", zmiana), Komunikat(Pytanie, DialogResult.Cancel));
                Assert.True(zmiana.Cancel);

                Pole<TextBox>(fm, "edKod").Text = "ADM";
                // Filtering by ADM hides the second top-level group.
                Assert.True(clv.Items[0].Visible && !clv.Items[1].Visible);

                // The user is deleted meanwhile: the refused save says so alone and writes no history.
                Zaznacz(fm, "PRF", "CEN", true);
                Liczba("DELETE FROM uzytkownicy WHERE uzyt_id = @p0", u.Uzyt_id);
                Odpowiedz(() => Wywolaj(fm, "btZapisz_Click"), Komunikat(Tekst(2005)));
                // Four is the count the first save wrote, so the refused save added none.
                Assert.Equal(4L, Liczba("SELECT count(*) FROM historia_zmian WHERE tabela = 'U_UPRAWNIENIE_UZYTKOWNIK' AND rekord_id = @p0 AND uzyt_id = 1", u.Uzyt_id));
            });
        }

        [Fact]
        public void PrefiksyUzytkownikaFiltrSpacjaZapisIOdswiezenie()
        {
            ZalogujAdmina();
            var u = NowyUzytkownik(2);
            Liczba("INSERT INTO uprawnienia_prefiks VALUES (@p0, 'KOM'), (@p0, 'RTV')", u.Uzyt_id);
            using (var fm = new FmUzytkownicy(u, u.NrProfilu))
            {
                var clv = Pole<ContainerListView>(fm, "clvPrefiksy");
                Func<string> zaznaczone = () => string.Join(",", clv.Items.Where(i => i.CheckBoxState == CheckState.Checked).Select(i => i.Text));
                // All prefixes are listed alphabetically, with the user's saved ones checked.
                Assert.Equal(new[] { "AGD", "CHE", "KOM", "OGR", "RTV" }, clv.Items.Select(i => i.Text));
                Assert.Equal("KOM,RTV", zaznaczone());

                var tylkoWybrane = Pole<CheckBox>(fm, "chbTylkoWybrane");
                tylkoWybrane.Checked = true;
                Assert.Equal(new[] { "KOM", "RTV" }, clv.Items.Select(i => i.Text));
                tylkoWybrane.Checked = false;
                Assert.Equal(5, clv.Items.Count);

                var tabControl = Pole<TabControl>(fm, "tabControl1");
                tabControl.SelectedTab = Pole<TabPage>(fm, "tpUprawnienia");
                var zmiana = new TabControlCancelEventArgs(tabControl.SelectedTab, 1, false, TabControlAction.Deselecting);
                // With no pending change no question appears; Odpowiedz with no answers fails if
                // any form opens.
                Odpowiedz(() => Wywolaj(fm, "tabControl1_Deselecting", zmiana));
                Assert.False(zmiana.Cancel);

                Assert.Empty(clv.SelectedItems);
                // With nothing selected Space does nothing. With a row selected it toggles that
                // row, so AGD is turned on and RTV off.
                Wywolaj(fm, "clvPrefiksy_KeyDown", new KeyEventArgs(Keys.Space));
                clv.Items[0].Selected = true;
                Wywolaj(fm, "clvPrefiksy_KeyDown", new KeyEventArgs(Keys.Space));
                clv.Items[4].Selected = true;
                Wywolaj(fm, "clvPrefiksy_KeyDown", new KeyEventArgs(Keys.Space));
                Assert.Equal("AGD,KOM", zaznaczone());
                // Once prefixes have changed, leaving the tab asks; Cancel keeps it.
                Odpowiedz(() => Wywolaj(fm, "tabControl1_Deselecting", zmiana), Komunikat(Pytanie, DialogResult.Cancel));
                Assert.True(zmiana.Cancel);

                // Saving prefixes reports message 2010 with the name and nothing more, and the
                // stored prefixes then match the boxes.
                Odpowiedz(() => Wywolaj(fm, "btZapiszPref_Click"), Komunikat(Tekst(2010).Replace("{0}", u.NazwiskoImie)));
                Assert.Equal("AGD,KOM", string.Join(",", new ZWUprawnienia().ZwrocUprawnieniaPrefiks(u.Uzyt_id)));
                // The same event args object is reused, so Cancel is reset before the check that
                // leaving no longer asks.
                zmiana.Cancel = false;
                Odpowiedz(() => Wywolaj(fm, "tabControl1_Deselecting", zmiana));
                Assert.False(zmiana.Cancel);
                tylkoWybrane.Checked = true;
                Assert.Equal(new[] { "AGD", "KOM" }, clv.Items.Select(i => i.Text));
                tylkoWybrane.Checked = false;

                Liczba("INSERT INTO uprawnienia_prefiks VALUES (@p0, 'OGR')", u.Uzyt_id);
                // Refreshing rereads the stored prefixes, so a row inserted directly shows up
                // checked.
                Wywolaj(fm, "btOdswiezPref_Click");
                Assert.Equal("AGD,KOM,OGR", zaznaczone());
            }
        }

        [Fact]
        public void UprawnieniaUzytkownikaZProfiluOdebraneINadane()
        {
            ZalogujAdmina();
            var u = NowyUzytkownik(2);
            Nadaj(u.Uzyt_id, 200, 2, 3);
            Nadaj(u.Uzyt_id, 100, 1, 2);
            Nadaj(u.Uzyt_id, 300, 3, 2);

            // Each entry is rendered as code, branch, added type, G or U, then + or -. The group's
            // codes appear in all three branches with added type 1. Type 3 turns FSP in branch 2
            // into "FSP23G-". Grants outside the group appear as U rows, such as "ADM12U+".
            var lista = new PermissionListView(u.Uzyt_id, 2).AllUsersPermission
                .Select(p => p.Code + p.Branch + p.AddedType + p.PermissionType + (p.Checked ? "+" : "-")).OrderBy(s => s);
            Assert.Equal(new[] { "ADM12U+", "ART32U+", "FSP11G+", "FSP23G-", "FSP31G+", "KON11G+", "KON21G+", "KON31G+", "PAR11G+", "PAR21G+", "PAR31G+" }, lista);
            // User 0 has no rows and gives an empty list.
            Assert.Empty(new PermissionListView(0, 2).AllUsersPermission);
        }

        [Fact]
        public void PrawoAkcjiAdministratorLubKodWBiezacejFilii()
        {
            ZalogujAdmina();
            var zwykly = NowyUzytkownik(2);
            var nadaneKrk = NowyUzytkownik(2);
            Nadaj(nadaneKrk.Uzyt_id, 100, 2, 2);
            var nadaneCen = NowyUzytkownik(2);
            Nadaj(nadaneCen.Uzyt_id, 100, 1, 2);
            var zProfilu = NowyUzytkownik(1);
            var odebrane = NowyUzytkownik(1);
            Nadaj(odebrane.Uzyt_id, 100, 1, 3);
            var admin = NowyUzytkownik(2, true);

            // anDodaj is enabled for an administrator, or for a user holding permission 100 in the
            // current branch 1. It is held through the group or a type 2 grant there. A grant in
            // branch 2 does not count, and a type 3 row in branch 1 takes the group's grant away.
            foreach (var przypadek in new[] { Tuple.Create(zwykly, false), Tuple.Create(nadaneKrk, false), Tuple.Create(nadaneCen, true),
                Tuple.Create(zProfilu, true), Tuple.Create(odebrane, false), Tuple.Create(admin, true) })
            {
                Zaloguj(przypadek.Item1.Uzyt_id);
                using (var fm = new FmUzytkownicy(null))
                    Assert.True(przypadek.Item2 == Pole<CLAkcja>(fm, "anDodaj").Enabled, przypadek.Item1.Login);
            }
            // The signed-in user is static, so ADMIN is put back before the test ends.
            ZalogujAdmina();
        }
    }
}
