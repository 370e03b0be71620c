/*
 * Column headers store display settings. Once a header is added to the column collection, it
 * points back to the owning list, so later changes to Text or Width redraw that list. The
 * collection sets this back link only after the base insert, and then redraws the list itself.
 */
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// A column of the list. The sort members are only carried: the list does not sort.
    /// </summary>
    public class ContainerListViewColumnHeader
    {
        private string tekst = "";
        private int szerokosc = 90;

        public string Text
        {
            get { return tekst; }
            set
            {
                // A null value is stored as an empty string, so readers of Text never get null.
                tekst = value ?? "";
                // Before the column is in a collection, ListView is null and no redraw happens.
                ListView?.Przerysuj();
            }
        }

        public int Width
        {
            get { return szerokosc; }
            set
            {
                // The width is not range-checked, so zero or a negative value is stored as given.
                szerokosc = value;
                ListView?.Przerysuj();
            }
        }

        public ContentAlignment TextAlign { get; set; } = ContentAlignment.MiddleLeft;
        public int DisplayIndex { get; set; }
        public object Tag { get; set; }
        public SortDataType SortDataType { get; set; }
        public object CustomSortTag { get; set; }
        public SortOrder InternalSortOrder { get; set; }
        public bool OmitDefaultSortColumnClick { get; set; }
        public bool OmitFixedSortColumn { get; set; }

        /// <summary>
        /// Only the collection's InsertItem sets this.
        /// </summary>
        internal ContainerListView ListView { get; set; }
    }

    public class ContainerListViewColumnHeaderCollection : Collection<ContainerListViewColumnHeader>
    {
        private readonly ContainerListView wlasciciel;

        internal ContainerListViewColumnHeaderCollection(ContainerListView wlasciciel)
        {
            this.wlasciciel = wlasciciel;
        }

        public ContainerListViewColumnHeader Add(string tekst, int szerokosc)
        {
            return Add(tekst, szerokosc, ContentAlignment.MiddleLeft);
        }

        public ContainerListViewColumnHeader Add(string tekst, int szerokosc, ContentAlignment wyrownanie)
        {
            // The initializer runs before the back link exists, so these three settings cause no
            // redraw. The single redraw comes from InsertItem.
            var kolumna = new ContainerListViewColumnHeader { Text = tekst, Width = szerokosc, TextAlign = wyrownanie };
            Add(kolumna);
            return kolumna;
        }

        public void AddRange(ContainerListViewColumnHeader[] kolumny)
        {
            foreach (var kolumna in kolumny)
                Add(kolumna);
        }

        protected override void InsertItem(int indeks, ContainerListViewColumnHeader kolumna)
        {
            // The base insert runs first, so a bad index throws before the back link is set or the
            // list redraws.
            base.InsertItem(indeks, kolumna);
            kolumna.ListView = wlasciciel;
            wlasciciel.Przerysuj();
        }
    }
}
