/*
 * Manages users, permission groups (profiles), and the permissions and article prefixes of a
 * single user, depending on which constructor is used. The object constructor opens group mode:
 * users and groups tabs, with the prefix tab removed. The user-and-profile constructor opens
 * permission mode for that user: the users tab and profile list are hidden, and each permission
 * row gets one child row per branch. KonstruktorGlowny fills every list and then
 * LoadDataIntoTreeViews builds the clvUprawnienia tree from a PermissionListView. In group mode,
 * check states are stored in modifiedGroupPermissions each time the profile changes, so several
 * profiles can be edited before one save. In permission mode, saving walks the tree's leaf rows
 * into PermissionObject entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using SelroTro.FormatkiOgolne;
using SelroTro.Uzytkownicy.Helpers;
using SelroTro.Uzytkownicy.Properties;
using SelroTro.ProfiBiznes;
using SelroTro.Ogolne.Models;

namespace SelroTro.Uzytkownicy
{
    public partial class FmUzytkownicy : SelroTro.ModulBazowy.FmModulBazowy
    {
        /// <summary>
        /// Source of the permission tree and of the stored user and group permissions; a new
        /// instance is created on every LoadDataIntoTreeViews call.
        /// </summary>
        PermissionListView permissionListView;
        /// <summary>
        /// Built anew by each SaveUserPermissions and stays null until then; btZapisz_Click reads
        /// it to decide whether to show the "Zapisano" notice.
        /// </summary>
        List<PermissionObject> userPermissionReadyToSave;
        /// <summary>
        /// Pending group changes gathered across profile switches; CheckGrantedPermissions lays
        /// them over the stored state, and btZapisz_Click clears them after saving.
        /// </summary>
        List<ModifiedGroupPermissions> modifiedGroupPermissions;
        CLAkcja anDodaj;
        CLAkcja anUsun;
        CLAkcja anEdytuj;
        CLAkcja anDodajProfil;
        CLAkcja anUsunProfil;
        CLAkcja anEdytujProfil;
        CLAkcja anKopiujProfll;
        List<string> listaUprawnien;
        /// <summary>
        /// Prefixes stored for uzyt_id, reloaded by btOdswiezPref_Click; while null,
        /// WypelnijTabelePrefiksow lists every prefix.
        /// </summary>
        List<string> uprawnieniaPrefiks;
        List<string> zmianyUprawnienUzytkownika;

        /// <summary>
        /// Permission number to three-letter code, filled from "number|code" strings; its values
        /// feed the edKod autocomplete.
        /// </summary>
        private Dictionary<int, string> uprawnieniaNumerKod;
        TrybFormatki tryb;
        /// <summary>
        /// Set only by the permission-mode constructor; null in group mode.
        /// </summary>
        CLUzytkownik uzytkownik;
        private TreeViewModification _treeModification;
        /// <summary>
        /// Set only in permission mode, so group mode keeps the int default of 0 for loading and
        /// saving.
        /// </summary>
        private int uzyt_id;
        /// <summary>
        /// In permission mode this is always the user's own profile; in group mode it follows the
        /// profile list selection.
        /// </summary>
        private int wybranyProfil; //nr profilu wybranego do modyfikacji
        private enum TrybFormatki
        {
            ObslugaUzytkownika,
            ObslugaUprawnien
        };

        /// <summary>
        /// Branch id to branch, loaded once on first need; in permission mode each entry becomes
        /// one child row under every leaf permission.
        /// </summary>
        private Dictionary<int, CLFilia> _branchesDictionary;

        /// <summary>
        /// No controls are created here, so only the module metadata set by KonstruktorModulu is
        /// usable on this instance.
        /// </summary>
        public FmUzytkownicy()
        {
            KonstruktorModulu();
        }

        public FmUzytkownicy(object o)
        {
            // The mode must be set before KonstruktorGlowny, because the selection handlers and
            // tree loading it triggers branch on tryb.
            this.tryb = TrybFormatki.ObslugaUzytkownika;
            this.KonstruktorGlowny();
            tabControl1.TabPages.Remove(tpUprawnienia);
            this.ActiveControl = tvUzytkownicy;
        }

        /// <summary>
        /// The user and mode are set before KonstruktorGlowny because
        /// clvProfile_SelectedItemsChanged, prefix loading and tree loading read uzytkownik and
        /// uzyt_id during construction.
        /// </summary>
        public FmUzytkownicy(CLUzytkownik uzyt, int nrProfilu)
        {
            this.tryb = TrybFormatki.ObslugaUprawnien;
            this.uzytkownik = uzyt;
            uzyt_id = uzytkownik.Uzyt_id;
            this.KonstruktorGlowny();

            //zaznaczanie profilu uzytkownika na liscie profili
            foreach (ContainerListViewItem item in clvProfile.Items)
                if (item.Id == nrProfilu)
                {
                    item.Selected = true;
                    break;
                }

            this.Text = "Obsluga uprawnien uzytkownika: " + this.uzytkownik.NazwiskoImie;

            // Shows the user's profile name in the header panel that becomes visible below.
            edProfil.Text = clvProfile.SelectedItems[0].Text;
            // The profile list is collapsed and the profile buttons hidden because in this mode
            // the profile is fixed to the user's own.
            splitContainer1.Panel1Collapsed = true;
            btDodajProfil.Visible = false;
            btEdytujProfil.Visible = false;
            btUsunProfil.Visible = false;
            toolStripSeparator1.Visible = false;
            pOpisProfilu.Visible = true;
            tabControl1.TabPages.Remove(tpUzytkownicy);
            tabControl1.SelectedTab = tpGrupy;
            this.ActiveControl = clvUprawnienia;
            zmianyUprawnienUzytkownika = new List<string>();
        }

        /// <summary>
        /// Fills the base module's name, description, version, type, code and icon, partly from
        /// text resources.
        /// </summary>
        private void KonstruktorModulu()
        {
            this.Nazwa = Teksty.ZwrocTekst((int)ModulBazowy.CLModuly.Uzytkownicy);
            this.Opis = Teksty.ZwrocTekst((int)ModulBazowy.CLModuly.Uzytkownicy_opis);
            this.Wersja = "1.0";
            this.Instalacja = true;
            this.TypModulu = "Administracja";
            this.Kod = "ADM";
            this.Ikona = this.ListaIkon["Raport"];

        }

        /// <summary>
        /// The order matters: controls must exist first, the column headers must exist before
        /// WczytajDane fills sub-items 1 to 4, and uprawnieniaNumerKod must be filled before the
        /// autocomplete list is built from it. LoadDataIntoTreeViews runs last because it needs the
        /// branch dictionary and the mode-dependent state.
        /// </summary>
        private void KonstruktorGlowny()
        {
            InitializeComponent();
            listaUprawnien = new List<string>();
            _treeModification = new TreeViewModification();
            modifiedGroupPermissions = new List<ModifiedGroupPermissions>();
            this.KonstruktorModulu();
            this.PrzypiszTekstyDoKontrolek();
            this.StworzTabeleUzytkownik();
            this.WczytajDane('W');
            this.WypelnijTabeleProfili();
            // Also calls btOdswiezPref_Click, which reads the prefixes stored for uzyt_id.
            WypelnijTabelePrefiksow();
            StworzSlownikUprawnien();
            var autoComplete = new AutoCompleteStringCollection();
            autoComplete.AddRange(uprawnieniaNumerKod.Values.ToArray());
            edKod.AutoCompleteCustomSource = autoComplete;
            edKod.AutoCompleteSource = AutoCompleteSource.CustomSource;

            // Each action ties a context menu item and a toolbar button to one enabled state and
            // tooltip; anEdytuj and anUsun are read later by the keyboard and double-click
            // handlers.
            anDodaj = ActionList.Dodaj("anDodaj", null, cmiDodaj, btDodaj, ProfiResource.Dodaj + " (CTRL-N)", ProfiResource.Dodaj + " (CTRL-N)", "ADM");
            anEdytuj = ActionList.Dodaj("anEdytuj", null, cmiEdytuj, btEdytuj, ProfiResource.EdytujPrzegladaj + " (Enter)", ProfiResource.EdytujPrzegladaj + " (ENTER)", "ADM");
            anUsun = ActionList.Dodaj("anUsun", null, cmiUsun, btUsun, ProfiResource.Usun + " (Del)", ProfiResource.Usun + " (Del)", "ADM");
            anDodajProfil = ActionList.Dodaj("anDodajProfil", null, cmiDodajProfil, btDodajProfil, ProfiResource.Dodaj + " (CTRL-N)", ProfiResource.Dodaj + " (CTRL-N)", "ADM");
            anEdytujProfil = ActionList.Dodaj("anEdytujProfil", null, cmiEdytujProfil, btEdytujProfil, ProfiResource.EdytujPrzegladaj + " (Enter)", ProfiResource.EdytujPrzegladaj + " (ENTER)", "ADM");
            anUsunProfil = ActionList.Dodaj("anUsunProfil", null, cmiUsunProfil, btUsunProfil, ProfiResource.Usun + " (Del)", ProfiResource.Usun + " (Del)", "ADM");

            // Copying another user's permissions is offered only when the logged-in user is an
            // administrator.
            cmiKopiujUpr.Visible = false;

            if (CLUzytkownik.Uzytkownik.Admin)
            {
                cmiKopiujUpr.Visible = true;
            }

            // UstawPrzyciski runs after UstawUprawnienia and overwrites the edit and delete states
            // with selection-based ones, so its result is what stays in effect.
            UstawUprawnienia();
            UstawPrzyciski();
            // The title uses the short name of the currently chosen branch; the dictionary indexer
            // throws if that branch is not among the returned entries.
            this.Text = string.Format("{0} - {1}", Teksty.ZwrocTekst(326), CLListaFilii.ZwrocSlownikIdFilia(true)[CLOgolne.AktualnieWybranaFilia].Skrot);
            LoadDataIntoTreeViews();
        }

        /// <summary>
        /// Splits each entry at '|' into a number and a code, for example "12|ABC" gives key 12
        /// with value "ABC". A non-numeric first part throws in Convert.ToInt32, and a repeated
        /// number throws in Dictionary.Add.
        /// </summary>
        private void StworzSlownikUprawnien()
        {
            var uprawnienia = new ZWUprawnienia();
            uprawnieniaNumerKod = new Dictionary<int, string>();

            foreach (var nrKod in uprawnienia.ZwrocSlownikNrKodUprawnienia())
            {
                var values = nrKod.Split('|');
                uprawnieniaNumerKod.Add(Convert.ToInt32(values[0]), values[1]);
            }
        }

        /// <summary>
        /// Adding is always enabled. Editing and deleting are enabled only when a row is selected
        /// and that user's id is not 0, 1 or 2.
        /// </summary>
        private void UstawPrzyciski()
        {
            ContainerListViewItem item = null;
            CLUzytkownik tag = null;
            if (tvUzytkownicy.SelectedItems.Count > 0)
            {
                item = tvUzytkownicy.SelectedItems[0];
                tag = (CLUzytkownik)item.Tag;
            }
            anDodaj.Enabled = true;
            anEdytuj.Enabled = false;

            if (item != null && tag.Uzyt_id != 1 && tag.Uzyt_id != 2 && tag.Uzyt_id != 0)
            {
                anEdytuj.Enabled = true;
            }
            anUsun.Enabled = false;
            if (item != null && tag.Uzyt_id != 1 && tag.Uzyt_id != 2 && tag.Uzyt_id != 0)
            {
                anUsun.Enabled = true;
            }
        }

        /// <summary>
        /// Replaces the designer texts of the radio buttons and buttons with localized texts.
        /// </summary>
        private void PrzypiszTekstyDoKontrolek()
        {
            rbWszyscy.Text = Teksty.ZwrocTekst((int)CLTeksty.Wszyscy);
            rbAktywni.Text = Teksty.ZwrocTekst((int)CLTeksty.Aktywni);
            btZamknij.Text = Teksty.ZwrocTekst((int)CLTeksty.Zamknij);
            btnHistoriaZmian.Text = Teksty.ZwrocTekst((int)CLTeksty.Historia);
            btOdswiez.Text = Teksty.ZwrocTekst((int)CLTeksty.Odswiez);
            btZapisz.Text = ProfiResource.Zapisz;

            FiltrLabel.Text = ProfiResource.WyszukajPoFrazie;
        }

        /// <summary>
        /// Enables each user action according to its Prawo flag.
        /// </summary>
        private void UstawUprawnienia()
        {
            anDodaj.Enabled = anDodaj.Prawo;
            anEdytuj.Enabled = anEdytuj.Prawo;
            anUsun.Enabled = anUsun.Prawo;
        }

        /// <summary>
        /// The column order here (name, login, profile, e-mail, phone) is what the sub-item indices
        /// 1 to 4 in WczytajDane rely on.
        /// </summary>
        private void StworzTabeleUzytkownik()
        {
            ContainerListViewColumnHeader item = this.tvUzytkownicy.Columns.Add(Teksty.ZwrocTekst((int)CLTeksty.NazwIImie), 200, ContentAlignment.MiddleLeft);
            item.SortDataType = SortDataType.String;

            item = this.tvUzytkownicy.Columns.Add(Teksty.ZwrocTekst((int)CLTeksty.Login), 100, ContentAlignment.MiddleLeft);
            item.SortDataType = SortDataType.String;

            item = this.tvUzytkownicy.Columns.Add(Teksty.ZwrocTekst((int)CLTeksty.NazwaProfil), 100, ContentAlignment.MiddleLeft);
            item.SortDataType = SortDataType.String;

            item = this.tvUzytkownicy.Columns.Add(Teksty.ZwrocTekst((int)CLTeksty.Email), 150, ContentAlignment.MiddleLeft);
            item.SortDataType = SortDataType.String;

            item = this.tvUzytkownicy.Columns.Add(Teksty.ZwrocTekst((int)CLTeksty.Telefon), 100, ContentAlignment.MiddleLeft);
            item.SortDataType = SortDataType.String;
        }

        /// <summary>
        /// Rebuilds the users list from the query, which takes the type character and the
        /// active-only flag; only errors raised while filling the list are caught and shown.
        /// </summary>
        private void WczytajDane(char typ)
        {
            DataTable dt = new ZWUzytkownik().ZwrocUzytkownikow(typ, rbAktywni.Checked);
            try
            {
                tvUzytkownicy.BeginUpdate();
                tvUzytkownicy.Items.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    CLUzytkownik uz = new CLUzytkownik(dr);
                    ContainerListViewItem item = new ContainerListViewItem(uz.NazwiskoImie);
                    item.Tag = uz;
                    // Id holds the user id, which btUsun_Click passes to the delete call.
                    item.Id = uz.Uzyt_id;
                    var lvLogin = new ContainerListViewSubItem(1);
                    lvLogin.Text = uz.Skrot;
                    item.SubItems.Add(lvLogin);
                    var lvSubItemProfile = new ContainerListViewSubItem(2);
                    string profileNazwa = "";
                    // When the profile number is not in the dictionary, TryGetValue sets
                    // profileNazwa to null, so the cell stays blank.
                    ProfileUprawnien.ZwrocProfileUprawnien().TryGetValue(uz.NrProfilu, out profileNazwa);
                    lvSubItemProfile.Text = profileNazwa;
                    item.SubItems.Add(lvSubItemProfile);
                    var lvSubItemEmail = new ContainerListViewSubItem(3);
                    lvSubItemEmail.Text = uz.Email;
                    item.SubItems.Add(lvSubItemEmail);
                    var lvSubItemTelefon = new ContainerListViewSubItem(4);
                    lvSubItemTelefon.Text = uz.Telefon;
                    item.SubItems.Add(lvSubItemTelefon);
                    // Blocked users stay in the list but are drawn in light grey.
                    if (uz.Blokada)
                        item.ForeColor = Color.LightGray;
                    tvUzytkownicy.Items.Add(item);
                }
                // Selecting the first visible row raises SelectedItemsChanged, which refreshes the
                // button states.
                if (tvUzytkownicy.FirstVisibleItem != null)
                    tvUzytkownicy.FirstVisibleItem.Selected = true;

                tvUzytkownicy.EndUpdate();
            }
            catch (Exception e)
            {
                Teksty.Blad(e.Message);
            }

        }

        /// <summary>
        /// The list is reloaded only when the dialog returns OK.
        /// </summary>
        private void btDodaj_Click(object sender, System.EventArgs e)
        {
            FmEdycjaUzytkownika dg = new FmEdycjaUzytkownika(CLUzytkownik.Tryb.Dodaj);
            if (dg.ShowDialog() == DialogResult.OK)
                WczytajDane('W');
        }

        /// <summary>
        /// Relies on a selected row; the keyboard and double-click paths call this only when
        /// anEdytuj is enabled, which UstawPrzyciski allows only with a selection.
        /// </summary>
        private void btEdytuj_Click(object sender, System.EventArgs e)
        {
            CLUzytkownik uzyt = (CLUzytkownik)tvUzytkownicy.SelectedItems[0].Tag;
            FmEdycjaUzytkownika dg = new FmEdycjaUzytkownika(uzyt, CLUzytkownik.Tryb.Edytuj);
            if (dg.ShowDialog() == DialogResult.OK)
                WczytajDane('W');
            UstawPrzyciski();
        }

        /// <summary>
        /// The confirmation text has its "{0}" replaced by the row's name. A false result from the
        /// delete call is reported as a dependency error and the list is left unchanged.
        /// </summary>
        private void btUsun_Click(object sender, System.EventArgs e)
        {
            ZWUzytkownik uzyt = new ZWUzytkownik();
            if (Teksty.Pytanie(Teksty.ZwrocTekst((int)CLTeksty.UsunUzytkownika).Replace("{0}", tvUzytkownicy.SelectedItems[0].Text)) == DialogResult.Yes)
            {
                if (uzyt.UsunUzytkownika(tvUzytkownicy.SelectedItems[0].Id))
                {
                    WczytajDane('W');
                }
                else
                {
                    Teksty.Blad((int)CLTeksty.UzytkownikNieUsunietyZależności);
                }

            }
            UstawPrzyciski();
        }

        /// <summary>
        /// Both radio buttons share this handler, so switching between them fires it twice (one
        /// unchecks, one checks) and the list is loaded twice.
        /// </summary>
        private void rBAktywnosc_CheckedChanged(object sender, System.EventArgs e)
        {
            WczytajDane('W');
        }

        /// <summary>
        /// Escape clears the list filter, Enter edits, Delete removes, and Ctrl+N adds; each action
        /// runs only when enabled. Ctrl+N requires Control alone, so Ctrl+Shift+N does nothing.
        /// </summary>
        private void tvUzytkownicy_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                tvUzytkownicy.ResetFilter(true);
            if (e.KeyCode == Keys.Return)
                if (anEdytuj.Enabled)
                    btEdytuj_Click(this, new System.EventArgs());

            if (e.KeyCode == Keys.Delete)
                if (anUsun.Enabled)
                    btUsun_Click(this, new System.EventArgs());

            if (e.KeyCode == Keys.N)
                if (e.Modifiers == Keys.Control)
                    if (anDodaj.Enabled)
                        btDodaj_Click(this, new System.EventArgs());
        }
        private void tvUzytkownicy_DoubleClick(object sender, System.EventArgs e)
        {
            if (anEdytuj.Enabled)
                btEdytuj_Click(this, new System.EventArgs());
        }

        /// <summary>
        /// The designer also gives this button DialogResult.Cancel.
        /// </summary>
        private void btZamknij_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //Profile Uzytkownika
        private void WypelnijTabeleProfili()
        {
            // The profile list and both "copy from" menus are rebuilt from the same dictionary;
            // each menu item's Tag holds the profile key that cmiKopiuj_DropDownItemClicked reads.
            clvProfile.BeginUpdate();
            clvProfile.Items.Clear();
            tsiKopiujProfil.DropDownItems.Clear();
            cmiKopiujProfli.DropDownItems.Clear();
            foreach (int key in ProfileUprawnien.ZwrocProfileUprawnien().Keys)
            {
                ContainerListViewItem item = new ContainerListViewItem(ProfileUprawnien.ZwrocProfileUprawnien()[key]);
                item.Id = key;
                clvProfile.Items.Add(item);

                tsiKopiujProfil.DropDownItems.Add(ProfileUprawnien.ZwrocProfileUprawnien()[key]).Tag = key;
                cmiKopiujProfli.DropDownItems.Add(ProfileUprawnien.ZwrocProfileUprawnien()[key]).Tag = key;
            }
            clvProfile.EndUpdate();

            // Selecting the first profile raises clvProfile_SelectedItemsChanged, which in group
            // mode stores the current tree and reloads it for that profile.
            if (clvProfile.FirstVisibleItem != null)
                clvProfile.FirstVisibleItem.Selected = true;
        }


        /// <summary>
        /// The name from the dialog is checked against the names on the list before saving; after a
        /// successful save, the cached profile dictionary is refreshed before the list is rebuilt
        /// from it.
        /// </summary>
        private void btDodajProfil_Click(object sender, EventArgs e)
        {
            ZWUprawnienia profile = new ZWUprawnienia();
            var addPermissionProfilePopup = new FmEditDialogBase(StringResources.Title_AddPermissionsProfile,
                StringResources.Desc_PermissionsProfile, "", false, "K");
            if (addPermissionProfilePopup.ShowDialog() == DialogResult.OK)
            {

                if (CheckIfDuplicate(addPermissionProfilePopup.Result))
                {
                    ShowDuplicatePermissionsGroupError(addPermissionProfilePopup.Result);
                    return;
                }
                if (!profile.ZapiszProfilUprawnien(addPermissionProfilePopup.Result))
                {
                    Teksty.Blad((int)CLTeksty.ProfilNieZapisany);
                    return;
                }
                ProfileUprawnien.OdswiezProfileUprawnien();
                WypelnijTabeleProfili();
            }
        }

        /// <summary>
        /// Compares with plain string equality, so "Kasa" and "kasa" count as different. When
        /// editing, keeping the profile's current name also counts as a duplicate, because that
        /// name is on the list.
        /// </summary>
        private bool CheckIfDuplicate(string groupName)
        {
            var groupNameColumn = new string[clvProfile.Items.Count];

            for (int i = 0; i < clvProfile.Items.Count; i++)
            {
                groupNameColumn[i] = clvProfile.Items[i].Text;
            }

            return groupNameColumn.Contains(groupName);
        }

        private static void ShowDuplicatePermissionsGroupError(string groupName)
        {
            MessageBox.Show(
                string.Format(StringResources.Notify_DuplicatePermissionsGroup,
                    groupName), StringResources.Title_DuplicateError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Renames the selected profile by its Id, using the same duplicate check as adding.
        /// </summary>
        private void btEdytujProfil_Click(object sender, EventArgs e)
        {
            ZWUprawnienia profile = new ZWUprawnienia();
            var editPermissionProfilePopup = new FmEditDialogBase(StringResources.Title_EditPermissionsProfile,
                StringResources.Desc_PermissionsProfile, this.clvProfile.SelectedItems[0].Text, false, "K");
            if (editPermissionProfilePopup.ShowDialog() == DialogResult.OK)
            {
                if (CheckIfDuplicate(editPermissionProfilePopup.Result))
                {
                    ShowDuplicatePermissionsGroupError(editPermissionProfilePopup.Result);
                    return;
                }
                if (!profile.EdytujProfilUprawnien(this.clvProfile.SelectedItems[0].Id, editPermissionProfilePopup.Result))
                {
                    Teksty.Blad((int)CLTeksty.ProfilNieZapisany);
                    return;
                }
                ProfileUprawnien.OdswiezProfileUprawnien(); //nie usuwać bo wywołuje odświeżenie Dictionary zawierającego profili
                WypelnijTabeleProfili();
            }
        }

        /// <summary>
        /// After confirmation, deletes the selected profile by Id; on failure nothing is refreshed.
        /// </summary>
        private void btUsunProfil_Click(object sender, EventArgs e)
        {
            ZWUprawnienia profile = new ZWUprawnienia();
            if (Teksty.Pytanie(Teksty.ZwrocTekst((int)CLTeksty.UsunProfilUprawnienPytanie).Replace("{0}", this.clvProfile.SelectedItems[0].Text)) == DialogResult.Yes)
            {
                if (!profile.UsunProfilUprawnien(this.clvProfile.SelectedItems[0].Id))
                {
                    Teksty.Blad((int)CLTeksty.ProfilyNieUsuniety);
                    return;
                }
                ProfileUprawnien.OdswiezProfileUprawnien();
                WypelnijTabeleProfili();
            }
        }

        /// <summary>
        /// In permission mode wybranyProfil is reset to the user's profile before loading. A new
        /// PermissionListView is created for the user id and profile, and its converted list fills
        /// the tree.
        /// </summary>
        private void LoadDataIntoTreeViews()
        {
            if (_branchesDictionary == null)
            {
                _branchesDictionary = CLListaFilii.ZwrocWszystkieFilie();
            }
            if (uzytkownik != null)
            {
                wybranyProfil = uzytkownik.NrProfilu;
            }
            permissionListView = new PermissionListView(uzyt_id, wybranyProfil);
            var permissionBaseDataToConvert = permissionListView.GetConvertedList();

            InsertDataIntoContainerListView(permissionBaseDataToConvert);
        }

        /// <summary>
        /// Builds a tree up to three levels deep. Only rows without a next level get a description,
        /// code and Tag, plus branch child rows in permission mode; the continue statements keep
        /// parent rows as bare headers. Check states are applied before EndUpdate, so the tree is
        /// drawn once with them.
        /// </summary>
        public void InsertDataIntoContainerListView(List<ConvertedPermission> baseData)
        {
            clvUprawnienia.BeginUpdate();
            clvUprawnienia.Items.Clear();

            foreach (ConvertedPermission firstLevel in baseData)
            {
                var first = new ContainerListViewItem(firstLevel.Identifier) { Id = firstLevel.PermissionId };
                clvUprawnienia.Items.Add(first);

                if (firstLevel.NextLevel.Count > 0)
                {
                    foreach (ConvertedPermission secondLevel in firstLevel.NextLevel)
                    {
                        var second = AddItemToCLV(first, secondLevel);

                        if (secondLevel.NextLevel.Count > 0)
                        {
                            foreach (ConvertedPermission thirdLevel in secondLevel.NextLevel)
                            {
                                var third = AddItemToCLV(second, thirdLevel);
                                FillContainerListViewItem(thirdLevel, third);
                            }
                            continue;
                        }

                        FillContainerListViewItem(secondLevel, second);
                    }
                    continue;
                }

                FillContainerListViewItem(firstLevel, first);
            }

            CheckGrantedPermissions(tryb);


            clvUprawnienia.EndUpdate();
        }

        /// <summary>
        /// Adds a child row that carries the permission's identifier as text and its PermissionId
        /// as Id.
        /// </summary>
        private static ContainerListViewItem AddItemToCLV(ContainerListViewItem parent, ConvertedPermission level)
        {
            var child = new ContainerListViewItem(level.Identifier) {Id = level.PermissionId};
            parent.Items.Add(child);
            return child;
        }

        /// <summary>
        /// Writes the description and code into columns 1 and 2 and stores "Identifier_Code" in
        /// Tag, for example "Invoices_FAK"; the code search reads the three characters after the
        /// first underscore.
        /// </summary>
        private void FillContainerListViewItem(ConvertedPermission level, ContainerListViewItem container)
        {
            container.SubItems[1].Text = level.Description;
            container.SubItems[2].Text = level.Code;
            container.Tag = level.Identifier + "_" + level.Code;
            AddBranchesToValidUserPermission(container, level);
        }

        /// <summary>
        /// In permission mode every leaf permission gets one child per branch, titled with the
        /// branch short name and carrying the leaf's Tag. This makes the tree one level deeper, and
        /// these branch rows are what GetUserPermission saves.
        /// </summary>
        private void AddBranchesToValidUserPermission(ContainerListViewItem parent, ConvertedPermission level)
        {
            if (tryb == TrybFormatki.ObslugaUprawnien)
            {

                foreach (var branch in _branchesDictionary)
                {
                    var child = new ContainerListViewItem(branch.Value.Skrot);
                    parent.Items.Add(child);
                    child.Tag = level.Identifier + "_" + level.Code;
                    ColourPermissions(child, level.Code);
                }
            }
        }

        /// <summary>
        /// Group mode marks the selected profile's permissions and permission mode marks the user's
        /// permissions per branch.
        /// </summary>
        private void CheckGrantedPermissions(TrybFormatki trybFormatki)
        {
            switch (trybFormatki)
            {
                case TrybFormatki.ObslugaUzytkownika:
                    //Jeżeli wprowadzane zostały jakieś modyfikacje wprowadzane do listViewa to ma wczytać dla niego zmienione uprawnienia a nie z bazy danych
                    if (modifiedGroupPermissions != null && modifiedGroupPermissions.Any())
                    {
                        // Pending edits are laid over the stored group permissions, so reloading
                        // the tree for a profile already edited restores the unsaved checks.
                        var groupPermissions = Utilities.GenerateListOfNewGroupPermissions(permissionListView.AllGroupsPermissions, modifiedGroupPermissions, wybranyProfil);
                        _treeModification.SelectGroupsPermissions(clvUprawnienia, groupPermissions, wybranyProfil);
                    }
                    else
                        _treeModification.SelectGroupsPermissions(clvUprawnienia, permissionListView.AllGroupsPermissions, wybranyProfil);
                    break;

                case TrybFormatki.ObslugaUprawnien:
                    _treeModification.SelectUsersPermission(clvUprawnienia, permissionListView.AllUsersPermission, _branchesDictionary);
                    break;
            }

        }

        /// <summary>
        /// Method defines permission colour based on AddedType of the user's permission
        /// </summary>
        /// <param name="item"> ListView item we want to color </param>
        /// <param name="key"> code from a ListView item</param>
        private void ColourPermissions(ContainerListViewItem item, string key)
        {
            // Looks up by code only, so every branch row of one permission gets the same colour.
            // FirstOrDefault returns 0 when the user has no permission with that code; 1 gives
            // black, 2 dark green, and 0 or any other value dark red.
            int addedType = permissionListView.AllUsersPermission.Where(w => w.Code == key).Select(s => s.AddedType).FirstOrDefault();

            item.ForeColor =
                addedType == 1 ? Color.Black : addedType == 2 ? Color.DarkGreen : Color.DarkRed;
        }

        /// <summary>
        /// A row that receives id 0 passes its own Id to its children, and a row that receives a
        /// non-zero id passes 0. A leaf records the id it received as PermNumber. Example: a header
        /// with Id 0 passes 0, a permission with Id 15 receives 0 and passes 15, and each branch
        /// row under it is saved with PermNumber 15.
        /// </summary>
        private void GetUserPermission(ContainerListViewItem item, ref int id)
        {
            int number = id;
            if (item.Items.Count > 0)
            {
                foreach (ContainerListViewItem listChild in item.Items)
                {
                    int index = (id == 0 ? item.Id : 0);
                    GetUserPermission(listChild, ref index);
                }
            }

            else
            {
                // Indeterminate counts as checked. The branch is found by matching the row text to
                // a branch short name and becomes key 0 when none matches.
                var permission = new PermissionObject()
                {
                    Checked = (item.CheckBoxState != CheckState.Unchecked),
                    PermNumber = number,
                    Branch = _branchesDictionary.FirstOrDefault(f => f.Value.Skrot == item.Text).Key,
                    UserId = uzyt_id,
                };

                // Keeps type 'G' when the stored user permission with this number has it;
                // everything else, including a number with no stored entry, is saved as 'U'.
                permission.PermissionType = permissionListView.AllUsersPermission.Where(w => w.PermNumber == number).Select(s => s.PermissionType).FirstOrDefault() == 'G' ? 'G' : 'U';

                userPermissionReadyToSave.Add(permission);
            }
        }


        /// <summary>
        /// Callers pass upper-case text and rows are compared in upper case. Text shorter than
        /// three characters counts as empty: every row is shown and the tree collapsed. The first
        /// top-level row is then selected.
        /// </summary>
        private void SearchFullText(string text)
        {
            clvUprawnienia.BeginUpdate();

            if (text.Length < 3)
            {
                text = "";
            }

            foreach (ContainerListViewItem item in clvUprawnienia.Items)
            {
                bool isSuccess = false;
                ContinousSearchLoop(item, text, ref isSuccess);
            }

            if (string.IsNullOrEmpty(text))
            {
                clvUprawnienia.CollapseAll();
            }

            clvUprawnienia.EndUpdate();

            clvUprawnienia.Items[0].Selected = true;
        }

        private void ContinousSearchLoop(ContainerListViewItem lv, string text, ref bool isSuccess)
        {
            switch (tryb)
            {
                case TrybFormatki.ObslugaUzytkownika:
                    ContinousUserSearchLoop(lv, text, ref isSuccess);
                    break;
                case TrybFormatki.ObslugaUprawnien:
                    ContinousPermissionsSearchLoop(lv, text, ref isSuccess);
                    break;
            }

        }

        /// <summary>
        /// Only rows with children are tested here. For a childless row, such as a branch row, the
        /// call changes nothing, so the value added for it is whatever isSuccess already held: the
        /// parent's own result or the previous sibling's.
        /// </summary>
        private void ContinousPermissionsSearchLoop(ContainerListViewItem lv, string text, ref bool isSuccess)
        {
            var matches = new List<bool>();

            if (lv.Items.Count > 0)
            {
                isSuccess = lv.Text.ToUpper().Contains(text);
                matches.Add(isSuccess);

                foreach (ContainerListViewItem containerListViewItem in lv.Items)
                {
                    ContinousPermissionsSearchLoop(containerListViewItem, text, ref isSuccess);
                    matches.Add(isSuccess);
                }

                // A row stays visible when it or any child matched, or when the text is empty; it
                // then reports success to its parent. Otherwise it is hidden and reports the last
                // child's value.
                if (matches.Any(a => a) || string.IsNullOrEmpty(text))
                {
                    isSuccess = true;

                    TurnOnListViewItemVisibility(lv, matches);
                }
                else
                {
                    lv.Visible = false;
                }
            }
        }

        /// <summary>
        /// Unlike the permission variant, every row is tested, including leaves, so non-matching
        /// leaves are hidden. Example: with "FAK", a header "FAKTURY" matches even when none of its
        /// children do.
        /// </summary>
        private void ContinousUserSearchLoop(ContainerListViewItem lv, string text, ref bool isSuccess)
        {
            var matches = new List<bool>();

            isSuccess = lv.Text.ToUpper().Contains(text);
            matches.Add(isSuccess);

            if (lv.Items.Count > 0)
            {
                foreach (ContainerListViewItem containerListViewItem in lv.Items)
                {
                    ContinousUserSearchLoop(containerListViewItem, text, ref isSuccess);
                    matches.Add(isSuccess);
                }
            }

            if (matches.Any(a => a) || string.IsNullOrEmpty(text))
            {
                isSuccess = true;

                TurnOnListViewItemVisibility(lv, matches);
            }
            else
            {
                lv.Visible = false;
            }
        }

        private static void TurnOnListViewItemVisibility(ContainerListViewItem lv, List<bool> matches)
        {
            lv.Visible = true;
            // matches[0] is the row's own match. When it is the only match, the row is collapsed but
            // still shows an expander, so its children can be opened by hand.
            if (lv.Items.Count > 0 && matches[0])
            {
                if (matches.Count(x => x) == 1)
                {
                    lv.ForceHasChildren = NullableBoolean.True;
                    lv.Collapse();
                    return;
                }
            }
            if (lv.Items.Count > 0)
            {
                lv.ForceHasChildren = NullableBoolean.False;
            }
            // Reached for leaves and for rows whose children matched; the forced expander is
            // cleared so the row's real children decide.
            lv.Expand();

        }

        /// <summary>
        /// Each top-level row that reports a match is expanded. With isEmpty all rows are made
        /// visible and the tree is collapsed. The first top-level row is always selected
        /// afterwards.
        /// </summary>
        private void SearchPermissionCode(string text, bool isEmpty = false)
        {
            clvUprawnienia.BeginUpdate();

            foreach (ContainerListViewItem item in clvUprawnienia.Items)
            {
                bool isSuccess = false;
                ContinousSearchLoopOnlyForCode(item, text, ref isSuccess, isEmpty);
                if (isSuccess)
                    item.Expand();
            }

            clvUprawnienia.EndUpdate();

            if (isEmpty)
            {
                clvUprawnienia.CollapseAll();
            }

            clvUprawnienia.Items[0].Selected = true;
        }

        private void ContinousSearchLoopOnlyForCode(ContainerListViewItem lv, string text, ref bool isSuccess, bool isEmpty = false)
        {
            switch (tryb)
            {
                case TrybFormatki.ObslugaUzytkownika:
                    ContinousUserSearchLoopOnlyForCode(lv, text, ref isSuccess, isEmpty);
                    break;
                case TrybFormatki.ObslugaUprawnien:
                    ContinousPermissionsSearchLoopOnlyForCode(lv, text, ref isSuccess, isEmpty);
                    break;
            }

        }

        /// <summary>
        /// Only rows with children are tested, and the row's own result is not added to matches. A
        /// childless child leaves isSuccess unchanged, so each branch row under a matching leaf
        /// adds true. Example: Tag "Invoices_FAK" gives "FAK", which matches text "FAK". Rows with
        /// an empty Tag never match themselves.
        /// </summary>
        private void ContinousPermissionsSearchLoopOnlyForCode(ContainerListViewItem lv, string text, ref bool isSuccess, bool isEmpty = false)
        {
            var matches = new List<bool>();

            if (lv.Items.Count > 0)
            {
                if (!string.IsNullOrEmpty(Convert.ToString(lv.Tag)) && !isEmpty)
                {
                    var tag = Convert.ToString(lv.Tag);
                    isSuccess = (tag.Substring(tag.IndexOf('_') + 1, 3) == text);
                }
                else
                    isSuccess = false;

                foreach (ContainerListViewItem containerListViewItem in lv.Items)
                {
                    ContinousPermissionsSearchLoopOnlyForCode(containerListViewItem, text, ref isSuccess, isEmpty);
                    matches.Add(isSuccess);
                }

                if (!isEmpty)
                {
                    if (matches.Any(a => a) || string.IsNullOrEmpty(text))
                    {
                        isSuccess = true;
                        lv.Visible = true;
                        lv.Expand();
                    }
                    else
                    {
                        lv.Visible = false;
                    }
                }
                else
                {
                    // With isEmpty every row with children is shown again, whatever it matched.
                    lv.Visible = true;
                }
            }

        }


        /// <summary>
        /// Every row tests its own Tag and adds that result first. Header rows have no Tag, so they
        /// stay visible only through a matching descendant.
        /// </summary>
        private void ContinousUserSearchLoopOnlyForCode(ContainerListViewItem lv, string text, ref bool isSuccess, bool isEmpty = false)
        {
            var matches = new List<bool>();

            if (!string.IsNullOrEmpty(Convert.ToString(lv.Tag)) && !isEmpty)
            {
                var tag = Convert.ToString(lv.Tag);
                isSuccess = (tag.Substring(tag.IndexOf('_') + 1, 3) == text);
            }
            else
                isSuccess = false;

            matches.Add(isSuccess);

            if (lv.Items.Count > 0)
            {
                foreach (ContainerListViewItem containerListViewItem in lv.Items)
                {
                    ContinousUserSearchLoopOnlyForCode(containerListViewItem, text, ref isSuccess, isEmpty);
                    matches.Add(isSuccess);
                }
            }

            if (!isEmpty)
            {
                if (matches.Any(a => a) || string.IsNullOrEmpty(text))
                {
                    isSuccess = true;
                    lv.Visible = true;
                    lv.Expand();
                }
                else
                {
                    lv.Visible = false;
                }
            }
            else
            {
                lv.Visible = true;
            }


        }

        /// <summary>
        /// Saving in either mode ends by clearing both pending lists and rebuilding the tree from
        /// the database. The "Zapisano" notice appears only when one of the lists still holds
        /// entries; in permission mode a successful save shows its own message as well.
        /// </summary>
        private void btZapisz_Click(object sender, System.EventArgs e)
        {
            switch (tryb)
            {
                case TrybFormatki.ObslugaUzytkownika:
                    SaveGroupsPermissions(modifiedGroupPermissions);
                    break;
                case TrybFormatki.ObslugaUprawnien:
                    SaveUserPermissions();
                    break;

            }

            if ((userPermissionReadyToSave != null && userPermissionReadyToSave.Any()) || (modifiedGroupPermissions != null && modifiedGroupPermissions.Any()))
            {
                Teksty.Informacja("Zapisano");
            }

            Utilities.CleanLists(userPermissionReadyToSave, modifiedGroupPermissions);
            LoadDataIntoTreeViews();
        }

        /// <summary>
        /// The tree of the profile on screen is added to the pending list first, so its checks are
        /// saved along with those from earlier profile switches. The write carries the logged-in
        /// user's id.
        /// </summary>
        private void SaveGroupsPermissions(List<ModifiedGroupPermissions> modifiedGroupPermissions)
        {
            TreeViewModification.AddModificedPositions(modifiedGroupPermissions, permissionListView, wybranyProfil, clvUprawnienia);
            permissionListView.SaveGroupPermissionsInDB(modifiedGroupPermissions, CLUzytkownik.Uzytkownik.Uzyt_id);
            
        }

        /// <summary>
        /// Starts a fresh list with id 0 for every top-level row, so each branch takes its
        /// permission number from the id-passing rule in GetUserPermission.
        /// </summary>
        private void SaveUserPermissions()
        {
            userPermissionReadyToSave = new List<PermissionObject>();
            int nr = 0;

            // Make a list with user permissions
            foreach (ContainerListViewItem item in this.clvUprawnienia.Items)
            {

                GetUserPermission(item, ref nr);
            }

            if (permissionListView.SaveUserPermissionInDb(userPermissionReadyToSave, uzyt_id))
            {
                Teksty.Informacja(Teksty.ZwrocTekst((int) CLTeksty.ZapisanoUprawnieniaUzytkownik).Replace("{0}", this.uzytkownik.NazwiskoImie));
            }
            else
            {
                Teksty.Blad((int) CLTeksty.NieZapisanoUprawnieniaUzytkownik);
                // Nothing was stored: no history, and the emptied list stops the "Zapisano" notice.
                userPermissionReadyToSave.Clear();
                return;
            }

            // History compares the permissions loaded before the save with the list just written,
            // and is recorded only after a successful write.
            permissionListView.SaveChangesInUserPermissionHistory(uzyt_id, CLUzytkownik.Uzytkownik.Uzyt_id, permissionListView.AllUsersPermission, userPermissionReadyToSave);
        }


        /// <summary>
        /// Clearing the phrase box raises FiltrTextbox_TextChanged, which shows every row and
        /// collapses the tree; check states are not reloaded.
        /// </summary>
        private void btOdswiez_Click(object sender, System.EventArgs e)
        {
            FiltrTextbox.Text = string.Empty;
        }

        /// <summary>
        /// Only the check marks in the tree change; nothing is written until Zapisz.
        /// </summary>
        private void cmiKopiuj_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The item's Tag holds the number of the profile whose permissions are copied.
            _treeModification.SelectGroupsPermissions(clvUprawnienia, permissionListView.AllGroupsPermissions, (int)e.ClickedItem.Tag);
        }

        /// <summary>
        /// CheckOnClick has already toggled the button, so its new state is copied to four levels
        /// of rows; the fourth covers the branch rows added in permission mode.
        /// </summary>
        private void btZaznacz_Click(object sender, EventArgs e)
        {
            CheckState state = btZaznacz.CheckState;

            foreach (ContainerListViewItem item in clvUprawnienia.Items)
            {
                item.CheckBoxState = state;

                foreach (ContainerListViewItem secitem in item.Items)
                {
                    secitem.CheckBoxState = state;

                    foreach (ContainerListViewItem thiritem in secitem.Items)
                    {
                        thiritem.CheckBoxState = state;

                        foreach (ContainerListViewItem fourthitem in thiritem.Items)
                        {
                            fourthitem.CheckBoxState = state;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends rows without clearing, so callers start from an empty list. While
        /// uprawnieniaPrefiks is null or the checkbox is off every prefix is listed; otherwise only
        /// stored ones are. Check marks come from the btOdswiezPref_Click call at the end.
        /// </summary>
        private void WypelnijTabelePrefiksow()
        {
            DataTable dt = new ZWArtykul().ZwrocTabelePrefiks();
            ContainerListViewItem item;
            foreach (DataRow dr in dt.Rows)
            {
                String prefiks = dr["prefiks"].ToString();
                if (
                    (uprawnieniaPrefiks == null) ||
                    uprawnieniaPrefiks.Contains(prefiks) ||
                    !chbTylkoWybrane.Checked
                    )
                {
                    item = new ContainerListViewItem(prefiks);
                    clvPrefiksy.Items.Add(item);
                }
            }
            btOdswiezPref_Click(this, new EventArgs());
        }

        /// <summary>
        /// Rebuilds the prefix list so the "only selected" filter takes effect.
        /// </summary>
        private void chbTylkoWybrane_CheckedChanged(object sender, EventArgs e)
        {
            clvPrefiksy.Items.Clear();
            WypelnijTabelePrefiksow();
        }

        /// <summary>
        /// Re-reads the stored prefixes for uzyt_id, clears every check, then checks rows whose
        /// text exactly matches a stored prefix.
        /// </summary>
        private void btOdswiezPref_Click(object sender, EventArgs e)
        {
            ZWUprawnienia uprawnienia = new ZWUprawnienia();
            uprawnieniaPrefiks = new List<string>();
            uprawnieniaPrefiks.AddRange(uprawnienia.ZwrocUprawnieniaPrefiks(uzyt_id));

            foreach (ContainerListViewItem item in clvPrefiksy.Items)
            {
                item.CheckBoxState = CheckState.Unchecked;

                if (uprawnieniaPrefiks.Contains(item.Text))
                {
                    item.CheckBoxState = CheckState.Checked;
                }
            }
        }

        /// <summary>
        /// Only fully checked rows are saved; on failure an error is shown and the list is left as
        /// it is.
        /// </summary>
        private void btZapiszPref_Click(object sender, EventArgs e)
        {
            ZWUprawnienia uprawnienia = new ZWUprawnienia();

            List<string> prefiksy = new List<string>();
            foreach (ContainerListViewItem item in clvPrefiksy.Items)
            {
                if (item.CheckBoxState == CheckState.Checked)
                {
                    prefiksy.Add(item.Text);
                }
            }
            if (!uprawnienia.ZapiszUprawnieniaPrefiks(uzyt_id, prefiksy))
            {
                Teksty.Blad((int)CLTeksty.NieZapisanoUprawnieniaUzytkownik);
                return;
            }
            // The saved set is read back, so later comparisons and the filter use it.
            btOdswiezPref_Click(this, new EventArgs());
            Teksty.Informacja(Teksty.ZwrocTekst((int)CLTeksty.ZapisanoInformacjaUprawnienia).Replace("{0}", this.uzytkownik.NazwiskoImie));
        }

        /// <summary>
        /// Space toggles the first selected row, and an Indeterminate row becomes Checked. Escape
        /// clears this list's filter.
        /// </summary>
        private void clvPrefiksy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && clvPrefiksy.SelectedItems.Count > 0)
            {
                if (clvPrefiksy.SelectedItems[0].CheckBoxState == CheckState.Checked)
                    clvPrefiksy.SelectedItems[0].CheckBoxState = CheckState.Unchecked;
                else
                    clvPrefiksy.SelectedItems[0].CheckBoxState = CheckState.Checked;
            }

            if (e.KeyCode == Keys.Escape)
            {
                clvPrefiksy.ResetFilter(true);
            }
        }

        /// <summary>
        /// Returns true at the first difference: a stored prefix whose row is unchecked, or an
        /// unstored one whose row is checked. Example: stored {A, B} with A unchecked gives true.
        /// Indeterminate on a stored prefix counts as kept.
        /// </summary>
        private bool SprawdzRoznicePrefiksy()
        {
            foreach (ContainerListViewItem item in clvPrefiksy.Items)
            {
                if (uprawnieniaPrefiks.Contains(item.Text))
                {
                    if (item.CheckBoxState != CheckState.Unchecked)
                    {
                        continue;
                    }
                    return (true);
                }
                else
                {
                    if (item.CheckBoxState == CheckState.Checked)
                    {
                        return (true);
                    }
                }
            }
            return (false);
        }

        /// <summary>
        /// Only in permission mode. Leaving the groups tab always asks, with no change check;
        /// leaving the prefix tab asks only when SprawdzRoznicePrefiksy finds a difference. Yes
        /// saves, No runs the matching refresh handler, and Cancel keeps the current tab.
        /// </summary>
        private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (tryb == TrybFormatki.ObslugaUprawnien)
            {
                if (tabControl1.SelectedTab == tpGrupy)
                {
                    DialogResult result = MessageBox.Show("Czy chcesz zachować wprowadzone zmiany ?", "",
                                                          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                        btZapisz_Click(sender, new EventArgs());
                    if (result == DialogResult.No)
                        btOdswiez_Click(sender, new EventArgs());
                    if (result == DialogResult.Cancel)
                        e.Cancel = true;
                }
                if (tabControl1.SelectedTab == tpUprawnienia)
                {
                    if (SprawdzRoznicePrefiksy())
                    {
                        DialogResult result = MessageBox.Show("Czy chcesz zachować wprowadzone zmiany ?", "",
                                                              MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                            btZapiszPref_Click(sender, new EventArgs());
                        if (result == DialogResult.No)
                            btOdswiezPref_Click(sender, new EventArgs());
                        if (result == DialogResult.Cancel)
                            e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Escape closes the form only when all three list filters are empty, so a first Escape can
        /// clear a filter without closing.
        /// </summary>
        private void FmUzytkownicy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if ((filterTextBox1.Text.Length == 0) && (filterTextBox2.Text.Length == 0) && (filterTextBox3.Text.Length == 0))
                {
                    btZamknij_Click(sender, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Reselecting the first profile raises clvProfile_SelectedItemsChanged, which reloads the
        /// tree for that profile.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((tabControl1.SelectedTab == tpGrupy) && clvProfile.Items.Count != 0)
            {
                clvProfile.FirstVisibleItem.Selected = true;
            }
        }

        private void tvUzytkownicy_SelectedItemsChanged(object sender, EventArgs e)
        {
            UstawPrzyciski();
        }

        /// <summary>
        /// Opens the copy dialog for the selected user and reloads the users list only when it
        /// returns OK.
        /// </summary>
        private void cmiKopiujUpr_Click(object sender, EventArgs e)
        {
            if (tvUzytkownicy.SelectedItems.Count == 0)
                return;

            CLUzytkownik selectedUser = (CLUzytkownik)tvUzytkownicy.SelectedItems[0].Tag;

            FmKopia f = new FmKopia(selectedUser.Uzyt_id, selectedUser.NazwiskoImie);

            f.ShowDialog();

            if (f.DialogResult != DialogResult.OK)
                return;

            WczytajDane('W');
        }

        /// <summary>
        /// The box takes at most three upper-case letters. Search runs only at exactly three
        /// characters, an empty box restores every row, and one or two characters change nothing.
        /// </summary>
        private void edKod_TextChanged(object sender, EventArgs e)
        {
            if (edKod.Text.Length == 3)
            {
                SearchPermissionCode((sender as TextBox).Text);
            }
            else if (edKod.Text.Length == 0)
            {
                SearchPermissionCode(edKod.Text,true);
            }
        }

        /// <summary>
        /// Group mode opens the profile history for wybranyProfil; permission mode opens the user
        /// history for this user's id.
        /// </summary>
        private void btnHistoriaZmian_Click(object sender, EventArgs e)
        {
            FmHistoria historiaZmian = null;
            
            if (tryb == TrybFormatki.ObslugaUzytkownika)
            {
                historiaZmian = new FmHistoria("U_UPRAWNIENIE_PROFIL", wybranyProfil, new Dictionary<string, string>());
            }
            else if (tryb == TrybFormatki.ObslugaUprawnien)
            {
                historiaZmian = new FmHistoria("U_UPRAWNIENIE_UZYTKOWNIK", uzytkownik.Uzyt_id, new Dictionary<string, string>());
            }

            historiaZmian.ShowDialog();
        }

        private void FiltrTextbox_TextChanged(object sender, EventArgs e)
        {
            // Upper-cased here because the search compares upper-cased row texts.
            SearchFullText((sender as TextBox).Text.ToUpper());
        }

        /// <summary>
        /// Permission mode only pins wybranyProfil to the user's profile. Group mode needs
        /// permissionListView, which is null until LoadDataIntoTreeViews first runs, so selections
        /// made during construction skip this block.
        /// </summary>
        private void clvProfile_SelectedItemsChanged(object sender, EventArgs e)
        {
            if (tryb == TrybFormatki.ObslugaUprawnien)
            {
                wybranyProfil = uzytkownik.NrProfilu;
                return;
            }

            //zapamiętanie zaznaczonych uprawnien zanim zmienimy profil i dodanie do listy do zapisania
            if (tryb == TrybFormatki.ObslugaUzytkownika && permissionListView != null)
            {
                // This must happen before wybranyProfil changes, so the checks on screen are
                // stored under the profile they were made for.
                TreeViewModification.AddModificedPositions(modifiedGroupPermissions, permissionListView, wybranyProfil, clvUprawnienia);
                wybranyProfil = clvProfile.SelectedItems[0].Id;

                //ponowne wczytanie drzewa uprawnień dla wybranego profilu
                var permissionBaseDataToConvert = permissionListView.GetConvertedList();

                InsertDataIntoContainerListView(permissionBaseDataToConvert);
            }
        }
    }
}
