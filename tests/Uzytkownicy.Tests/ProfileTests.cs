/*
 * Exercises the permission-group tab of FmUzytkownicy against the database. It covers adding,
 * renaming and deleting groups, the three-state permission tree, changes kept per group until one
 * save, copying from another group, the search filters and the change history. Helpers create
 * groups directly in SQL and read their saved codes back. They find tree rows by text, assert box
 * states from a compact "letter name" list, and click a row's box at its drawn position through
 * the control's private row list. Each test signs ADMIN in first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.FormatkiOgolne;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne.Models;
using SelroTro.Uzytkownicy.Helpers;
using SelroTro.Uzytkownicy.Properties;
using SelroTro.Zwrotnica;
using Xunit;
using static SelroTro.Uzytkownicy.Tests.Pomocnik;

namespace SelroTro.Uzytkownicy.Tests
{
    public class ProfileTests
    {
        /// <summary>
        /// These are the three box states that the one-letter prefixes in Stany stand for.
        /// </summary>
        const CheckState T = CheckState.Checked, N = CheckState.Unchecked, C = CheckState.Indeterminate;

        /// <summary>
        /// Inserts a group under a unique name and copies in the rows of uprawnienia whose kod is
        /// among the given codes. With no codes, ANY over an empty array matches nothing, so the
        /// group starts empty, as b does below.
        /// </summary>
        static int Profil(params string[] kody)
        {
            int nr = Convert.ToInt32(Liczba("INSERT INTO profile_uprawnien (nazwa) VALUES (@p0) RETURNING nr_profilu", NowyLogin()));
            // The INSERT has no column list, so it relies on uprawnienia_profilu holding the group
            // number, the code and the number in that column order.
            ZWBaza.Wykonaj("INSERT INTO uprawnienia_profilu SELECT @p0, kod, nr FROM uprawnienia WHERE kod = ANY(@p1)", nr, kody);
            ProfileUprawnien.OdswiezProfileUprawnien();
            return nr;
        }

        static string Kody(int profil)
        {
            // Gives the group's codes comma-joined in code order, for example "FSP,KON,PAR". rtrim
            // drops trailing spaces so the codes compare as plain strings. For a group with no
            // rows string_agg yields NULL, and Convert.ToString turns that into "".
            return Convert.ToString(Liczba("SELECT string_agg(rtrim(kod), ',' ORDER BY kod) FROM uprawnienia_profilu WHERE nr_profilu = @p0", profil));
        }

        static ContainerListView Drzewo(FmUzytkownicy fm)
        {
            return Pole<ContainerListView>(fm, "clvUprawnienia");
        }

        /// <summary>
        /// Flattens the tree depth-first, each row before its own children. This matches the order
        /// of a fully expanded tree, which the expected strings in the search test rely on.
        /// </summary>
        static IEnumerable<ContainerListViewItem> Wszystkie(IEnumerable<ContainerListViewItem> wiersze)
        {
            return wiersze.SelectMany(w => new[] { w }.Concat(Wszystkie(w.Items)));
        }

        static ContainerListViewItem Wiersz(ContainerListView clv, string tekst)
        {
            // Single throws if no row or more than one row in the whole tree has this text, so a
            // row's text must be unique to be used here.
            return Wszystkie(clv.Items).Single(w => w.Text == tekst);
        }

        static void Stany(ContainerListView clv, string opis)
        {
            // Each pair looks like "T Faktury sprzedaży": character 0 gives the state and the text
            // from index 2 names the row. The pair itself is the assert message, so a failure
            // names the row. Rows that are not listed are not checked.
            foreach (var para in opis.Split(','))
                Assert.True((para[0] == 'T' ? T : para[0] == 'N' ? N : C) == Wiersz(clv, para.Substring(2)).CheckBoxState, para);
        }

        static void Wybierz(FmUzytkownicy fm, int profil)
        {
            // Selecting the group's row in clvProfile switches the tree to that group, as the
            // tests below rely on.
            Pole<ContainerListView>(fm, "clvProfile").Items.Single(i => i.Id == profil).Selected = true;
        }

        /// <summary>
        /// A left click on the row's box, at the place the control draws it.
        /// </summary>
        static void Kliknij(ContainerListView clv, string tekst)
        {
            var item = Wiersz(clv, tekst);
            // Collapsed ancestors would keep the row out of the displayed-row list, so every
            // ancestor is expanded first.
            for (var r = item.Rodzic; r != null; r = r.Rodzic)
                r.Expand();
            // Wiersze is the control's private list of displayed rows. The row's index in it is
            // its position on screen, and Poziom is its nesting depth.
            var wiersze = (IList)typeof(ContainerListView).GetProperty("Wiersze", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(clv);
            int i = wiersze.Cast<object>().ToList().FindIndex(w => w.GetType().GetField("Item").GetValue(w) == item);
            int poziom = (int)wiersze[i].GetType().GetField("Poziom").GetValue(wiersze[i]);
            int h = clv.DefaultItemHeight;
            // x puts the click in the box, indented 16 pixels per level. y takes one row height
            // above the first row, then the row's offset from the scroll position, then half a
            // row. With depth 0, index 0, no scroll and h = 18, the click lands at (24, 27).
            typeof(ContainerListView).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(clv,
                new object[] { new MouseEventArgs(MouseButtons.Left, 1, (poziom + 1) * 16 + 8, h + (i - clv.VScrollBarValue) * h + h / 2, 0) });
        }

        static Action<Form> Wpisz(string tekst)
        {
            // Answers the text-input dialog by typing into edWartosc and pressing OK. IsType fails
            // the answer if some other form opened instead.
            return okno =>
            {
                Pole<TextBox>(Assert.IsType<FmEditDialogBase>(okno), "edWartosc").Text = tekst;
                Pole<Button>(okno, "btOK").PerformClick();
            };
        }

        [Fact]
        public void ProfilDodanieZmianaNazwyIUsuniecie()
        {
            ZalogujAdmina();
            var fm = new FmUzytkownicy(null);
            var lista = Pole<ContainerListView>(fm, "clvProfile");
            string nazwa = NowyLogin(), nowa = NowyLogin();
            Func<string, long> ile = n => (long)Liczba("SELECT count(*) FROM profile_uprawnien WHERE nazwa = @p0", n);

            Odpowiedz(() => Wywolaj(fm, "btDodajProfil_Click"), Wpisz(nazwa));
            Assert.Equal(1, ile(nazwa));
            // A second add under the same name opens the dialog again and then the duplicate
            // notice, and the row count stays at 1.
            Odpowiedz(() => Wywolaj(fm, "btDodajProfil_Click"), Wpisz(nazwa), Komunikat(string.Format(StringResources.Notify_DuplicatePermissionsGroup, nazwa)));
            Assert.Equal(1, ile(nazwa));

            int nr = lista.Items.Single(i => i.Text == nazwa).Id;
            Wybierz(fm, nr);
            // "Handlowcy" already names an existing group, so the rename is refused with the
            // duplicate notice.
            Odpowiedz(() => Wywolaj(fm, "btEdytujProfil_Click"), Wpisz("Handlowcy"), Komunikat(string.Format(StringResources.Notify_DuplicatePermissionsGroup, "Handlowcy")));
            Odpowiedz(() => Wywolaj(fm, "btEdytujProfil_Click"), okno =>
            {
                // After the refusal the group keeps its name, which the next edit dialog shows
                // prefilled.
                Assert.Equal(nazwa, Pole<TextBox>(okno, "edWartosc").Text);
                Wpisz(nowa)(okno);
            });
            Assert.Equal(nowa, lista.Items.Single(i => i.Id == nr).Text);
            Assert.Equal(new long[] { 0, 1 }, new[] { ile(nazwa), ile(nowa) });

            var uzytkownik = NowyUzytkownik(nr);
            string pytanie = Tekst(2007).Replace("{0}", nowa);
            Wybierz(fm, nr);
            // While a user holds the group, confirming the delete with Yes is followed by message
            // 2006, and the group stays.
            Odpowiedz(() => Wywolaj(fm, "btUsunProfil_Click"), Komunikat(pytanie, DialogResult.Yes), Komunikat(Tekst(2006)));
            Assert.Equal(1, ile(nowa));

            // Moving the user to group 2 frees the group, so the same confirmation now deletes it
            // and removes its row from the list.
            ZWBaza.Wykonaj("UPDATE uzytkownicy SET nr_profilu = 2 WHERE uzyt_id = @p0", uzytkownik.Uzyt_id);
            Odpowiedz(() => Wywolaj(fm, "btUsunProfil_Click"), Komunikat(pytanie, DialogResult.Yes));
            Assert.Equal(0, ile(nowa));
            Assert.DoesNotContain(lista.Items, i => i.Id == nr);
        }

        [Fact]
        public void UprawnieniaProfiluZapisywaneDlaKazdegoOdwiedzonego()
        {
            ZalogujAdmina();
            int a = Profil("FSP"), b = Profil();
            var fm = new FmUzytkownicy(null);
            var clv = Drzewo(fm);

            Wybierz(fm, a);
            // With only FSP in the group, its ancestors are indeterminate, and untouched branches
            // stay unchecked.
            Stany(clv, "T Faktury sprzedaży,N Paragony,C Dokumenty sprzedaży,N Kontrahenci,C Sprzedaż,N Administracja,N Magazyn");
            Kliknij(clv, "Kartoteka artykułów");
            Kliknij(clv, "Faktury sprzedaży");
            Wybierz(fm, b);
            // The clicks on a are not carried over to b.
            Stany(clv, "N Kartoteka artykułów,N Faktury sprzedaży");
            Wybierz(fm, a);
            // Returning to a brings back its unsaved clicks. Artykuły is now indeterminate, and
            // Sprzedaż is unchecked because FSP is off.
            Stany(clv, "T Kartoteka artykułów,N Faktury sprzedaży,C Artykuły,N Sprzedaż");
            Wybierz(fm, b);
            Kliknij(clv, "Paragony");

            Odpowiedz(() => Wywolaj(fm, "btZapisz_Click"), Komunikat("Zapisano"));
            // One save writes both visited groups: a's FSP is replaced by ART, and b gets PAR.
            Assert.Equal(new[] { "ART", "PAR" }, new[] { Kody(a), Kody(b) });
            // Each changed code of a gives one history row with its new and old value and uzyt_id
            // 1, the signed-in ADMIN. b has its own rekord_id, so its row is not in this list.
            Assert.Equal("ART TAK NIE 1,FSP NIE TAK 1", Liczba("SELECT string_agg(concat_ws(' ', opis, nowa, stara, uzyt_id), ',' ORDER BY opis) FROM historia_zmian WHERE tabela = 'U_UPRAWNIENIE_PROFIL' AND rekord_id = @p0", a));
            Assert.Empty(Pole<List<ModifiedGroupPermissions>>(fm, "modifiedGroupPermissions"));
            // The form stays on b after saving, and a is then shown as reread.
            Stany(clv, "T Paragony,N Kartoteka artykułów");
            Wybierz(fm, a);
            Stany(clv, "T Kartoteka artykułów,N Faktury sprzedaży,N Paragony");
        }

        [Fact]
        public void KopiowanieUprawnienZInnegoProfilu()
        {
            ZalogujAdmina();
            int c = Profil("ART");
            var fm = new FmUzytkownicy(null);
            var clv = Drzewo(fm);
            Wybierz(fm, c);

            // The copy menu item tagged 2 replaces the current tree with that group's permissions,
            // so c's ART becomes unchecked. Nothing is written until Zapisz.
            var pozycja = Pole<ToolStripDropDownButton>(fm, "tsiKopiujProfil").DropDownItems.Cast<ToolStripItem>().Single(i => (int)i.Tag == 2);
            Wywolaj(fm, "cmiKopiuj_DropDownItemClicked", new ToolStripItemClickedEventArgs(pozycja));
            const string handlowcy = "T Faktury sprzedaży,T Paragony,T Kartoteka kontrahentów,T Sprzedaż,N Kartoteka artykułów,N Magazyn,N Administracja";
            Stany(clv, handlowcy);

            Odpowiedz(() => Wywolaj(fm, "btZapisz_Click"), Komunikat("Zapisano"));
            Wybierz(fm, c);
            Stany(clv, handlowcy);
            // The copy replaced c's permissions: ART is gone from its saved codes.
            Assert.Equal("FSP,KON,PAR", Kody(c));
        }

        [Fact]
        public void WyszukiwanieIZaznaczanieWDrzewie()
        {
            ZalogujAdmina();
            var fm = new FmUzytkownicy(null);
            var clv = Drzewo(fm);
            var fraza = Pole<TextBox>(fm, "FiltrTextbox");
            var kod = Pole<TextBox>(fm, "edKod");
            Func<string> pokazane = () => string.Join(",", Wszystkie(clv.Items).Where(w => w.Visible).Select(w => (w.Rozwiniety ? "+" : "") + w.Text));
            string wszystkie = string.Join(",", Wszystkie(clv.Items).Select(w => w.Text));

            fraza.Text = "fak";
            // A matching phrase shows only the matching rows and their ancestors, expanded.
            Assert.Equal("+Sprzedaż,+Dokumenty sprzedaży,+Faktury sprzedaży", pokazane());
            fraza.Text = "fa";
            // The phrase "fa" leaves every row shown and collapsed. The expected string has no "+"
            // marks, so clearing a filter also collapses the rows.
            Assert.Equal(wszystkie, pokazane());
            fraza.Text = "kontr";
            // Refreshing empties the phrase box and shows the full tree again.
            Wywolaj(fm, "btOdswiez_Click");
            Assert.Equal("", fraza.Text);
            Assert.Equal(wszystkie, pokazane());

            Assert.Equal(AutoCompleteSource.CustomSource, kod.AutoCompleteSource);
            // The code box suggests every permission code in this fixed order, and an exact code
            // filters the tree like a phrase does.
            Assert.Equal(new[] { "ADM", "PRF", "FSP", "PAR", "KON", "ART", "CEN" }, kod.AutoCompleteCustomSource.Cast<string>());
            kod.Text = "FSP";
            Assert.Equal("+Sprzedaż,+Dokumenty sprzedaży,+Faktury sprzedaży", pokazane());
            kod.Text = "";
            Assert.Equal(wszystkie, pokazane());

            var zaznacz = Pole<ToolStripButton>(fm, "btZaznacz");
            // btZaznacz sets every row, parents included, to the button's Checked state. Both
            // directions are run.
            foreach (var stan in new[] { T, N })
            {
                zaznacz.Checked = stan == T;
                Wywolaj(fm, "btZaznacz_Click");
                Assert.All(Wszystkie(clv.Items), w => Assert.Equal(stan, w.CheckBoxState));
            }
        }

        [Fact]
        public void HistoriaZmianWybranegoProfilu()
        {
            ZalogujAdmina();
            int d = Profil(), e = Profil();
            ZWBaza.Wykonaj("INSERT INTO historia_zmian (tabela, rekord_id, uzyt_id, opis, nowa, stara) VALUES " +
                "('U_UPRAWNIENIE_PROFIL', @p0, 1, 'ART', 'TAK', 'NIE'), ('U_UPRAWNIENIE_PROFIL', @p1, 1, 'FSP', 'NIE', 'TAK')", d, e);
            var fm = new FmUzytkownicy(null);
            Wybierz(fm, d);

            // Only the history of the selected group d is listed, not e's. The first subitem is
            // skipped, and uzyt_id 1 is shown as "Administrator".
            Odpowiedz(() => Wywolaj(fm, "btnHistoriaZmian_Click"), okno =>
                Assert.Equal(new[] { "Administrator|ART|TAK|NIE" }, Pole<ListView>(Assert.IsType<FmHistoria>(okno), "lvHistoria").Items.Cast<ListViewItem>()
                    .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text)))));
        }

        [Fact]
        public void StanyRodzicowIKaskadaKlikniecia()
        {
            ZalogujAdmina();
            var clv = Drzewo(new FmUzytkownicy(null));
            // Fills the tree for group 900 from a list that also holds group 901 with PAR. The N
            // for Paragony after profil("FSP") shows that entries of other groups are ignored.
            Action<string> profil = kody => new TreeViewModification().SelectGroupsPermissions(clv,
                kody.Split(',').Select(k => new GroupPermissions { GroupID = 900, Code = k })
                    .Concat(new[] { new GroupPermissions { GroupID = 901, Code = "PAR" } }).ToList(), 900);

            profil("FSP");
            Stany(clv, "T Faktury sprzedaży,N Paragony,C Dokumenty sprzedaży,N Kontrahenci,C Sprzedaż,N Magazyn");
            profil("FSP,PAR");
            // A parent is checked when all its children are and indeterminate when only some are.
            Stany(clv, "T Dokumenty sprzedaży,N Kontrahenci,C Sprzedaż");
            profil("FSP,PAR,KON");
            Stany(clv, "T Kontrahenci,T Sprzedaż");

            // Clicking a checked parent unchecks its whole subtree, and clicking an unchecked
            // parent checks it.
            Kliknij(clv, "Sprzedaż");
            Stany(clv, "N Faktury sprzedaży,N Paragony,N Kartoteka kontrahentów,N Dokumenty sprzedaży,N Kontrahenci,N Sprzedaż");
            Kliknij(clv, "Dokumenty sprzedaży");
            Stany(clv, "T Faktury sprzedaży,T Paragony,C Sprzedaż");
            // Clicking one leaf turns its ancestors indeterminate. The next click on the
            // indeterminate Sprzedaż checks the whole subtree.
            Kliknij(clv, "Paragony");
            Stany(clv, "C Dokumenty sprzedaży,C Sprzedaż");
            Kliknij(clv, "Sprzedaż");
            Stany(clv, "T Paragony,T Dokumenty sprzedaży,T Kartoteka kontrahentów,T Sprzedaż");
            Kliknij(clv, "Kartoteka kontrahentów");
            Stany(clv, "N Kontrahenci,C Sprzedaż");

            // Setting CheckBoxState in code does not cascade: the children stay checked and the
            // parent stays indeterminate.
            Wiersz(clv, "Dokumenty sprzedaży").CheckBoxState = N;
            Stany(clv, "T Faktury sprzedaży,T Paragony,C Sprzedaż");
        }

        [Fact]
        public void ZmianyOczekujaceMiedzyProfilami()
        {
            ZalogujAdmina();
            int a = Profil("FSP"), b = Profil();
            var fm = new FmUzytkownicy(null);
            var clv = Drzewo(fm);
            // Renders pending changes as "Action Code isA", read from the form's private list.
            Func<string> zmiany = () => string.Join(",", Pole<List<ModifiedGroupPermissions>>(fm, "modifiedGroupPermissions")
                .Select(z => z.Action + " " + z.Code + " " + (z.GroupID == a)));

            Wybierz(fm, a);
            Kliknij(clv, "Kartoteka artykułów");
            Kliknij(clv, "Faktury sprzedaży");
            Wybierz(fm, b);
            // Both clicks on a are pending after moving to b. ART was clicked first but is listed
            // second.
            Assert.Equal("Remove FSP True,Add ART True", zmiany());
            Wybierz(fm, a);
            Stany(clv, "T Kartoteka artykułów,N Faktury sprzedaży");
            Wybierz(fm, b);
            Assert.Equal("Remove FSP True,Add ART True", zmiany());

            Wybierz(fm, a);
            // Clicking both rows back cancels the pending entries instead of adding opposite ones,
            // so nothing is pending and a shows its saved state.
            Kliknij(clv, "Kartoteka artykułów");
            Kliknij(clv, "Faktury sprzedaży");
            Wybierz(fm, b);
            Assert.Equal("", zmiany());
            Wybierz(fm, a);
            Stany(clv, "N Kartoteka artykułów,T Faktury sprzedaży");
        }
    }
}
