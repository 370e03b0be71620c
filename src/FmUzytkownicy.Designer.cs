namespace SelroTro.Uzytkownicy
{
    partial class FmUzytkownicy
    {
        private System.ComponentModel.IContainer components;
        private SelroTro.Komponenty.TreeList.ContainerListView tvUzytkownicy;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btDodaj;
        private System.Windows.Forms.ToolStripButton btEdytuj;
        private System.Windows.Forms.ToolStripButton btUsun;
        private System.Windows.Forms.RadioButton rbWszyscy;
        private System.Windows.Forms.RadioButton rbAktywni;
        private System.Windows.Forms.ContextMenuStrip cMSUzytkownik;
        private System.Windows.Forms.ToolStripMenuItem cmiUsun;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpUzytkownicy;
        private System.Windows.Forms.TabPage tpGrupy;
        private SelroTro.Komponenty.TreeList.ContainerListView clvUprawnienia;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader1;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader2;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader3;
        private SelroTro.Komponenty.TreeList.ContainerListView clvProfile;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripMenuItem cmiDodaj;
        private System.Windows.Forms.ToolStripMenuItem cmiEdytuj;
        private System.Windows.Forms.ContextMenuStrip cMSProfile;
        private System.Windows.Forms.ToolStripMenuItem cmiDodajProfil;
        private System.Windows.Forms.ToolStripMenuItem cmiEdytujProfil;
        private System.Windows.Forms.ToolStripMenuItem cmiUsunProfil;
        private System.Windows.Forms.ToolStrip tsObslugaUzytkownika;
        private System.Windows.Forms.ToolStripButton btDodajProfil;
        private System.Windows.Forms.ToolStripButton btEdytujProfil;
        private System.Windows.Forms.ToolStripButton btUsunProfil;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btOdswiez;
        private System.Windows.Forms.ToolStripDropDownButton tsiKopiujProfil;
        private System.Windows.Forms.ToolStripMenuItem cmiKopiujProfli;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btZaznacz;
        private System.Windows.Forms.Panel pOpisProfilu;
        private System.Windows.Forms.Label edProfil;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tpUprawnienia;
        private SelroTro.Komponenty.TreeList.ContainerListView clvPrefiksy;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader5;
        private System.Windows.Forms.Button btOdswiezPref;
        private System.Windows.Forms.Button btZapiszPref;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader6;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader7;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader8;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox2;
        private System.Windows.Forms.CheckBox chbTylkoWybrane;
        private System.Windows.Forms.ToolStripMenuItem cmiKopiujUpr;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblKod;
        private System.Windows.Forms.TextBox edKod;
        private System.Windows.Forms.Button btnHistoriaZmian;
        private System.Windows.Forms.TextBox FiltrTextbox;
        private System.Windows.Forms.Label FiltrLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmUzytkownicy));
            this.tvUzytkownicy = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.cMSUzytkownik = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiDodaj = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiEdytuj = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiUsun = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiKopiujUpr = new System.Windows.Forms.ToolStripMenuItem();
            this.btZamknij = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btDodaj = new System.Windows.Forms.ToolStripButton();
            this.btEdytuj = new System.Windows.Forms.ToolStripButton();
            this.btUsun = new System.Windows.Forms.ToolStripButton();
            this.rbWszyscy = new System.Windows.Forms.RadioButton();
            this.rbAktywni = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpUzytkownicy = new System.Windows.Forms.TabPage();
            this.tpGrupy = new System.Windows.Forms.TabPage();
            this.tsObslugaUzytkownika = new System.Windows.Forms.ToolStrip();
            this.btDodajProfil = new System.Windows.Forms.ToolStripButton();
            this.btEdytujProfil = new System.Windows.Forms.ToolStripButton();
            this.btUsunProfil = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsiKopiujProfil = new System.Windows.Forms.ToolStripDropDownButton();
            this.btZaznacz = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.clvProfile = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.containerListViewColumnHeader4 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.cMSProfile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiDodajProfil = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiEdytujProfil = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiUsunProfil = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmiKopiujProfli = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.clvUprawnienia = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.containerListViewColumnHeader1 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader2 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader3 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.filterTextBox3 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHistoriaZmian = new System.Windows.Forms.Button();
            this.btOdswiez = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FiltrLabel = new System.Windows.Forms.Label();
            this.FiltrTextbox = new System.Windows.Forms.TextBox();
            this.lblKod = new System.Windows.Forms.Label();
            this.edKod = new System.Windows.Forms.TextBox();
            this.tpUprawnienia = new System.Windows.Forms.TabPage();
            this.chbTylkoWybrane = new System.Windows.Forms.CheckBox();
            this.filterTextBox2 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.btOdswiezPref = new System.Windows.Forms.Button();
            this.btZapiszPref = new System.Windows.Forms.Button();
            this.clvPrefiksy = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.containerListViewColumnHeader5 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.pOpisProfilu = new System.Windows.Forms.Panel();
            this.edProfil = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.containerListViewColumnHeader6 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader7 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader8 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.cMSUzytkownik.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpUzytkownicy.SuspendLayout();
            this.tpGrupy.SuspendLayout();
            this.tsObslugaUzytkownika.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.cMSProfile.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tpUprawnienia.SuspendLayout();
            this.pOpisProfilu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvUzytkownicy
            // 
            this.tvUzytkownicy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvUzytkownicy.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvUzytkownicy.DefaultItemHeight = 20;
            this.tvUzytkownicy.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvUzytkownicy.FilterTextBox = this.filterTextBox1;
            this.tvUzytkownicy.GridLineColor = System.Drawing.Color.Gainsboro;
            this.tvUzytkownicy.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvUzytkownicy.InactiveColors = false;
            this.tvUzytkownicy.ItemContextMenu = this.cMSUzytkownik;
            this.tvUzytkownicy.Location = new System.Drawing.Point(6, 62);
            this.tvUzytkownicy.Name = "tvUzytkownicy";
            this.tvUzytkownicy.RozmiarStrony = 50;
            this.tvUzytkownicy.Size = new System.Drawing.Size(771, 410);
            this.tvUzytkownicy.TabIndex = 0;
            this.tvUzytkownicy.ToolTipNaCalejKolumnie = false;
            this.tvUzytkownicy.VScrollBarValue = 0;
            this.tvUzytkownicy.SelectedItemsChanged += new System.EventHandler(this.tvUzytkownicy_SelectedItemsChanged);
            this.tvUzytkownicy.DoubleClick += new System.EventHandler(this.tvUzytkownicy_DoubleClick);
            this.tvUzytkownicy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvUzytkownicy_KeyDown);
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(6, 36);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(198, 20);
            this.filterTextBox1.TabIndex = 1;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // cMSUzytkownik
            // 
            this.cMSUzytkownik.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiDodaj,
            this.cmiEdytuj,
            this.cmiUsun,
            this.cmiKopiujUpr});
            this.cMSUzytkownik.Name = "contextMenuStrip1";
            this.cMSUzytkownik.Size = new System.Drawing.Size(177, 92);
            // 
            // cmiDodaj
            // 
            this.cmiDodaj.Name = "cmiDodaj";
            this.cmiDodaj.Size = new System.Drawing.Size(176, 22);
            this.cmiDodaj.Text = "dodaj";
            this.cmiDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            // 
            // cmiEdytuj
            // 
            this.cmiEdytuj.Name = "cmiEdytuj";
            this.cmiEdytuj.Size = new System.Drawing.Size(176, 22);
            this.cmiEdytuj.Text = "edytuj";
            this.cmiEdytuj.Click += new System.EventHandler(this.btEdytuj_Click);
            // 
            // cmiUsun
            // 
            this.cmiUsun.Name = "cmiUsun";
            this.cmiUsun.Size = new System.Drawing.Size(176, 22);
            this.cmiUsun.Text = "usun";
            this.cmiUsun.Click += new System.EventHandler(this.btUsun_Click);
            // 
            // cmiKopiujUpr
            // 
            this.cmiKopiujUpr.Name = "cmiKopiujUpr";
            this.cmiKopiujUpr.Size = new System.Drawing.Size(176, 22);
            this.cmiKopiujUpr.Text = "Kopiuj uprawnienia";
            this.cmiKopiujUpr.Click += new System.EventHandler(this.cmiKopiujUpr_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btZamknij.Location = new System.Drawing.Point(726, 521);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 5;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btDodaj,
            this.btEdytuj,
            this.btUsun});
            this.toolStrip1.Location = new System.Drawing.Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(775, 27);
            this.toolStrip1.TabIndex = 11;
            this.toolStrip1.TabStop = true;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btDodaj
            // 
            this.btDodaj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btDodaj.Image = ((System.Drawing.Image)(resources.GetObject("btDodaj.Image")));
            this.btDodaj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btDodaj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(23, 24);
            this.btDodaj.Text = "Dodaj";
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            // 
            // btEdytuj
            // 
            this.btEdytuj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btEdytuj.Image = ((System.Drawing.Image)(resources.GetObject("btEdytuj.Image")));
            this.btEdytuj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btEdytuj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btEdytuj.Name = "btEdytuj";
            this.btEdytuj.Size = new System.Drawing.Size(23, 24);
            this.btEdytuj.Text = "Edytuj";
            this.btEdytuj.Click += new System.EventHandler(this.btEdytuj_Click);
            // 
            // btUsun
            // 
            this.btUsun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btUsun.Image = ((System.Drawing.Image)(resources.GetObject("btUsun.Image")));
            this.btUsun.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btUsun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(25, 24);
            this.btUsun.Text = "Usun";
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            // 
            // rbWszyscy
            // 
            this.rbWszyscy.AutoSize = true;
            this.rbWszyscy.Location = new System.Drawing.Point(224, 36);
            this.rbWszyscy.Name = "rbWszyscy";
            this.rbWszyscy.Size = new System.Drawing.Size(67, 17);
            this.rbWszyscy.TabIndex = 12;
            this.rbWszyscy.Text = "Wszyscy";
            this.rbWszyscy.UseVisualStyleBackColor = true;
            this.rbWszyscy.CheckedChanged += new System.EventHandler(this.rBAktywnosc_CheckedChanged);
            // 
            // rbAktywni
            // 
            this.rbAktywni.AutoSize = true;
            this.rbAktywni.Checked = true;
            this.rbAktywni.Location = new System.Drawing.Point(297, 36);
            this.rbAktywni.Name = "rbAktywni";
            this.rbAktywni.Size = new System.Drawing.Size(90, 17);
            this.rbAktywni.TabIndex = 13;
            this.rbAktywni.TabStop = true;
            this.rbAktywni.Text = "Tylko aktywni";
            this.rbAktywni.UseVisualStyleBackColor = true;
            this.rbAktywni.CheckedChanged += new System.EventHandler(this.rBAktywnosc_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpUzytkownicy);
            this.tabControl1.Controls.Add(this.tpGrupy);
            this.tabControl1.Controls.Add(this.tpUprawnienia);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(789, 502);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Deselecting);
            // 
            // tpUzytkownicy
            // 
            this.tpUzytkownicy.Controls.Add(this.toolStrip1);
            this.tpUzytkownicy.Controls.Add(this.rbAktywni);
            this.tpUzytkownicy.Controls.Add(this.tvUzytkownicy);
            this.tpUzytkownicy.Controls.Add(this.filterTextBox1);
            this.tpUzytkownicy.Controls.Add(this.rbWszyscy);
            this.tpUzytkownicy.Location = new System.Drawing.Point(4, 22);
            this.tpUzytkownicy.Name = "tpUzytkownicy";
            this.tpUzytkownicy.Padding = new System.Windows.Forms.Padding(3);
            this.tpUzytkownicy.Size = new System.Drawing.Size(781, 476);
            this.tpUzytkownicy.TabIndex = 0;
            this.tpUzytkownicy.Text = "Użytkownicy";
            this.tpUzytkownicy.UseVisualStyleBackColor = true;
            // 
            // tpGrupy
            // 
            this.tpGrupy.Controls.Add(this.tsObslugaUzytkownika);
            this.tpGrupy.Controls.Add(this.splitContainer1);
            this.tpGrupy.Location = new System.Drawing.Point(4, 22);
            this.tpGrupy.Name = "tpGrupy";
            this.tpGrupy.Padding = new System.Windows.Forms.Padding(3);
            this.tpGrupy.Size = new System.Drawing.Size(781, 476);
            this.tpGrupy.TabIndex = 1;
            this.tpGrupy.Text = "Grupy uprawnień";
            this.tpGrupy.UseVisualStyleBackColor = true;
            // 
            // tsObslugaUzytkownika
            // 
            this.tsObslugaUzytkownika.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.tsObslugaUzytkownika.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btDodajProfil,
            this.btEdytujProfil,
            this.btUsunProfil,
            this.toolStripSeparator1,
            this.tsiKopiujProfil,
            this.btZaznacz});
            this.tsObslugaUzytkownika.Location = new System.Drawing.Point(3, 3);
            this.tsObslugaUzytkownika.Name = "tsObslugaUzytkownika";
            this.tsObslugaUzytkownika.Size = new System.Drawing.Size(775, 33);
            this.tsObslugaUzytkownika.TabIndex = 1;
            this.tsObslugaUzytkownika.Text = "toolStrip2";
            // 
            // btDodajProfil
            // 
            this.btDodajProfil.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btDodajProfil.Image = ((System.Drawing.Image)(resources.GetObject("btDodajProfil.Image")));
            this.btDodajProfil.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btDodajProfil.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btDodajProfil.Name = "btDodajProfil";
            this.btDodajProfil.Size = new System.Drawing.Size(23, 30);
            this.btDodajProfil.Text = "Dodaj";
            this.btDodajProfil.Click += new System.EventHandler(this.btDodajProfil_Click);
            // 
            // btEdytujProfil
            // 
            this.btEdytujProfil.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btEdytujProfil.Image = ((System.Drawing.Image)(resources.GetObject("btEdytujProfil.Image")));
            this.btEdytujProfil.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btEdytujProfil.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btEdytujProfil.Name = "btEdytujProfil";
            this.btEdytujProfil.Size = new System.Drawing.Size(23, 30);
            this.btEdytujProfil.Text = "Edytuj";
            this.btEdytujProfil.Click += new System.EventHandler(this.btEdytujProfil_Click);
            // 
            // btUsunProfil
            // 
            this.btUsunProfil.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btUsunProfil.Image = ((System.Drawing.Image)(resources.GetObject("btUsunProfil.Image")));
            this.btUsunProfil.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btUsunProfil.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btUsunProfil.Name = "btUsunProfil";
            this.btUsunProfil.Size = new System.Drawing.Size(25, 30);
            this.btUsunProfil.Text = "Usun";
            this.btUsunProfil.Click += new System.EventHandler(this.btUsunProfil_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 33);
            // 
            // tsiKopiujProfil
            // 
            this.tsiKopiujProfil.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsiKopiujProfil.Image = ((System.Drawing.Image)(resources.GetObject("tsiKopiujProfil.Image")));
            this.tsiKopiujProfil.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsiKopiujProfil.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsiKopiujProfil.Name = "tsiKopiujProfil";
            this.tsiKopiujProfil.Size = new System.Drawing.Size(33, 30);
            this.tsiKopiujProfil.Text = "Kopiuj uprawnienia z";
            this.tsiKopiujProfil.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmiKopiuj_DropDownItemClicked);
            // 
            // btZaznacz
            // 
            this.btZaznacz.CheckOnClick = true;
            this.btZaznacz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btZaznacz.Image = ((System.Drawing.Image)(resources.GetObject("btZaznacz.Image")));
            this.btZaznacz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btZaznacz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btZaznacz.Name = "btZaznacz";
            this.btZaznacz.Size = new System.Drawing.Size(30, 30);
            this.btZaznacz.Text = "Zaznacz wszystko";
            this.btZaznacz.Click += new System.EventHandler(this.btZaznacz_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(3, 34);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.clvProfile);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(777, 441);
            this.splitContainer1.SplitterDistance = 206;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer1.TabStop = false;
            // 
            // clvProfile
            // 
            this.clvProfile.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvProfile.Columns.AddRange(new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader[] {
            this.containerListViewColumnHeader4});
            this.clvProfile.DefaultItemHeight = 20;
            this.clvProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clvProfile.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvProfile.FilterTextBox = null;
            this.clvProfile.GridLineColor = System.Drawing.Color.Gainsboro;
            this.clvProfile.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.clvProfile.InactiveColors = false;
            this.clvProfile.ItemContextMenu = this.cMSProfile;
            this.clvProfile.Location = new System.Drawing.Point(0, 0);
            this.clvProfile.Name = "clvProfile";
            this.clvProfile.RozmiarStrony = 50;
            this.clvProfile.Size = new System.Drawing.Size(206, 441);
            this.clvProfile.TabIndex = 3;
            this.clvProfile.ToolTipNaCalejKolumnie = false;
            this.clvProfile.VScrollBarValue = 0;
            this.clvProfile.SelectedItemsChanged += new System.EventHandler(this.clvProfile_SelectedItemsChanged);
            // 
            // containerListViewColumnHeader4
            // 
            this.containerListViewColumnHeader4.CustomSortTag = null;
            this.containerListViewColumnHeader4.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader4.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader4.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader4.Tag = null;
            this.containerListViewColumnHeader4.Text = "Grupa";
            this.containerListViewColumnHeader4.Width = 200;
            // 
            // cMSProfile
            // 
            this.cMSProfile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiDodajProfil,
            this.cmiEdytujProfil,
            this.cmiUsunProfil,
            this.toolStripMenuItem1,
            this.cmiKopiujProfli});
            this.cMSProfile.Name = "contextMenuStrip1";
            this.cMSProfile.Size = new System.Drawing.Size(184, 98);
            // 
            // cmiDodajProfil
            // 
            this.cmiDodajProfil.Name = "cmiDodajProfil";
            this.cmiDodajProfil.Size = new System.Drawing.Size(183, 22);
            this.cmiDodajProfil.Text = "Dodaj";
            this.cmiDodajProfil.Click += new System.EventHandler(this.btDodajProfil_Click);
            // 
            // cmiEdytujProfil
            // 
            this.cmiEdytujProfil.Name = "cmiEdytujProfil";
            this.cmiEdytujProfil.Size = new System.Drawing.Size(183, 22);
            this.cmiEdytujProfil.Text = "Edytuj";
            this.cmiEdytujProfil.Click += new System.EventHandler(this.btEdytujProfil_Click);
            // 
            // cmiUsunProfil
            // 
            this.cmiUsunProfil.Name = "cmiUsunProfil";
            this.cmiUsunProfil.Size = new System.Drawing.Size(183, 22);
            this.cmiUsunProfil.Text = "Usuń";
            this.cmiUsunProfil.Click += new System.EventHandler(this.btUsunProfil_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 6);
            // 
            // cmiKopiujProfli
            // 
            this.cmiKopiujProfli.Name = "cmiKopiujProfli";
            this.cmiKopiujProfli.Size = new System.Drawing.Size(183, 22);
            this.cmiKopiujProfli.Text = "kopiuj uprawnienia z";
            this.cmiKopiujProfli.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmiKopiuj_DropDownItemClicked);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.clvUprawnienia, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(567, 441);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // clvUprawnienia
            // 
            this.clvUprawnienia.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvUprawnienia.CheckCascade = true;
            this.clvUprawnienia.CheckedListView = true;
            this.clvUprawnienia.Columns.AddRange(new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader[] {
            this.containerListViewColumnHeader1,
            this.containerListViewColumnHeader2,
            this.containerListViewColumnHeader3});
            this.clvUprawnienia.DefaultItemHeight = 20;
            this.clvUprawnienia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clvUprawnienia.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvUprawnienia.FilterTextBox = this.filterTextBox3;
            this.clvUprawnienia.GridLineColor = System.Drawing.Color.Gainsboro;
            this.clvUprawnienia.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.clvUprawnienia.InactiveColors = false;
            this.clvUprawnienia.Location = new System.Drawing.Point(0, 29);
            this.clvUprawnienia.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.clvUprawnienia.Name = "clvUprawnienia";
            this.clvUprawnienia.RozmiarStrony = 50;
            this.clvUprawnienia.ScrollPoziomyKlawisz = true;
            this.clvUprawnienia.ShowPlusMinus = true;
            this.clvUprawnienia.ShowRootTreeLines = true;
            this.clvUprawnienia.ShowTreeLines = true;
            this.clvUprawnienia.Size = new System.Drawing.Size(564, 377);
            this.clvUprawnienia.TabIndex = 7;
            this.clvUprawnienia.ToolTipNaCalejKolumnie = false;
            this.clvUprawnienia.VScrollBarValue = 0;
            // 
            // containerListViewColumnHeader1
            // 
            this.containerListViewColumnHeader1.CustomSortTag = null;
            this.containerListViewColumnHeader1.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader1.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader1.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader1.Tag = null;
            this.containerListViewColumnHeader1.Text = "Uprawienie";
            this.containerListViewColumnHeader1.Width = 200;
            // 
            // containerListViewColumnHeader2
            // 
            this.containerListViewColumnHeader2.CustomSortTag = null;
            this.containerListViewColumnHeader2.DisplayIndex = 1;
            this.containerListViewColumnHeader2.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader2.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader2.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader2.Tag = null;
            this.containerListViewColumnHeader2.Text = "opis";
            this.containerListViewColumnHeader2.Width = 280;
            // 
            // containerListViewColumnHeader3
            // 
            this.containerListViewColumnHeader3.CustomSortTag = null;
            this.containerListViewColumnHeader3.DisplayIndex = 2;
            this.containerListViewColumnHeader3.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader3.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader3.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader3.Tag = null;
            this.containerListViewColumnHeader3.Text = "kod";
            this.containerListViewColumnHeader3.Width = 50;
            // 
            // filterTextBox3
            // 
            this.filterTextBox3.Location = new System.Drawing.Point(3, 3);
            this.filterTextBox3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.filterTextBox3.Name = "filterTextBox3";
            this.filterTextBox3.SelectionStart = 0;
            this.filterTextBox3.Size = new System.Drawing.Size(198, 20);
            this.filterTextBox3.TabIndex = 5;
            this.filterTextBox3.TabStop = false;
            this.filterTextBox3.ToolTipEraseText = null;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnHistoriaZmian);
            this.panel1.Controls.Add(this.btOdswiez);
            this.panel1.Controls.Add(this.btZapisz);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 406);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(567, 35);
            this.panel1.TabIndex = 8;
            // 
            // btnHistoriaZmian
            // 
            this.btnHistoriaZmian.Location = new System.Drawing.Point(3, 9);
            this.btnHistoriaZmian.Name = "btnHistoriaZmian";
            this.btnHistoriaZmian.Size = new System.Drawing.Size(101, 23);
            this.btnHistoriaZmian.TabIndex = 11;
            this.btnHistoriaZmian.Text = "_Dziennik_zmian";
            this.btnHistoriaZmian.UseVisualStyleBackColor = true;
            this.btnHistoriaZmian.Click += new System.EventHandler(this.btnHistoriaZmian_Click);
            // 
            // btOdswiez
            // 
            this.btOdswiez.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOdswiez.Location = new System.Drawing.Point(489, 9);
            this.btOdswiez.Name = "btOdswiez";
            this.btOdswiez.Size = new System.Drawing.Size(75, 23);
            this.btOdswiez.TabIndex = 10;
            this.btOdswiez.Text = "_Odswiez";
            this.btOdswiez.UseVisualStyleBackColor = true;
            this.btOdswiez.Click += new System.EventHandler(this.btOdswiez_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(408, 9);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 9;
            this.btZapisz.Text = "_Zapisz";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.FiltrLabel);
            this.panel2.Controls.Add(this.FiltrTextbox);
            this.panel2.Controls.Add(this.lblKod);
            this.panel2.Controls.Add(this.edKod);
            this.panel2.Controls.Add(this.filterTextBox3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(567, 29);
            this.panel2.TabIndex = 4;
            // 
            // FiltrLabel
            // 
            this.FiltrLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FiltrLabel.AutoSize = true;
            this.FiltrLabel.Location = new System.Drawing.Point(233, 6);
            this.FiltrLabel.Name = "FiltrLabel";
            this.FiltrLabel.Size = new System.Drawing.Size(99, 13);
            this.FiltrLabel.TabIndex = 8;
            this.FiltrLabel.Text = "Wyszukaj po frazie:";
            // 
            // FiltrTextbox
            // 
            this.FiltrTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FiltrTextbox.Location = new System.Drawing.Point(338, 3);
            this.FiltrTextbox.Name = "FiltrTextbox";
            this.FiltrTextbox.Size = new System.Drawing.Size(118, 20);
            this.FiltrTextbox.TabIndex = 7;
            this.FiltrTextbox.TextChanged += new System.EventHandler(this.FiltrTextbox_TextChanged);
            // 
            // lblKod
            // 
            this.lblKod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblKod.AutoSize = true;
            this.lblKod.Location = new System.Drawing.Point(462, 6);
            this.lblKod.Name = "lblKod";
            this.lblKod.Size = new System.Drawing.Size(29, 13);
            this.lblKod.TabIndex = 5;
            this.lblKod.Text = "Kod:";
            // 
            // edKod
            // 
            this.edKod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edKod.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.edKod.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edKod.Location = new System.Drawing.Point(497, 3);
            this.edKod.MaxLength = 3;
            this.edKod.Name = "edKod";
            this.edKod.Size = new System.Drawing.Size(65, 20);
            this.edKod.TabIndex = 6;
            this.edKod.TextChanged += new System.EventHandler(this.edKod_TextChanged);
            // 
            // tpUprawnienia
            // 
            this.tpUprawnienia.Controls.Add(this.chbTylkoWybrane);
            this.tpUprawnienia.Controls.Add(this.filterTextBox2);
            this.tpUprawnienia.Controls.Add(this.btOdswiezPref);
            this.tpUprawnienia.Controls.Add(this.btZapiszPref);
            this.tpUprawnienia.Controls.Add(this.clvPrefiksy);
            this.tpUprawnienia.Location = new System.Drawing.Point(4, 22);
            this.tpUprawnienia.Name = "tpUprawnienia";
            this.tpUprawnienia.Padding = new System.Windows.Forms.Padding(3);
            this.tpUprawnienia.Size = new System.Drawing.Size(781, 476);
            this.tpUprawnienia.TabIndex = 2;
            this.tpUprawnienia.Text = "Uprawnienia dodatkowe";
            this.tpUprawnienia.UseVisualStyleBackColor = true;
            // 
            // chbTylkoWybrane
            // 
            this.chbTylkoWybrane.AutoSize = true;
            this.chbTylkoWybrane.Location = new System.Drawing.Point(251, 9);
            this.chbTylkoWybrane.Name = "chbTylkoWybrane";
            this.chbTylkoWybrane.Size = new System.Drawing.Size(124, 17);
            this.chbTylkoWybrane.TabIndex = 19;
            this.chbTylkoWybrane.Text = "Pokaż tylko wybrane";
            this.chbTylkoWybrane.UseVisualStyleBackColor = true;
            this.chbTylkoWybrane.CheckedChanged += new System.EventHandler(this.chbTylkoWybrane_CheckedChanged);
            // 
            // filterTextBox2
            // 
            this.filterTextBox2.Location = new System.Drawing.Point(6, 6);
            this.filterTextBox2.Name = "filterTextBox2";
            this.filterTextBox2.SelectionStart = 0;
            this.filterTextBox2.Size = new System.Drawing.Size(202, 20);
            this.filterTextBox2.TabIndex = 18;
            this.filterTextBox2.ToolTipEraseText = null;
            // 
            // btOdswiezPref
            // 
            this.btOdswiezPref.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOdswiezPref.Location = new System.Drawing.Point(701, 448);
            this.btOdswiezPref.Name = "btOdswiezPref";
            this.btOdswiezPref.Size = new System.Drawing.Size(75, 23);
            this.btOdswiezPref.TabIndex = 17;
            this.btOdswiezPref.Text = "Odswiez";
            this.btOdswiezPref.UseVisualStyleBackColor = true;
            this.btOdswiezPref.Click += new System.EventHandler(this.btOdswiezPref_Click);
            // 
            // btZapiszPref
            // 
            this.btZapiszPref.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapiszPref.Location = new System.Drawing.Point(620, 448);
            this.btZapiszPref.Name = "btZapiszPref";
            this.btZapiszPref.Size = new System.Drawing.Size(75, 23);
            this.btZapiszPref.TabIndex = 16;
            this.btZapiszPref.Text = "Zapisz";
            this.btZapiszPref.UseVisualStyleBackColor = true;
            this.btZapiszPref.Click += new System.EventHandler(this.btZapiszPref_Click);
            // 
            // clvPrefiksy
            // 
            this.clvPrefiksy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clvPrefiksy.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvPrefiksy.CheckCascade = true;
            this.clvPrefiksy.CheckedListView = true;
            this.clvPrefiksy.Columns.AddRange(new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader[] {
            this.containerListViewColumnHeader5});
            this.clvPrefiksy.DefaultItemHeight = 20;
            this.clvPrefiksy.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvPrefiksy.FilterTextBox = this.filterTextBox2;
            this.clvPrefiksy.GridLineColor = System.Drawing.Color.Gainsboro;
            this.clvPrefiksy.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.clvPrefiksy.InactiveColors = false;
            this.clvPrefiksy.Location = new System.Drawing.Point(5, 33);
            this.clvPrefiksy.Name = "clvPrefiksy";
            this.clvPrefiksy.RozmiarStrony = 50;
            this.clvPrefiksy.ScrollPoziomyKlawisz = true;
            this.clvPrefiksy.ShowPlusMinus = true;
            this.clvPrefiksy.ShowRootTreeLines = true;
            this.clvPrefiksy.ShowTreeLines = true;
            this.clvPrefiksy.Size = new System.Drawing.Size(770, 408);
            this.clvPrefiksy.TabIndex = 2;
            this.clvPrefiksy.ToolTipNaCalejKolumnie = false;
            this.clvPrefiksy.VScrollBarValue = 0;
            this.clvPrefiksy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.clvPrefiksy_KeyDown);
            // 
            // containerListViewColumnHeader5
            // 
            this.containerListViewColumnHeader5.CustomSortTag = null;
            this.containerListViewColumnHeader5.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader5.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader5.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader5.Tag = null;
            this.containerListViewColumnHeader5.Text = "Prefiks";
            this.containerListViewColumnHeader5.Width = 200;
            // 
            // pOpisProfilu
            // 
            this.pOpisProfilu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOpisProfilu.BackColor = System.Drawing.SystemColors.Control;
            this.pOpisProfilu.Controls.Add(this.edProfil);
            this.pOpisProfilu.Controls.Add(this.label1);
            this.pOpisProfilu.Location = new System.Drawing.Point(267, 4);
            this.pOpisProfilu.Name = "pOpisProfilu";
            this.pOpisProfilu.Size = new System.Drawing.Size(529, 24);
            this.pOpisProfilu.TabIndex = 15;
            this.pOpisProfilu.Visible = false;
            // 
            // edProfil
            // 
            this.edProfil.AutoSize = true;
            this.edProfil.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.edProfil.ForeColor = System.Drawing.Color.MediumBlue;
            this.edProfil.Location = new System.Drawing.Point(136, 5);
            this.edProfil.Name = "edProfil";
            this.edProfil.Size = new System.Drawing.Size(41, 13);
            this.edProfil.TabIndex = 1;
            this.edProfil.Text = "label2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.Color.MediumBlue;
            this.label1.Location = new System.Drawing.Point(16, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Profil podstawowy :";
            // 
            // containerListViewColumnHeader6
            // 
            this.containerListViewColumnHeader6.CustomSortTag = null;
            this.containerListViewColumnHeader6.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader6.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader6.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader6.Tag = null;
            this.containerListViewColumnHeader6.Text = "Uprawienie";
            this.containerListViewColumnHeader6.Width = 200;
            // 
            // containerListViewColumnHeader7
            // 
            this.containerListViewColumnHeader7.CustomSortTag = null;
            this.containerListViewColumnHeader7.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader7.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader7.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader7.Tag = null;
            this.containerListViewColumnHeader7.Text = "opis";
            this.containerListViewColumnHeader7.Width = 280;
            // 
            // containerListViewColumnHeader8
            // 
            this.containerListViewColumnHeader8.CustomSortTag = null;
            this.containerListViewColumnHeader8.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader8.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader8.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader8.Tag = null;
            this.containerListViewColumnHeader8.Text = "kod";
            this.containerListViewColumnHeader8.Width = 50;
            // 
            // FmUzytkownicy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(813, 556);
            this.Controls.Add(this.pOpisProfilu);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.tabControl1);
            this.Name = "FmUzytkownicy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form1";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmUzytkownicy_KeyDown);
            this.cMSUzytkownik.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpUzytkownicy.ResumeLayout(false);
            this.tpUzytkownicy.PerformLayout();
            this.tpGrupy.ResumeLayout(false);
            this.tpGrupy.PerformLayout();
            this.tsObslugaUzytkownika.ResumeLayout(false);
            this.tsObslugaUzytkownika.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.cMSProfile.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tpUprawnienia.ResumeLayout(false);
            this.tpUprawnienia.PerformLayout();
            this.pOpisProfilu.ResumeLayout(false);
            this.pOpisProfilu.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
