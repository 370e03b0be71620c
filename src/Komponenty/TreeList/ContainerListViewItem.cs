using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// A row of the list; its children (Items) are the rows below it in the tree. Text is the
    /// text of the first column (SubItems[0]).
    /// </summary>
    public class ContainerListViewItem
    {
        private bool widoczny = true;
        private CheckState stanPola;
        private Color kolor;
        private NullableBoolean wymusDzieci;

        public ContainerListViewItem(string text)
        {
            SubItems = new ContainerListViewSubItemCollection(this);
            Items = new ContainerListViewItemCollection(null, this);
            Text = text;
        }

        public ContainerListViewSubItemCollection SubItems { get; }
        public ContainerListViewItemCollection Items { get; }
        public int Id { get; set; }
        public object Tag { get; set; }

        public string Text
        {
            get { return SubItems[0].Text; }
            set { SubItems[0].Text = value; }
        }

        /// <summary>
        /// Color.Empty (the default) draws in the list's ForeColor.
        /// </summary>
        public Color ForeColor
        {
            get { return kolor; }
            set
            {
                kolor = value;
                Przerysuj();
            }
        }

        /// <summary>
        /// Set in code it changes this row only; cascading is done by a click on the box.
        /// </summary>
        public CheckState CheckBoxState
        {
            get { return stanPola; }
            set
            {
                stanPola = value;
                Przerysuj();
            }
        }

        /// <summary>
        /// Set by the code that owns the list; the filter box hides rows apart from it.
        /// </summary>
        public bool Visible
        {
            get { return widoczny; }
            set
            {
                widoczny = value;
                ListView?.ZmianaUkladu();
            }
        }

        public NullableBoolean ForceHasChildren
        {
            get { return wymusDzieci; }
            set
            {
                wymusDzieci = value;
                Przerysuj();
            }
        }

        public bool Selected
        {
            get { return ListView != null && ListView.SelectedItems.Contains(this); }
            set { ListView?.SetItemSelected(this, value, true, true); }
        }

        public void Expand()
        {
            Rozwiniety = true;
            ListView?.ZmianaUkladu();
        }

        public void Collapse()
        {
            Rozwiniety = false;
            ListView?.ZmianaUkladu();
        }

        internal bool Rozwiniety { get; set; }
        internal ContainerListViewItemCollection Kolekcja { get; set; }
        internal ContainerListViewItem Rodzic => Kolekcja?.Rodzic;
        internal ContainerListView ListView => Kolekcja?.ListView;
        internal bool MaRozwijanie => wymusDzieci == NullableBoolean.True || Items.Any(d => d.Visible);

        internal void Przerysuj()
        {
            ListView?.Przerysuj();
        }

        internal void UstawStanZPotomkami(CheckState stan)
        {
            stanPola = stan;
            foreach (var dziecko in Items)
                dziecko.UstawStanZPotomkami(stan);
        }

        internal void ZwinZPotomkami()
        {
            Rozwiniety = false;
            foreach (var dziecko in Items)
                dziecko.ZwinZPotomkami();
        }
    }

    public class ContainerListViewSubItem
    {
        private string tekst = "";

        /// <param name="kolumna">The index of the column the text is shown in.</param>
        public ContainerListViewSubItem(int kolumna)
        {
            Kolumna = kolumna;
        }

        public string Text
        {
            get { return tekst; }
            set
            {
                tekst = value ?? "";
                Wlasciciel?.Przerysuj();
            }
        }

        internal int Kolumna { get; }
        internal ContainerListViewItem Wlasciciel { get; set; }
    }

    /// <summary>
    /// The texts of a row by column. Asking for an index past the end adds empty sub-items up to
    /// it; Add puts a sub-item at the index of its column.
    /// </summary>
    public class ContainerListViewSubItemCollection : IEnumerable<ContainerListViewSubItem>
    {
        private readonly List<ContainerListViewSubItem> lista = new List<ContainerListViewSubItem>();
        private readonly ContainerListViewItem wlasciciel;

        internal ContainerListViewSubItemCollection(ContainerListViewItem wlasciciel)
        {
            this.wlasciciel = wlasciciel;
        }

        public int Count => lista.Count;

        public ContainerListViewSubItem this[int indeks]
        {
            get
            {
                Uzupelnij(indeks);
                return lista[indeks];
            }
        }

        public ContainerListViewSubItem Add(ContainerListViewSubItem podpozycja)
        {
            int kolumna = System.Math.Max(0, podpozycja.Kolumna);
            Uzupelnij(kolumna - 1);
            if (kolumna < lista.Count)
                lista[kolumna] = podpozycja;
            else
                lista.Add(podpozycja);
            podpozycja.Wlasciciel = wlasciciel;
            wlasciciel.Przerysuj();
            return podpozycja;
        }

        private void Uzupelnij(int indeks)
        {
            while (lista.Count <= indeks)
                lista.Add(new ContainerListViewSubItem(lista.Count) { Wlasciciel = wlasciciel });
        }

        public IEnumerator<ContainerListViewSubItem> GetEnumerator() => lista.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// The top rows of a list or the children of a row. Adding a row takes it out of the
    /// collection it was in; rows taken out leave the selection.
    /// </summary>
    public class ContainerListViewItemCollection : Collection<ContainerListViewItem>
    {
        private readonly ContainerListView wlasciciel;

        internal ContainerListViewItemCollection(ContainerListView wlasciciel, ContainerListViewItem rodzic)
        {
            this.wlasciciel = wlasciciel;
            Rodzic = rodzic;
        }

        internal ContainerListViewItem Rodzic { get; }
        internal ContainerListView ListView => wlasciciel ?? Rodzic?.ListView;

        public ContainerListViewItem Add(string text)
        {
            var item = new ContainerListViewItem(text);
            Add(item);
            return item;
        }

        protected override void InsertItem(int indeks, ContainerListViewItem item)
        {
            if (item.Kolekcja != null)
                item.Kolekcja.Remove(item);
            base.InsertItem(System.Math.Min(indeks, Count), item);
            item.Kolekcja = this;
            ListView?.ZmianaStruktury();
        }

        protected override void SetItem(int indeks, ContainerListViewItem item)
        {
            RemoveAt(indeks);
            Insert(indeks, item);
        }

        protected override void RemoveItem(int indeks)
        {
            var lv = ListView;
            this[indeks].Kolekcja = null;
            base.RemoveItem(indeks);
            lv?.ZmianaStruktury();
        }

        protected override void ClearItems()
        {
            var lv = ListView;
            foreach (var item in this)
                item.Kolekcja = null;
            base.ClearItems();
            lv?.ZmianaStruktury();
        }
    }
}
