/*
 * Edits one user account in a modal dialog. The add-mode constructor starts with empty fields and
 * an empty branch list. The edit/view constructor loads an existing user's fields and branch rows.
 * Both constructors first run the shared setup: controls, captions, profile list and admin-based
 * button state. The save click validates the form, stores the SA credentials as JSON in
 * loginDataForSA, and adds or edits the user through CLUzytkownik. It then writes the branch list
 * with its default branch and closes with OK. Each branch row keeps its CLFilia in Tag. The
 * permission toggle and the default mark change those objects and rows in place, and nothing
 * reaches storage until save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace SelroTro.Uzytkownicy
{
    public class FmEdycjaUzytkownika : Form
    {
        /// <summary>
        /// Null in add mode until ZapiszUzytkownika replaces it with a newly built user. In edit or
        /// view mode it is the object passed to the constructor, and only its FiliaDomyslna_id is
        /// updated, after a successful branch save.
        /// </summary>
        public CLUzytkownik Uzytkownik;
        private CLUzytkownik.Tryb trybEdycji;
        private CLKomunikaty Teksty;
        /// <summary>
        /// Contractor-handling flag as loaded, which btZapisz_Click compares with the checkbox to
        /// detect that the flag is being switched off.
        /// </summary>
        private bool obsluga_kontr_start;
        private bool obsluga_art_start;

        /// <summary>
        /// JSON of the SA login and password, rebuilt by CreateJsonToSave on each save that passes
        /// validation and passed into the CLUzytkownik constructor.
        /// </summary>
        public string loginDataForSA { get; set; }


        /// <summary>
        /// Add mode: Uzytkownik stays null, so no fields are loaded and WypelnijFilie is not
        /// called, leaving the branch list empty until rows are added. Clearing the designer text
        /// in the password box fires edHaslo_TextChanged, which enables the confirmation box, so
        /// the match check applies. The permissions button is switched off after UstawUprawnienia
        /// may have enabled it.
        /// </summary>
        public FmEdycjaUzytkownika(CLUzytkownik.Tryb tryb)
        {
            KonstruktorGlowny();
            trybEdycji = tryb;
            edHaslo.Clear();
            edHaslo2.Clear();
            if (tryb == CLUzytkownik.Tryb.Dodaj)
                btUprawnienia.Enabled = false;

            ZbudujListeFilii();
        }


        /// <summary>
        /// Both constructors run this first, and the order matters. Teksty must exist before
        /// captions are assigned, and every later step touches controls created by
        /// InitializeComponent.
        /// </summary>
        void KonstruktorGlowny()
        {
            InitializeComponent();
            Teksty = new CLKomunikaty();
            PrzypiszTekstyDoKontrolek();
            WypelnijCombo();
            UstawUprawnienia();
        }


        /// <summary>
        /// Needs Uzytkownik set and the columns from ZbudujListeFilii already added, so it runs
        /// last in the edit constructor. Each row carries short name, permission text and, for the
        /// user's default branch, an X in red. The CLFilia goes into Tag, where the toggle and the
        /// save read it.
        /// </summary>
        private void WypelnijFilie()
        {
            var slownikFilii = CLListaFilii.ZwrocSlownikIdFilia(true, Uzytkownik);
            tvFilie.BeginUpdate();
            tvFilie.Items.Clear();
            foreach (var filia_id in slownikFilii.Keys)
            {
                var filia = slownikFilii[filia_id];
                var node = tvFilie.Items.Add("");
                node.SubItems[0].Text = filia.Skrot;
                node.SubItems[1].Text = ZwrocUprawnienie(filia.Uprawnienie);
                // Red text and the X are both markers of the default: btDomyslna_Click finds the
                // old default by colour, and the save finds it by the X.
                if (filia_id == Uzytkownik.FiliaDomyslna_id)
                {
                    node.SubItems[2].Text = "X";
                    node.ForeColor = System.Drawing.Color.Red;
                }
                node.Tag = filia;
            }
            tvFilie.EndUpdate();

        }


        /// <summary>
        /// Maps the one-letter permission code to display text: F and R get their own message, and
        /// any other code, null included, shows blank.
        /// </summary>
        private string ZwrocUprawnienie(string p)
        {
            if (p == "F")
                return Teksty.ZwrocTekst(808);
            else if (p == "R")
                return Teksty.ZwrocTekst(809);

            return "";
        }


        /// <summary>
        /// Column indexes 0 to 2 (short name, permission, default mark) match the SubItems written
        /// by WypelnijFilie and btDodaj_Click and read by the save. Columns are added, not reset,
        /// so this runs once per form.
        /// </summary>
        private void ZbudujListeFilii()
        {
            tvFilie.Columns.Add(Teksty.ZwrocTekst(328), 100);
            tvFilie.Columns.Add(Teksty.ZwrocTekst(803), 100);
            tvFilie.Columns.Add(Teksty.ZwrocTekst(804), 70, System.Drawing.ContentAlignment.MiddleCenter);
            tvFilie.Columns[0].SortDataType = Komponenty.TreeList.SortDataType.Tekst;
            tvFilie.Columns[1].SortDataType = Komponenty.TreeList.SortDataType.Tekst;
            tvFilie.Columns[2].SortDataType = Komponenty.TreeList.SortDataType.Tekst;
        }


        /// <summary>
        /// Edit/view mode: the user is set before WypelnijDaneDoEdycji reads it. Loading a locked
        /// user fires chbBlokada_CheckedChanged, which disables the access controls. In view mode
        /// save is turned off after UstawUprawnienia, so even an admin cannot save.
        /// </summary>
        public FmEdycjaUzytkownika(CLUzytkownik uzyt, CLUzytkownik.Tryb tryb)
        {
            KonstruktorGlowny();
            trybEdycji = tryb;
            Uzytkownik = uzyt;
            WypelnijDaneDoEdycji();
            if (tryb == CLUzytkownik.Tryb.Podglad)
                btZapisz.Enabled = false;

            ZbudujListeFilii();
            WypelnijFilie();
        }


        /// <summary>
        /// Depends on the logged-in user's Admin flag, not on the user being edited. chbBlokada is
        /// still unchecked when this runs, so only Admin decides here.
        /// </summary>
        private void UstawUprawnienia()
        {
            btZapisz.Enabled = CLUzytkownik.Uzytkownik.Admin;
            btUprawnienia.Enabled = CLUzytkownik.Uzytkownik.Admin && !chbBlokada.Checked;
        }


        private void PrzypiszTekstyDoKontrolek()
        {
            Text = Teksty.ZwrocTekst(344);
            lbNazwiskoImie.Text = Teksty.ZwrocTekst((int)CLTeksty.NazwIImie);
            lbSkrot.Text = Teksty.ZwrocTekst(328);
            lbTelefon.Text = Teksty.ZwrocTekst((int)CLTeksty.Telefon);
            lbEmail.Text = Teksty.ZwrocTekst((int)CLTeksty.Email);
            lbBlokada.Text = Teksty.ZwrocTekst(332);

            lbLogin.Text = Teksty.ZwrocTekst((int)CLTeksty.Login);
            lbLoginSA.Text = Teksty.ZwrocTekst((int)CLTeksty.Login);
            lbHaslo.Text = Teksty.ZwrocTekst(334);
            lbHaslo2.Text = Teksty.ZwrocTekst(334);
            lbWinLogin.Text = Teksty.ZwrocTekst(335);
            lbProfilUzyt.Text = Teksty.ZwrocTekst((int)CLTeksty.NazwaProfil);



            chbBlokada.Text = Teksty.ZwrocTekst(337);
            chbAdmin.Text = Teksty.ZwrocTekst(338);
            chbObslugaKontr.Text = Teksty.ZwrocTekst(339);
            chbObslugaArt.Text = Teksty.ZwrocTekst(340);

            btUprawnienia.Text = Teksty.ZwrocTekst(341);


            tabPage2.Text = Teksty.ZwrocTekst(354);
            tabPage1.Text = ProfiResource.DanePodstawowe;
            btZapisz.Text = ProfiResource.Zapisz;
            btZamknij.Text = Teksty.ZwrocTekst((int)CLTeksty.Zamknij);
            btDodaj.Text = Teksty.ZwrocTekst(97);
            btUsun.Text = Teksty.ZwrocTekst(99);
            btUprawnienie.Text = Teksty.ZwrocTekst(803);
            btDomyslna.Text = Teksty.ZwrocTekst(804);
        }


        /// <summary>
        /// DisplayMember Value and ValueMember Key make SelectedValue the dictionary key, the
        /// profile number that the save code casts to int.
        /// </summary>
        private void WypelnijCombo()
        {
            cbProfil.DataSource = new BindingSource(ProfileUprawnien.ZwrocProfileUprawnien(), null);
            cbProfil.DisplayMember = "Value";
            cbProfil.ValueMember = "Key";
        }


        /// <summary>
        /// The SA credentials are stored as JSON in DaneDostepoweSA and are split here into login
        /// and password. The password fills both SA boxes, so they match on save unless one is
        /// edited. edHaslo is not filled, so its confirmation box stays off and EdytujUzytkownika
        /// keeps the stored password unless one is typed.
        /// </summary>
        private void WypelnijDaneDoEdycji()
        {
            edNazwiskoImie.Text = Uzytkownik.NazwiskoImie;
            edSkrot.Text = Uzytkownik.Skrot;
            edTelefon.Text = Uzytkownik.Telefon;
            edEmail.Text = Uzytkownik.Email;
            chbEmail.Checked = Uzytkownik.PowiadomieniaEmail;
            chbSMS.Checked = Uzytkownik.PowiadomieniaSMS;
            edLogin.Text = Uzytkownik.Login;
            chbAdmin.Checked = Uzytkownik.Admin;
            chbBlokada.Checked = Uzytkownik.Blokada;
            chbObslugaArt.Checked = Uzytkownik.ObslugaArtykulu;
            chbObslugaKontr.Checked = Uzytkownik.ObslugaKontrahenta;
            obsluga_art_start = Uzytkownik.ObslugaArtykulu;
            obsluga_kontr_start = Uzytkownik.ObslugaKontrahenta;
            cbProfil.SelectedValue = Uzytkownik.NrProfilu;
            edWinLogin.Text = Uzytkownik.WinLogin;
            cbTylkoPrzeterm.Checked = Uzytkownik.RW_TylkoPrzeterminowane;
            cbWysylajRaport.Checked = Uzytkownik.RaportWierz;
            edDW.Text = Uzytkownik.RW_DW;
            edTemat.Text = Uzytkownik.RW_Temat;
            edKodKreskowy.Text = Uzytkownik.KodKreskowy;

            AccessDataSA accessDataSA = JSONHelper.ToObject<AccessDataSA>(Uzytkownik.DaneDostepoweSA);
            edLoginSA.Text = accessDataSA.Login;
            edHasloSA.Text = accessDataSA.Password;
            edHaslo2SA.Text = accessDataSA.Password;

            chbMiniBI.Checked = Uzytkownik.DostepMiniBI;
        }


        #region ZAPIS
        /// <summary>
        /// Checks run in order and stop at the first failure: login, password match, SA password
        /// match, at least one branch. In edit mode a further check applies when a
        /// contractor-handling flag that was set at load is being cleared. If
        /// SprawdzObslugeKontrahetow then returns true, the box is re-checked and nothing is saved.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            var zwc = new Zwrotnica.ZWUzytkownik();
            // A login of only spaces counts as empty.
            if (edLogin.Text.Trim() == "")
            {
                Teksty.Uwaga(854);
                return;
            }
            // The confirmation box is off until the password text changes, so an untouched
            // password skips the comparison; the SA pair works the same way.
            if (edHaslo2.Enabled && edHaslo.Text != edHaslo2.Text)
            {
                Teksty.Blad(353);
                return;
            }
            if (edHaslo2SA.Enabled && edHasloSA.Text != edHaslo2SA.Text)
            {
                Teksty.Blad(353);
                return;
            }
            if (tvFilie.Items.Count == 0)
            {
                Teksty.Uwaga(812);
                return;
            }

            if (trybEdycji == CLUzytkownik.Tryb.Edytuj)
            {
                if (!chbObslugaKontr.Checked && obsluga_kontr_start)
                    if (zwc.SprawdzObslugeKontrahetow(Uzytkownik.Uzyt_id))
                    {
                        Teksty.Uwaga(1200);
                        chbObslugaKontr.Checked = true;
                        return;
                    }
            }

            // Built before the mode switch because both save routines read loginDataForSA.
            loginDataForSA = CreateJsonToSave();

            char wynik = ' ';
            switch (trybEdycji)
            {
                case CLUzytkownik.Tryb.Dodaj:
                    wynik = ZapiszUzytkownika();
                    break;
                case CLUzytkownik.Tryb.Edytuj:
                    wynik = EdytujUzytkownika();
                    break;

                default:
                    break;
            }

            // The result codes come from the save calls: 's' shows a notice and keeps the dialog
            // open, 'b' shows an error and ends the dialog with Abort, saving no branches, 'a'
            // (Cancel in the profile prompt) returns with nothing saved; any other code goes on to
            // the branch save.
            if (wynik == 's')
            {
                Teksty.Uwaga(345);
                return;
            }
            else if (wynik == 'b')
            {
                Teksty.Blad(346);
                DialogResult = DialogResult.Abort;
                return;
            }
            else if (wynik == 'a')
                return;

            // Each branch is sent as id|permission; for example id 7 with permission R becomes
            // 7|R.
            List<string> filie = new List<string>();
            int filiaDomyslna_id = 0;
            foreach (Komponenty.TreeList.ContainerListViewItem item in tvFilie.Items)
            {
                var filia = (CLFilia)item.Tag;
                string rekord = filia.FiliaId.ToString() + "|" + filia.Uprawnienie;
                filie.Add(rekord);
                if (item.SubItems[2].Text == "X")
                    filiaDomyslna_id = filia.FiliaId;
            }
            // With no X row, the first visible row becomes the default; the earlier count check
            // ensures a row exists.
            if (filiaDomyslna_id == 0)
                filiaDomyslna_id = ((CLFilia)tvFilie.FirstVisibleItem.Tag).FiliaId;

            // The user save has already run by this point. If writing branches fails, an error
            // shows and the dialog stays open.
            if (!zwc.ZapiszFilieDlaUzytkownika(filie.ToArray(), Uzytkownik.Uzyt_id, filiaDomyslna_id))
            {
                Teksty.Blad(811);
                return;
            }
            // Kept in step with the stored branches so the caller sees the new default after OK.
            Uzytkownik.FiliaDomyslna_id = filiaDomyslna_id;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Builds the new user with id -1 and language PL from the form, replaces Uzytkownik with
        /// it, and returns its save result code.
        /// </summary>
        private char ZapiszUzytkownika()
        {
            Uzytkownik = new CLUzytkownik(-1, edNazwiskoImie.Text, edLogin.Text,
                     edHaslo.Text, (int)cbProfil.SelectedValue,
                    chbAdmin.Checked,
                    chbBlokada.Checked, "PL",
                    edSkrot.Text, edEmail.Text, edTelefon.Text,
                    chbEmail.Checked, chbSMS.Checked,
                    chbObslugaKontr.Checked, chbObslugaArt.Checked,
                    edWinLogin.Text, cbWysylajRaport.Checked, cbTylkoPrzeterm.Checked,
                    edDW.Text, edTemat.Text, edKodKreskowy.Text, loginDataForSA, chbMiniBI.Checked);


            return Uzytkownik.ZapiszUzytkownika();
            
        }

        /// <summary>
        /// The typed password is used only when both boxes agree and the confirmation box is
        /// enabled; otherwise the stored Haslo is kept. A new CLUzytkownik with the existing id is
        /// built from the form and edits against the current Uzytkownik. Its code is returned to
        /// btZapisz_Click.
        /// </summary>
        private char EdytujUzytkownika()
        {
            string haslo;
            if (edHaslo.Text == edHaslo2.Text && edHaslo2.Enabled)
                haslo = edHaslo.Text;
            else
                haslo = Uzytkownik.Haslo;
            int nrprofilu = 0;
            // With no profile selected the number is 0, which counts as a change unless the stored
            // profile is also 0.
            if (cbProfil.SelectedValue != null)
                nrprofilu = (int)cbProfil.SelectedValue;

            var zwc = new Zwrotnica.ZWUprawnienia();
            if (nrprofilu != Uzytkownik.NrProfilu)
            {
                var wybor = MessageBox.Show("Zmiana profilu uprawnien spwoduje usuniecie wszystkich uprawnien indywidualnych dla uzytkownika. Czy chcesz kontynuowac ?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (wybor == DialogResult.Yes)
                {
                    // Permissions are removed at the prompt, before the user edit runs, so the
                    // removal stands even if that edit returns an error.
                    zwc.UsunUprawnieniaUzytkownika(Uzytkownik.Uzyt_id);
                    var profile = ProfileUprawnien.ZwrocProfileUprawnien();

                    // History entry is the message text followed by =new|old, both profile names
                    // looked up by number.
                    List<string> lista = new List<string> { string.Format(Teksty.ZwrocTekst(1750) + "={0}|{1}", profile[nrprofilu], profile[Uzytkownik.NrProfilu]) };
                    zwc.ZapiszHistorieZmianUzytkownika(Uzytkownik.Uzyt_id, CLUzytkownik.Uzytkownik.Uzyt_id, lista);


                }
                else if (wybor == DialogResult.Cancel)
                    return 'a';
                else if (wybor == DialogResult.No)
                {
                    // No keeps the old profile on screen and in the saved user, and the rest of
                    // the edit goes on.
                    cbProfil.SelectedValue = Uzytkownik.NrProfilu;
                    nrprofilu = Uzytkownik.NrProfilu;
                }
            }

            return new CLUzytkownik(Uzytkownik.Uzyt_id, edNazwiskoImie.Text, edLogin.Text,
                     haslo, nrprofilu,
                    chbAdmin.Checked,
                    chbBlokada.Checked, "PL",
                    edSkrot.Text, edEmail.Text, edTelefon.Text,
                    chbEmail.Checked, chbSMS.Checked,
                    chbObslugaKontr.Checked, chbObslugaArt.Checked,
                    edWinLogin.Text, cbWysylajRaport.Checked, cbTylkoPrzeterm.Checked,
                    edDW.Text, edTemat.Text, edKodKreskowy.Text, loginDataForSA, chbMiniBI.Checked)
                 .EdytujUzytkownika(Uzytkownik);
        }

        #endregion

        /// <summary>
        /// A locked account cannot be given access, admin, handling flags, permissions or a
        /// profile; the warning label shows only to administrators, and the permissions button is
        /// on only for them. In add mode the permissions button stays off whatever the lock state.
        /// </summary>
        private void chbBlokada_CheckedChanged(object sender, EventArgs e)
        {
            groupBox2.Enabled = !chbBlokada.Checked;
            chbAdmin.Enabled = !chbBlokada.Checked;
            chbObslugaArt.Enabled = !chbBlokada.Checked;
            chbObslugaKontr.Enabled = !chbBlokada.Checked;
            btUprawnienia.Enabled = CLUzytkownik.Uzytkownik.Admin && !chbBlokada.Checked;
            cbProfil.Enabled = !chbBlokada.Checked;
            lbBlokada.Visible = chbBlokada.Checked && CLUzytkownik.Uzytkownik.Admin;
            if (trybEdycji == CLUzytkownik.Tryb.Dodaj)
                btUprawnienia.Enabled = false;
        }

        /// <summary>
        /// Ends the dialog with Abort, the same result that Escape gives through the KeyDown
        /// handler.
        /// </summary>
        private void btAnuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// Any change, clearing included, enables the confirmation box. That turns on the match
        /// check at save and lets EdytujUzytkownika take the typed password when the two agree.
        /// </summary>
        private void edHaslo_TextChanged(object sender, EventArgs e)
        {
            edHaslo2.Enabled = true;
        }

        private void edHasloSA_TextChanged(object sender, EventArgs e)
        {
            edHaslo2SA.Enabled = true;
        }

        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches this handler from any focused
        /// control.
        /// </summary>
        private void FmEdycjaUzytkownika_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// Opens the permissions dialog for the current user and selected profile number; nothing
        /// is read back from it.
        /// </summary>
        private void btUprawnienia_Click(object sender, EventArgs e)
        {
            using (FmUzytkownicy form = new FmUzytkownicy(Uzytkownik, (int)cbProfil.SelectedValue))
                form.ShowDialog();
        }

        /// <summary>
        /// If the picked branch id is already listed, nothing is added, so each branch appears
        /// once. The new row has no default mark and shows the branch's own permission.
        /// </summary>
        private void btDodaj_Click(object sender, EventArgs e)
        {
            CLFilia filia;
            using (Slowniki.FmFilie form = new Slowniki.FmFilie(true))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return;
                filia = form.WybranaFilia;
            }
            foreach (Komponenty.TreeList.ContainerListViewItem itemT in tvFilie.Items)
            {
                var filiaT = (CLFilia)itemT.Tag;
                if (filiaT.FiliaId == filia.FiliaId)
                    return;
            }

            var item = tvFilie.Items.Add("");
            item.SubItems[0].Text = filia.Skrot;
            item.SubItems[1].Text = ZwrocUprawnienie(filia.Uprawnienie);
            item.Tag = filia;
        }

        /// <summary>
        /// Removes the first selected row after confirmation, then selects the first visible row if
        /// any remain. Removing the default row leaves no X, so the save falls back to the first
        /// visible row.
        /// </summary>
        private void btUsun_Click(object sender, EventArgs e)
        {
            if (tvFilie.SelectedItems.Count == 0)
                return;
            if (Teksty.Pytanie(810) != DialogResult.Yes)
                return;
            var item = tvFilie.SelectedItems[0];
            tvFilie.Items.Remove(item);
            if (tvFilie.Items.Count > 0)
                tvFilie.SetItemSelected(tvFilie.FirstVisibleItem, true, true, true);
        }

        /// <summary>
        /// Toggles the selected row between F and R on the CLFilia in Tag, and any code other than
        /// F becomes F. The change is stored only by the save.
        /// </summary>
        private void btUprawnienie_Click(object sender, EventArgs e)
        {
            if (tvFilie.SelectedItems.Count == 0)
                return;

            var item = tvFilie.SelectedItems[0];

            var filia = (CLFilia)item.Tag;
            if (filia.Uprawnienie == "F")
            {
                filia.Uprawnienie = "R";
                item.SubItems[1].Text = ZwrocUprawnienie("R");
            }
            else
            {
                filia.Uprawnienie = "F";
                item.SubItems[1].Text = ZwrocUprawnienie("F");
            }
        }

        /// <summary>
        /// Clears every red row before marking the selected one, so at most one row carries the X.
        /// </summary>
        private void btDomyslna_Click(object sender, EventArgs e)
        {
            if (tvFilie.SelectedItems.Count == 0)
                return;

            foreach (Komponenty.TreeList.ContainerListViewItem itemT in tvFilie.Items)
                if (itemT.ForeColor == System.Drawing.Color.Red)
                {
                    itemT.ForeColor = tvFilie.ForeColor;
                    itemT.SubItems[2].Text = "";
                }
            var item = tvFilie.SelectedItems[0];
            item.SubItems[2].Text = "X";
            item.ForeColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// Calls the branch lookup again without a user; the returned dictionary is not kept.
        /// </summary>
        private void FmEdycjaUzytkownika_FormClosed(object sender, FormClosedEventArgs e)
        {
            CLListaFilii.ZwrocSlownikIdFilia(true);
        }

        /// <summary>
        /// Pairs the SA login and password and serialises them to JSON; WypelnijDaneDoEdycji reads
        /// that JSON back as AccessDataSA.
        /// </summary>
        string CreateJsonToSave()
        {
            var accessDataSA = new LoginCredentials<string, string>(edLoginSA.Text, edHasloSA.Text);
            return JSONHelper.ToJSON(accessDataSA);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// btZapisz is the AcceptButton and btZamknij the CancelButton. Password boxes keep
        /// designer text until code clears or replaces it, and both confirmation boxes start
        /// disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbNazwiskoImie = new System.Windows.Forms.Label();
            this.edNazwiskoImie = new System.Windows.Forms.TextBox();
            this.lbProfilUzyt = new System.Windows.Forms.Label();
            this.lbSkrot = new System.Windows.Forms.Label();
            this.edSkrot = new System.Windows.Forms.TextBox();
            this.lbEmail = new System.Windows.Forms.Label();
            this.chbAdmin = new System.Windows.Forms.CheckBox();
            this.chbBlokada = new System.Windows.Forms.CheckBox();
            this.chbEmail = new System.Windows.Forms.CheckBox();
            this.edEmail = new System.Windows.Forms.TextBox();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            this.cbProfil = new System.Windows.Forms.ComboBox();
            this.btUprawnienia = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lbBlokada = new System.Windows.Forms.Label();
            this.chbSMS = new System.Windows.Forms.CheckBox();
            this.edTelefon = new System.Windows.Forms.TextBox();
            this.lbTelefon = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.edLogin = new System.Windows.Forms.TextBox();
            this.edWinLogin = new System.Windows.Forms.TextBox();
            this.lbWinLogin = new System.Windows.Forms.Label();
            this.edHaslo2 = new System.Windows.Forms.TextBox();
            this.lbHaslo2 = new System.Windows.Forms.Label();
            this.edHaslo = new System.Windows.Forms.TextBox();
            this.lbHaslo = new System.Windows.Forms.Label();
            this.lbLogin = new System.Windows.Forms.Label();
            this.chbObslugaKontr = new System.Windows.Forms.CheckBox();
            this.chbObslugaArt = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbMiniBI = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbHaslo2SA = new System.Windows.Forms.Label();
            this.edHaslo2SA = new System.Windows.Forms.TextBox();
            this.lbLoginSA = new System.Windows.Forms.Label();
            this.edLoginSA = new System.Windows.Forms.TextBox();
            this.edHasloSA = new System.Windows.Forms.TextBox();
            this.lbHasloSA = new System.Windows.Forms.Label();
            this.pageFilia = new System.Windows.Forms.TabPage();
            this.btDomyslna = new System.Windows.Forms.Button();
            this.btUprawnienie = new System.Windows.Forms.Button();
            this.btUsun = new System.Windows.Forms.Button();
            this.btDodaj = new System.Windows.Forms.Button();
            this.tvFilie = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.pageRaportWierz = new System.Windows.Forms.TabPage();
            this.cbTylkoPrzeterm = new System.Windows.Forms.CheckBox();
            this.edTemat = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.edDW = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbWysylajRaport = new System.Windows.Forms.CheckBox();
            this.pageKodKreskowy = new System.Windows.Forms.TabPage();
            this.edKodKreskowy = new System.Windows.Forms.TextBox();
            this.lbKodKreskowy = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pageFilia.SuspendLayout();
            this.pageRaportWierz.SuspendLayout();
            this.pageKodKreskowy.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbNazwiskoImie
            // 
            this.lbNazwiskoImie.AutoSize = true;
            this.lbNazwiskoImie.Location = new System.Drawing.Point(15, 26);
            this.lbNazwiskoImie.Name = "lbNazwiskoImie";
            this.lbNazwiskoImie.Size = new System.Drawing.Size(74, 13);
            this.lbNazwiskoImie.TabIndex = 0;
            this.lbNazwiskoImie.Text = "Nazwisko imie";
            this.lbNazwiskoImie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edNazwiskoImie
            // 
            this.edNazwiskoImie.Location = new System.Drawing.Point(101, 23);
            this.edNazwiskoImie.MaxLength = 30;
            this.edNazwiskoImie.Name = "edNazwiskoImie";
            this.edNazwiskoImie.Size = new System.Drawing.Size(250, 20);
            this.edNazwiskoImie.TabIndex = 0;
            // 
            // lbProfilUzyt
            // 
            this.lbProfilUzyt.AutoSize = true;
            this.lbProfilUzyt.Location = new System.Drawing.Point(10, 163);
            this.lbProfilUzyt.Name = "lbProfilUzyt";
            this.lbProfilUzyt.Size = new System.Drawing.Size(92, 13);
            this.lbProfilUzyt.TabIndex = 0;
            this.lbProfilUzyt.Text = "Profil użytkownika";
            // 
            // lbSkrot
            // 
            this.lbSkrot.AutoSize = true;
            this.lbSkrot.Location = new System.Drawing.Point(15, 54);
            this.lbSkrot.Name = "lbSkrot";
            this.lbSkrot.Size = new System.Drawing.Size(32, 13);
            this.lbSkrot.TabIndex = 0;
            this.lbSkrot.Text = "Skrót";
            this.lbSkrot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edSkrot
            // 
            this.edSkrot.Location = new System.Drawing.Point(101, 51);
            this.edSkrot.MaxLength = 10;
            this.edSkrot.Name = "edSkrot";
            this.edSkrot.Size = new System.Drawing.Size(70, 20);
            this.edSkrot.TabIndex = 1;
            // 
            // lbEmail
            // 
            this.lbEmail.AutoSize = true;
            this.lbEmail.Location = new System.Drawing.Point(15, 110);
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Size = new System.Drawing.Size(32, 13);
            this.lbEmail.TabIndex = 0;
            this.lbEmail.Text = "Email";
            this.lbEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chbAdmin
            // 
            this.chbAdmin.AutoSize = true;
            this.chbAdmin.Location = new System.Drawing.Point(310, 60);
            this.chbAdmin.Name = "chbAdmin";
            this.chbAdmin.Size = new System.Drawing.Size(85, 17);
            this.chbAdmin.TabIndex = 2;
            this.chbAdmin.Text = "administrator";
            this.chbAdmin.UseVisualStyleBackColor = true;
            // 
            // chbBlokada
            // 
            this.chbBlokada.AutoSize = true;
            this.chbBlokada.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbBlokada.Location = new System.Drawing.Point(310, 35);
            this.chbBlokada.Name = "chbBlokada";
            this.chbBlokada.Size = new System.Drawing.Size(105, 17);
            this.chbBlokada.TabIndex = 1;
            this.chbBlokada.Text = "blokada dostepu";
            this.chbBlokada.UseVisualStyleBackColor = true;
            this.chbBlokada.CheckedChanged += new System.EventHandler(this.chbBlokada_CheckedChanged);
            // 
            // chbEmail
            // 
            this.chbEmail.AutoSize = true;
            this.chbEmail.Location = new System.Drawing.Point(298, 110);
            this.chbEmail.Name = "chbEmail";
            this.chbEmail.Size = new System.Drawing.Size(123, 17);
            this.chbEmail.TabIndex = 5;
            this.chbEmail.Text = "powiadomienia email";
            this.chbEmail.UseVisualStyleBackColor = true;
            this.chbEmail.Visible = false;
            // 
            // edEmail
            // 
            this.edEmail.Location = new System.Drawing.Point(101, 107);
            this.edEmail.MaxLength = 250;
            this.edEmail.Name = "edEmail";
            this.edEmail.Size = new System.Drawing.Size(182, 20);
            this.edEmail.TabIndex = 4;
            // 
            // btZapisz
            // 
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(311, 241);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 1;
            this.btZapisz.Text = "zapisz";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btZamknij.Location = new System.Drawing.Point(392, 241);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 2;
            this.btZamknij.Text = "zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // cbProfil
            // 
            this.cbProfil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProfil.FormattingEnabled = true;
            this.cbProfil.Location = new System.Drawing.Point(108, 160);
            this.cbProfil.Name = "cbProfil";
            this.cbProfil.Size = new System.Drawing.Size(164, 21);
            this.cbProfil.TabIndex = 5;
            // 
            // btUprawnienia
            // 
            this.btUprawnienia.Location = new System.Drawing.Point(300, 158);
            this.btUprawnienia.Name = "btUprawnienia";
            this.btUprawnienia.Size = new System.Drawing.Size(75, 23);
            this.btUprawnienia.TabIndex = 6;
            this.btUprawnienia.Text = "uprawnienia";
            this.btUprawnienia.UseVisualStyleBackColor = true;
            this.btUprawnienia.Click += new System.EventHandler(this.btUprawnienia_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.pageFilia);
            this.tabControl1.Controls.Add(this.pageRaportWierz);
            this.tabControl1.Controls.Add(this.pageKodKreskowy);
            this.tabControl1.Location = new System.Drawing.Point(7, 7);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(460, 227);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lbBlokada);
            this.tabPage1.Controls.Add(this.chbEmail);
            this.tabPage1.Controls.Add(this.lbSkrot);
            this.tabPage1.Controls.Add(this.lbNazwiskoImie);
            this.tabPage1.Controls.Add(this.edSkrot);
            this.tabPage1.Controls.Add(this.chbSMS);
            this.tabPage1.Controls.Add(this.edNazwiskoImie);
            this.tabPage1.Controls.Add(this.edTelefon);
            this.tabPage1.Controls.Add(this.lbTelefon);
            this.tabPage1.Controls.Add(this.lbEmail);
            this.tabPage1.Controls.Add(this.edEmail);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(452, 201);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Dane ogólne";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lbBlokada
            // 
            this.lbBlokada.AutoSize = true;
            this.lbBlokada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbBlokada.ForeColor = System.Drawing.Color.Maroon;
            this.lbBlokada.Location = new System.Drawing.Point(98, 157);
            this.lbBlokada.Name = "lbBlokada";
            this.lbBlokada.Size = new System.Drawing.Size(188, 13);
            this.lbBlokada.TabIndex = 3;
            this.lbBlokada.Text = "UŻYTKOWNIK ZABLOKOWANY";
            this.lbBlokada.Visible = false;
            // 
            // chbSMS
            // 
            this.chbSMS.AutoSize = true;
            this.chbSMS.Location = new System.Drawing.Point(298, 81);
            this.chbSMS.Name = "chbSMS";
            this.chbSMS.Size = new System.Drawing.Size(117, 17);
            this.chbSMS.TabIndex = 3;
            this.chbSMS.Text = "powiadomienia sms";
            this.chbSMS.UseVisualStyleBackColor = true;
            this.chbSMS.Visible = false;
            // 
            // edTelefon
            // 
            this.edTelefon.Location = new System.Drawing.Point(101, 79);
            this.edTelefon.MaxLength = 60;
            this.edTelefon.Name = "edTelefon";
            this.edTelefon.Size = new System.Drawing.Size(182, 20);
            this.edTelefon.TabIndex = 2;
            // 
            // lbTelefon
            // 
            this.lbTelefon.AutoSize = true;
            this.lbTelefon.Location = new System.Drawing.Point(15, 82);
            this.lbTelefon.Name = "lbTelefon";
            this.lbTelefon.Size = new System.Drawing.Size(43, 13);
            this.lbTelefon.TabIndex = 0;
            this.lbTelefon.Text = "Telefon";
            this.lbTelefon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.chbObslugaKontr);
            this.tabPage2.Controls.Add(this.chbObslugaArt);
            this.tabPage2.Controls.Add(this.cbProfil);
            this.tabPage2.Controls.Add(this.btUprawnienia);
            this.tabPage2.Controls.Add(this.chbAdmin);
            this.tabPage2.Controls.Add(this.lbProfilUzyt);
            this.tabPage2.Controls.Add(this.chbBlokada);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(452, 201);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "dane dostępowe";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.edLogin);
            this.groupBox2.Controls.Add(this.edWinLogin);
            this.groupBox2.Controls.Add(this.lbWinLogin);
            this.groupBox2.Controls.Add(this.edHaslo2);
            this.groupBox2.Controls.Add(this.lbHaslo2);
            this.groupBox2.Controls.Add(this.edHaslo);
            this.groupBox2.Controls.Add(this.lbHaslo);
            this.groupBox2.Controls.Add(this.lbLogin);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(279, 136);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Dane dostępowe";
            // 
            // edLogin
            // 
            this.edLogin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edLogin.Location = new System.Drawing.Point(97, 23);
            this.edLogin.MaxLength = 15;
            this.edLogin.Name = "edLogin";
            this.edLogin.Size = new System.Drawing.Size(138, 20);
            this.edLogin.TabIndex = 0;
            // 
            // edWinLogin
            // 
            this.edWinLogin.Location = new System.Drawing.Point(97, 105);
            this.edWinLogin.MaxLength = 45;
            this.edWinLogin.Name = "edWinLogin";
            this.edWinLogin.Size = new System.Drawing.Size(138, 20);
            this.edWinLogin.TabIndex = 3;
            // 
            // lbWinLogin
            // 
            this.lbWinLogin.AutoSize = true;
            this.lbWinLogin.Location = new System.Drawing.Point(24, 108);
            this.lbWinLogin.Name = "lbWinLogin";
            this.lbWinLogin.Size = new System.Drawing.Size(52, 13);
            this.lbWinLogin.TabIndex = 0;
            this.lbWinLogin.Text = "WinLogin";
            // 
            // edHaslo2
            // 
            this.edHaslo2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edHaslo2.Enabled = false;
            this.edHaslo2.Location = new System.Drawing.Point(97, 79);
            this.edHaslo2.MaxLength = 15;
            this.edHaslo2.Name = "edHaslo2";
            this.edHaslo2.PasswordChar = '*';
            this.edHaslo2.Size = new System.Drawing.Size(138, 20);
            this.edHaslo2.TabIndex = 2;
            this.edHaslo2.Text = "12345";
            // 
            // lbHaslo2
            // 
            this.lbHaslo2.AutoSize = true;
            this.lbHaslo2.Location = new System.Drawing.Point(24, 82);
            this.lbHaslo2.Name = "lbHaslo2";
            this.lbHaslo2.Size = new System.Drawing.Size(36, 13);
            this.lbHaslo2.TabIndex = 0;
            this.lbHaslo2.Text = "Hasło";
            // 
            // edHaslo
            // 
            this.edHaslo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edHaslo.Location = new System.Drawing.Point(97, 51);
            this.edHaslo.MaxLength = 15;
            this.edHaslo.Name = "edHaslo";
            this.edHaslo.PasswordChar = '*';
            this.edHaslo.Size = new System.Drawing.Size(138, 20);
            this.edHaslo.TabIndex = 1;
            this.edHaslo.Text = "12345";
            this.edHaslo.TextChanged += new System.EventHandler(this.edHaslo_TextChanged);
            // 
            // lbHaslo
            // 
            this.lbHaslo.AutoSize = true;
            this.lbHaslo.Location = new System.Drawing.Point(24, 54);
            this.lbHaslo.Name = "lbHaslo";
            this.lbHaslo.Size = new System.Drawing.Size(36, 13);
            this.lbHaslo.TabIndex = 0;
            this.lbHaslo.Text = "Hasło";
            // 
            // lbLogin
            // 
            this.lbLogin.AutoSize = true;
            this.lbLogin.Location = new System.Drawing.Point(24, 26);
            this.lbLogin.Name = "lbLogin";
            this.lbLogin.Size = new System.Drawing.Size(33, 13);
            this.lbLogin.TabIndex = 0;
            this.lbLogin.Text = "Login";
            // 
            // chbObslugaKontr
            // 
            this.chbObslugaKontr.AutoSize = true;
            this.chbObslugaKontr.Location = new System.Drawing.Point(310, 110);
            this.chbObslugaKontr.Name = "chbObslugaKontr";
            this.chbObslugaKontr.Size = new System.Drawing.Size(123, 17);
            this.chbObslugaKontr.TabIndex = 4;
            this.chbObslugaKontr.Text = "obsluga kontrahenta";
            this.chbObslugaKontr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbObslugaKontr.UseVisualStyleBackColor = true;
            // 
            // chbObslugaArt
            // 
            this.chbObslugaArt.AutoSize = true;
            this.chbObslugaArt.Location = new System.Drawing.Point(310, 85);
            this.chbObslugaArt.Name = "chbObslugaArt";
            this.chbObslugaArt.Size = new System.Drawing.Size(103, 17);
            this.chbObslugaArt.TabIndex = 3;
            this.chbObslugaArt.Text = "obsluga artykulu";
            this.chbObslugaArt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbObslugaArt.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(452, 201);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Dane dostępowe SA";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chbMiniBI);
            this.groupBox1.Location = new System.Drawing.Point(284, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(162, 124);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Usługi dodatkowe";
            // 
            // chbMiniBI
            // 
            this.chbMiniBI.AutoSize = true;
            this.chbMiniBI.Location = new System.Drawing.Point(16, 26);
            this.chbMiniBI.Name = "chbMiniBI";
            this.chbMiniBI.Size = new System.Drawing.Size(55, 17);
            this.chbMiniBI.TabIndex = 0;
            this.chbMiniBI.Text = "MiniBI";
            this.chbMiniBI.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbHaslo2SA);
            this.groupBox3.Controls.Add(this.edHaslo2SA);
            this.groupBox3.Controls.Add(this.lbLoginSA);
            this.groupBox3.Controls.Add(this.edLoginSA);
            this.groupBox3.Controls.Add(this.edHasloSA);
            this.groupBox3.Controls.Add(this.lbHasloSA);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(272, 124);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Dane dostępowe SA";
            // 
            // lbHaslo2SA
            // 
            this.lbHaslo2SA.AutoSize = true;
            this.lbHaslo2SA.Location = new System.Drawing.Point(6, 80);
            this.lbHaslo2SA.Name = "lbHaslo2SA";
            this.lbHaslo2SA.Size = new System.Drawing.Size(75, 13);
            this.lbHaslo2SA.TabIndex = 6;
            this.lbHaslo2SA.Text = "Powtórz hasło";
            // 
            // edHaslo2SA
            // 
            this.edHaslo2SA.Enabled = false;
            this.edHaslo2SA.Location = new System.Drawing.Point(87, 77);
            this.edHaslo2SA.MaxLength = 15;
            this.edHaslo2SA.Name = "edHaslo2SA";
            this.edHaslo2SA.PasswordChar = '*';
            this.edHaslo2SA.Size = new System.Drawing.Size(179, 20);
            this.edHaslo2SA.TabIndex = 5;
            this.edHaslo2SA.Text = "12345";
            // 
            // lbLoginSA
            // 
            this.lbLoginSA.AutoSize = true;
            this.lbLoginSA.Location = new System.Drawing.Point(6, 26);
            this.lbLoginSA.Name = "lbLoginSA";
            this.lbLoginSA.Size = new System.Drawing.Size(33, 13);
            this.lbLoginSA.TabIndex = 0;
            this.lbLoginSA.Text = "Login";
            // 
            // edLoginSA
            // 
            this.edLoginSA.Location = new System.Drawing.Point(87, 23);
            this.edLoginSA.MaxLength = 30;
            this.edLoginSA.Name = "edLoginSA";
            this.edLoginSA.Size = new System.Drawing.Size(179, 20);
            this.edLoginSA.TabIndex = 0;
            // 
            // edHasloSA
            // 
            this.edHasloSA.Location = new System.Drawing.Point(87, 51);
            this.edHasloSA.MaxLength = 15;
            this.edHasloSA.Name = "edHasloSA";
            this.edHasloSA.PasswordChar = '*';
            this.edHasloSA.Size = new System.Drawing.Size(179, 20);
            this.edHasloSA.TabIndex = 1;
            this.edHasloSA.Text = "12345";
            this.edHasloSA.TextChanged += new System.EventHandler(this.edHasloSA_TextChanged);
            // 
            // lbHasloSA
            // 
            this.lbHasloSA.AutoSize = true;
            this.lbHasloSA.Location = new System.Drawing.Point(6, 54);
            this.lbHasloSA.Name = "lbHasloSA";
            this.lbHasloSA.Size = new System.Drawing.Size(36, 13);
            this.lbHasloSA.TabIndex = 0;
            this.lbHasloSA.Text = "Hasło";
            // 
            // pageFilia
            // 
            this.pageFilia.Controls.Add(this.btDomyslna);
            this.pageFilia.Controls.Add(this.btUprawnienie);
            this.pageFilia.Controls.Add(this.btUsun);
            this.pageFilia.Controls.Add(this.btDodaj);
            this.pageFilia.Controls.Add(this.tvFilie);
            this.pageFilia.Location = new System.Drawing.Point(4, 22);
            this.pageFilia.Name = "pageFilia";
            this.pageFilia.Padding = new System.Windows.Forms.Padding(3);
            this.pageFilia.Size = new System.Drawing.Size(452, 201);
            this.pageFilia.TabIndex = 3;
            this.pageFilia.Text = "Filie";
            this.pageFilia.UseVisualStyleBackColor = true;
            // 
            // btDomyslna
            // 
            this.btDomyslna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDomyslna.Location = new System.Drawing.Point(248, 172);
            this.btDomyslna.Name = "btDomyslna";
            this.btDomyslna.Size = new System.Drawing.Size(75, 23);
            this.btDomyslna.TabIndex = 5;
            this.btDomyslna.Text = "domyślna";
            this.btDomyslna.UseVisualStyleBackColor = true;
            this.btDomyslna.Click += new System.EventHandler(this.btDomyslna_Click);
            // 
            // btUprawnienie
            // 
            this.btUprawnienie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btUprawnienie.Location = new System.Drawing.Point(167, 172);
            this.btUprawnienie.Name = "btUprawnienie";
            this.btUprawnienie.Size = new System.Drawing.Size(75, 23);
            this.btUprawnienie.TabIndex = 4;
            this.btUprawnienie.Text = "uprawnienie";
            this.btUprawnienie.UseVisualStyleBackColor = true;
            this.btUprawnienie.Click += new System.EventHandler(this.btUprawnienie_Click);
            // 
            // btUsun
            // 
            this.btUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btUsun.Location = new System.Drawing.Point(86, 172);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(75, 23);
            this.btUsun.TabIndex = 3;
            this.btUsun.Text = "usuń";
            this.btUsun.UseVisualStyleBackColor = true;
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            // 
            // btDodaj
            // 
            this.btDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDodaj.Location = new System.Drawing.Point(5, 172);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(75, 23);
            this.btDodaj.TabIndex = 2;
            this.btDodaj.Text = "dodaj";
            this.btDodaj.UseVisualStyleBackColor = true;
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            // 
            // tvFilie
            // 
            this.tvFilie.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvFilie.DefaultItemHeight = 20;
            this.tvFilie.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvFilie.FilterTextBox = null;
            this.tvFilie.GridLineColor = System.Drawing.Color.Silver;
            this.tvFilie.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvFilie.InactiveColors = false;
            this.tvFilie.Location = new System.Drawing.Point(6, 6);
            this.tvFilie.Name = "tvFilie";
            this.tvFilie.RozmiarStrony = 50;
            this.tvFilie.Size = new System.Drawing.Size(440, 158);
            this.tvFilie.TabIndex = 0;
            this.tvFilie.ToolTipNaCalejKolumnie = false;
            this.tvFilie.VScrollBarValue = 0;
            // 
            // pageRaportWierz
            // 
            this.pageRaportWierz.Controls.Add(this.cbTylkoPrzeterm);
            this.pageRaportWierz.Controls.Add(this.edTemat);
            this.pageRaportWierz.Controls.Add(this.label2);
            this.pageRaportWierz.Controls.Add(this.edDW);
            this.pageRaportWierz.Controls.Add(this.label1);
            this.pageRaportWierz.Controls.Add(this.cbWysylajRaport);
            this.pageRaportWierz.Location = new System.Drawing.Point(4, 22);
            this.pageRaportWierz.Name = "pageRaportWierz";
            this.pageRaportWierz.Padding = new System.Windows.Forms.Padding(3);
            this.pageRaportWierz.Size = new System.Drawing.Size(452, 201);
            this.pageRaportWierz.TabIndex = 4;
            this.pageRaportWierz.Text = "Raport wierzytelności";
            this.pageRaportWierz.UseVisualStyleBackColor = true;
            // 
            // cbTylkoPrzeterm
            // 
            this.cbTylkoPrzeterm.AutoSize = true;
            this.cbTylkoPrzeterm.Location = new System.Drawing.Point(22, 48);
            this.cbTylkoPrzeterm.Name = "cbTylkoPrzeterm";
            this.cbTylkoPrzeterm.Size = new System.Drawing.Size(135, 17);
            this.cbTylkoPrzeterm.TabIndex = 5;
            this.cbTylkoPrzeterm.Text = "Tylko przeterminowane";
            this.cbTylkoPrzeterm.UseVisualStyleBackColor = true;
            // 
            // edTemat
            // 
            this.edTemat.Location = new System.Drawing.Point(120, 116);
            this.edTemat.Name = "edTemat";
            this.edTemat.Size = new System.Drawing.Size(303, 20);
            this.edTemat.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 119);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Temat:";
            // 
            // edDW
            // 
            this.edDW.Location = new System.Drawing.Point(120, 90);
            this.edDW.Name = "edDW";
            this.edDW.Size = new System.Drawing.Size(303, 20);
            this.edDW.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Do wiadomości:";
            // 
            // cbWysylajRaport
            // 
            this.cbWysylajRaport.AutoSize = true;
            this.cbWysylajRaport.Location = new System.Drawing.Point(22, 22);
            this.cbWysylajRaport.Name = "cbWysylajRaport";
            this.cbWysylajRaport.Size = new System.Drawing.Size(162, 17);
            this.cbWysylajRaport.TabIndex = 0;
            this.cbWysylajRaport.Text = "Wysyłaj raport wierzytelności";
            this.cbWysylajRaport.UseVisualStyleBackColor = true;
            // 
            // pageKodKreskowy
            // 
            this.pageKodKreskowy.Controls.Add(this.edKodKreskowy);
            this.pageKodKreskowy.Controls.Add(this.lbKodKreskowy);
            this.pageKodKreskowy.Location = new System.Drawing.Point(4, 22);
            this.pageKodKreskowy.Name = "pageKodKreskowy";
            this.pageKodKreskowy.Padding = new System.Windows.Forms.Padding(3);
            this.pageKodKreskowy.Size = new System.Drawing.Size(452, 201);
            this.pageKodKreskowy.TabIndex = 5;
            this.pageKodKreskowy.Text = "Kod kreskowy użytkownika";
            this.pageKodKreskowy.UseVisualStyleBackColor = true;
            // 
            // edKodKreskowy
            // 
            this.edKodKreskowy.Location = new System.Drawing.Point(116, 20);
            this.edKodKreskowy.Name = "edKodKreskowy";
            this.edKodKreskowy.ReadOnly = true;
            this.edKodKreskowy.Size = new System.Drawing.Size(200, 20);
            this.edKodKreskowy.TabIndex = 4;
            // 
            // lbKodKreskowy
            // 
            this.lbKodKreskowy.AutoSize = true;
            this.lbKodKreskowy.Location = new System.Drawing.Point(15, 23);
            this.lbKodKreskowy.Name = "lbKodKreskowy";
            this.lbKodKreskowy.Size = new System.Drawing.Size(74, 13);
            this.lbKodKreskowy.TabIndex = 3;
            this.lbKodKreskowy.Text = "Kod kreskowy";
            // 
            // FmEdycjaUzytkownika
            // 
            this.AcceptButton = this.btZapisz;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btZamknij;
            this.ClientSize = new System.Drawing.Size(479, 276);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btZamknij);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "FmEdycjaUzytkownika";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FmEdycjaUzytkownika";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FmEdycjaUzytkownika_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmEdycjaUzytkownika_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.pageFilia.ResumeLayout(false);
            this.pageRaportWierz.ResumeLayout(false);
            this.pageRaportWierz.PerformLayout();
            this.pageKodKreskowy.ResumeLayout(false);
            this.pageKodKreskowy.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbNazwiskoImie;
        private System.Windows.Forms.TextBox edNazwiskoImie;
        private System.Windows.Forms.Label lbProfilUzyt;
        private System.Windows.Forms.Label lbSkrot;
        private System.Windows.Forms.TextBox edSkrot;
        private System.Windows.Forms.Label lbEmail;
        private System.Windows.Forms.CheckBox chbAdmin;
        private System.Windows.Forms.CheckBox chbBlokada;
        private System.Windows.Forms.CheckBox chbEmail;
        private System.Windows.Forms.TextBox edEmail;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.Button btUprawnienia;
        private System.Windows.Forms.ComboBox cbProfil;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox edTelefon;
        private System.Windows.Forms.Label lbTelefon;
        private System.Windows.Forms.CheckBox chbSMS;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox edLogin;
        private System.Windows.Forms.TextBox edLoginSA;
        private System.Windows.Forms.TextBox edHaslo2;
        private System.Windows.Forms.Label lbHaslo2;
        private System.Windows.Forms.TextBox edHaslo;
        private System.Windows.Forms.Label lbHaslo;
        private System.Windows.Forms.TextBox edHasloSA;
        private System.Windows.Forms.Label lbHasloSA;
        private System.Windows.Forms.Label lbLogin;
        private System.Windows.Forms.Label lbLoginSA;
        private System.Windows.Forms.CheckBox chbObslugaKontr;
        private System.Windows.Forms.CheckBox chbObslugaArt;
        private System.Windows.Forms.Label lbBlokada;
        private System.Windows.Forms.TextBox edWinLogin;
        private System.Windows.Forms.Label lbWinLogin;
        private System.Windows.Forms.TabPage pageFilia;
        /// <summary>
        /// Custom list whose three columns come from ZbudujListeFilii; each row holds a CLFilia in
        /// Tag.
        /// </summary>
        private SelroTro.Komponenty.TreeList.ContainerListView tvFilie;
        private System.Windows.Forms.Button btDomyslna;
        private System.Windows.Forms.Button btUprawnienie;
        private System.Windows.Forms.Button btUsun;
        private System.Windows.Forms.Button btDodaj;
        private System.Windows.Forms.TabPage pageRaportWierz;
        private System.Windows.Forms.CheckBox cbWysylajRaport;
        private System.Windows.Forms.TextBox edTemat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox edDW;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbTylkoPrzeterm;
        private System.Windows.Forms.TabPage pageKodKreskowy;
        private System.Windows.Forms.TextBox edKodKreskowy;
        private System.Windows.Forms.Label lbKodKreskowy;
        private System.Windows.Forms.Label lbHaslo2SA;
        private System.Windows.Forms.TextBox edHaslo2SA;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chbMiniBI;
    }

}
