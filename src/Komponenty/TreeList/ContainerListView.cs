/*
 * An owner-drawn tree list. Items holds the top items, and each item holds its own children. The
 * rows actually shown are flattened lazily into a cached list. Hidden items, and top items that
 * fail the filter, are skipped there, and the children of an expanded item follow it. ZmianaUkladu
 * or a filter change clears the cache, and the next read rebuilds it together with the scroll bar.
 * OnPaint, the mouse handlers and the key handlers all index that same list from the scroll bar's
 * value. They change the selection only through SetItemSelected. BeginUpdate and EndUpdate nest
 * through a counter that holds back repaints and the selection event, and the last EndUpdate
 * rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// An owner-drawn list with columns whose rows can have children (a tree in the first
    /// column), check boxes and a filter box. Rows are drawn below a header row of the same
    /// height; a vertical scroll bar appears when they do not fit.
    /// </summary>
    public class ContainerListView : Control
    {
        /// <summary>
        /// Width in pixels of one tree level, and also of the expander slot and the check box slot.
        /// Drawing and click hit tests both measure with it, so changing it moves both together.
        /// </summary>
        private const int Wciecie = 16;
        /// <summary>
        /// Claimed as input keys so the form does not use them for dialog navigation. Without Enter
        /// here, Enter would press the form's AcceptButton.
        /// </summary>
        private static readonly Keys[] KlawiszeListy =
            { Keys.Up, Keys.Down, Keys.Enter };

        private readonly VScrollBar pasek = new VScrollBar();
        /// <summary>
        /// Kept in selection order, and zaznaczone[0] is treated as the current row. SelectedItems
        /// wraps this list, so it shows changes without being rebuilt.
        /// </summary>
        private readonly List<ContainerListViewItem> zaznaczone = new List<ContainerListViewItem>();
        /// <summary>
        /// Null means stale. Only the Wiersze getter fills it.
        /// </summary>
        private List<Wiersz> wiersze;
        /// <summary>
        /// Nesting depth of BeginUpdate calls. While it is above zero, repaints and
        /// SelectedItemsChanged are held back.
        /// </summary>
        private int blokada;
        private FilterTextBox filtr;
        /// <summary>
        /// Kept apart from the box so filtering also works with no box attached, and so ResetFilter
        /// can clear it.
        /// </summary>
        private string tekstFiltra = "";

        /// <summary>
        /// A shown row. Linie[j] tells whether the tree line of column j goes on below the row;
        /// its length is the row's depth (one more for every row with ShowRootTreeLines).
        /// </summary>
        private class Wiersz
        {
            public ContainerListViewItem Item;
            /// <summary>
            /// Tree depth, counted from 1 when ShowRootTreeLines is on, so top rows are then
            /// indented one level.
            /// </summary>
            public int Poziom;
            public bool[] Linie;
        }

        public ContainerListView()
        {
            // All drawing happens in OnPaint into a double buffer. Selectable lets Focus()
            // succeed, so key events reach this control.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Columns = new ContainerListViewColumnHeaderCollection(this);
            Items = new ContainerListViewItemCollection(this, null);
            SelectedItems = new ReadOnlyCollection<ContainerListViewItem>(zaznaczone);
            pasek.Dock = DockStyle.Right;
            pasek.Visible = false;
            // Scrolling changes only the first shown row, so the cached rows stay valid and a
            // repaint is enough.
            pasek.ValueChanged += (s, e) => Invalidate();
            Controls.Add(pasek);
        }

        public event EventHandler SelectedItemsChanged;

        public ContainerListViewColumnHeaderCollection Columns { get; }
        public ContainerListViewItemCollection Items { get; }
        public ReadOnlyCollection<ContainerListViewItem> SelectedItems { get; }
        public ContextMenuStrip ItemContextMenu { get; set; }
        public Color BackColorAlternating { get; set; }
        public int DefaultItemHeight { get; set; } = 18;
        public GridLines GridLines { get; set; }
        public Color GridLineColor { get; set; } = Color.Gainsboro;
        public bool CheckedListView { get; set; }
        public bool CheckCascade { get; set; }
        public bool ShowPlusMinus { get; set; }
        public bool ShowTreeLines { get; set; }
        public bool ShowRootTreeLines { get; set; }

        /// <summary>
        /// False: the selection keeps the highlight colour when the list loses focus.
        /// </summary>
        public bool InactiveColors { get; set; }

        public bool FilterStronicowanieObslugaWewnetrzna { get; set; }
        public int RozmiarStrony { get; set; }
        public bool ToolTipNaCalejKolumnie { get; set; }
        public bool ScrollPoziomyKlawisz { get; set; }

        /// <summary>
        /// The box whose text narrows the top rows to those with the text in any column.
        /// </summary>
        public FilterTextBox FilterTextBox
        {
            get { return filtr; }
            set
            {
                if (filtr != null)
                    filtr.TextChanged -= Filtr_TextChanged;
                filtr = value;
                if (filtr != null)
                    filtr.TextChanged += Filtr_TextChanged;
                // Also runs when the box is set to null or to the same box. It re-reads the text
                // and scrolls back to the top.
                Filtr_TextChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The index of the first row shown.
        /// </summary>
        public int VScrollBarValue
        {
            get { return pasek.Value; }
            // Clamped so the last page is full. With 50 rows and 10 per page the value stays
            // within 0..40. With fewer rows than a page it is 0.
            set { pasek.Value = Math.Max(0, Math.Min(value, Wiersze.Count - WierszeNaStronie)); }
        }

        /// <summary>
        /// Looks only at Items and the filter, not at the scroll position, so this is the first
        /// shown top item, not the first row on screen.
        /// </summary>
        public ContainerListViewItem FirstVisibleItem => Items.FirstOrDefault(Pokazany);

        public void BeginUpdate()
        {
            blokada++;
        }

        public void EndUpdate()
        {
            // A call made at depth zero is ignored. Only the call that brings the depth back to
            // zero rebuilds.
            if (blokada > 0 && --blokada == 0)
                ZmianaUkladu();
        }

        public void CollapseAll()
        {
            foreach (var item in Items)
                item.ZwinZPotomkami();
            // Collapsing item by item would not rebuild, so the layout is cleared once after all
            // of them.
            ZmianaUkladu();
        }

        /// <summary>
        /// Empties the filter box and shows every top row again.
        /// </summary>
        /// <param name="pokazZaznaczony">Scrolls the selected row into view afterwards.</param>
        public void ResetFilter(bool pokazZaznaczony)
        {
            if (filtr != null)
                filtr.Text = "";
            tekstFiltra = "";
            ZmianaUkladu();
            // Scrolls to the first selected row, found again in the rebuilt unfiltered list.
            if (pokazZaznaczony && zaznaczone.Count > 0)
                PokazWiersz(zaznaczone[0]);
        }

        /// <summary>
        /// Selecting always raises SelectedItemsChanged, also for a row selected already;
        /// deselecting raises it when the row was selected. Between BeginUpdate and EndUpdate the
        /// event is not raised: a list being filled has no selection to report yet.
        /// </summary>
        public void SetItemSelected(ContainerListViewItem item, bool zaznaczony, bool odznaczPozostale, bool pokaz)
        {
            // Items of another list, or items already taken out of this one, are ignored.
            if (item == null || item.ListView != this)
                return;
            if (zaznaczony)
            {
                if (odznaczPozostale)
                    zaznaczone.Clear();
                if (!zaznaczone.Contains(item))
                    zaznaczone.Add(item);
                if (pokaz)
                    PokazWiersz(item);
            }
            else if (!zaznaczone.Remove(item))
                return;
            Przerysuj();
            if (blokada == 0)
                SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void Przerysuj()
        {
            // While blocked the request is dropped. The final EndUpdate repaints through
            // ZmianaUkladu instead.
            if (blokada == 0)
                Invalidate();
        }

        internal void ZmianaUkladu()
        {
            // Only marks the rows stale. The rebuild happens on the next Wiersze read by paint, a
            // click or a key.
            wiersze = null;
            Przerysuj();
        }

        /// <summary>
        /// Rows taken out of the list leave the selection without an event.
        /// </summary>
        internal void ZmianaStruktury()
        {
            // A removed item's ListView no longer points to this list, and that alone is what
            // drops it from the selection.
            zaznaczone.RemoveAll(i => i.ListView != this);
            ZmianaUkladu();
        }

        private void Filtr_TextChanged(object sender, EventArgs e)
        {
            // A null box gives an empty filter, which shows every visible top item.
            tekstFiltra = filtr?.Text ?? "";
            wiersze = null;
            // Read while the cache is empty, the setter rebuilds rows and scroll bar with the new
            // text and then scrolls to the top.
            VScrollBarValue = 0;
            Przerysuj();
        }

        private bool Pokazany(ContainerListViewItem item)
        {
            // Only top items are filtered: a child is shown when its own Visible is set, because
            // its parent already passed. Matching is a case-insensitive substring search over
            // every subitem. For example, "kow" matches "Kowalski".
            return item.Visible && (item.Rodzic != null || tekstFiltra.Length == 0
                || item.SubItems.Any(s => s.Text.IndexOf(tekstFiltra, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        /// <summary>
        /// The header takes one row. With a client height of 200 and rows of 18, this gives (200 −
        /// 18) / 18 = 10 rows. The result is at least 1, and a zero row height is replaced by 1.
        /// </summary>
        private int WierszeNaStronie => Math.Max(1, (ClientSize.Height - DefaultItemHeight) / Math.Max(1, DefaultItemHeight));

        private List<Wiersz> Wiersze
        {
            get
            {
                if (wiersze == null)
                {
                    wiersze = new List<Wiersz>();
                    // Starting at depth 1 with root lines gives top rows an indent and their own
                    // tree line entry.
                    DodajWiersze(Items, ShowRootTreeLines ? 1 : 0, new bool[0]);
                    UstawPasek();
                }
                return wiersze;
            }
        }

        private void DodajWiersze(ContainerListViewItemCollection kolekcja, int poziom, bool[] linie)
        {
            var pokazane = kolekcja.Where(Pokazany).ToList();
            for (int i = 0; i < pokazane.Count; i++)
            {
                // Depth 0 adds no entry, so top rows without root lines have empty Linie. Deeper
                // rows append true unless they are the last shown sibling, so three shown children
                // get true, true, false. Each row gets its own new array.
                var l = poziom == 0 ? linie : linie.Concat(new[] { i < pokazane.Count - 1 }).ToArray();
                wiersze.Add(new Wiersz { Item = pokazane[i], Poziom = poziom, Linie = l });
                // The children of collapsed items are never visited, so a collapsed parent hides
                // its whole subtree.
                if (pokazane[i].Rozwiniety)
                    DodajWiersze(pokazane[i].Items, poziom + 1, l);
            }
        }

        private void UstawPasek()
        {
            int naStronie = WierszeNaStronie;
            // A WinForms scroll bar reaches at most Maximum − LargeChange + 1, here count − page.
            // That is the same bound VScrollBarValue uses.
            pasek.Maximum = Math.Max(0, wiersze.Count - 1);
            pasek.LargeChange = naStronie;
            pasek.SmallChange = 1;
            // Re-clamped after a rebuild, so a shorter list does not leave the view past its end.
            pasek.Value = Math.Max(0, Math.Min(pasek.Value, wiersze.Count - naStronie));
            // When everything fits, the bar is hidden and its value has already been clamped to 0.
            pasek.Visible = wiersze.Count > naStronie;
        }

        private void PokazWiersz(ContainerListViewItem item)
        {
            // An item not among the shown rows, because it is filtered or under a collapsed
            // parent, causes no scrolling.
            int i = Wiersze.FindIndex(w => w.Item == item);
            if (i < 0)
                return;
            // Scrolls as little as possible. With 10 rows per page, value 5 and target row 20, the
            // value becomes 11, so row 20 is last on the page.
            if (i < pasek.Value)
                VScrollBarValue = i;
            else if (i >= pasek.Value + WierszeNaStronie)
                VScrollBarValue = i - WierszeNaStronie + 1;
        }

        private Wiersz WierszPod(int y)
        {
            if (y < DefaultItemHeight)
                return null;
            // Row index from y below the header. With rows of 18, value 3 and y = 60, the index is
            // 3 + 42 / 18 = 5.
            int i = pasek.Value + (y - DefaultItemHeight) / DefaultItemHeight;
            return i < Wiersze.Count ? Wiersze[i] : null;
        }

        /// <summary>
        /// Columns in display order; without columns one column as wide as the list.
        /// </summary>
        private List<ContainerListViewColumnHeader> Kolumny()
        {
            if (Columns.Count == 0)
                return new List<ContainerListViewColumnHeader> { new ContainerListViewColumnHeader { Width = ClientSize.Width } };
            return Columns.OrderBy(k => k.DisplayIndex).ToList();
        }

        /// <summary>
        /// The column's position in Columns is the subitem index it shows, independent of
        /// DisplayIndex. An unknown column falls back to 0.
        /// </summary>
        private int IndeksKolumny(ContainerListViewColumnHeader kolumna) => Math.Max(0, Columns.IndexOf(kolumna));

        /// <summary>
        /// Where the tree part of the first column starts: the expander, then the box.
        /// </summary>
        private int PoczatekDrzewa(Wiersz w)
        {
            // The widths of the columns displayed before column 0, plus the indent. This must
            // match where RysujDrzewo starts drawing, or clicks will miss the expander and the
            // box.
            return Kolumny().TakeWhile(k => IndeksKolumny(k) != 0).Sum(k => k.Width) + w.Poziom * Wciecie;
        }

        private void PrzelaczPole(ContainerListViewItem item)
        {
            // Checked becomes unchecked. Unchecked and indeterminate both become checked.
            var stan = item.CheckBoxState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            if (!CheckCascade)
            {
                item.CheckBoxState = stan;
                return;
            }
            // Sets the whole subtree, then recomputes ancestors from the nearest upward. For a
            // parent with two children, checking one while the other stays unchecked makes the
            // parent Indeterminate.
            item.UstawStanZPotomkami(stan);
            for (var rodzic = item.Rodzic; rodzic != null; rodzic = rodzic.Rodzic)
            {
                if (rodzic.Items.All(d => d.CheckBoxState == CheckState.Checked))
                    rodzic.CheckBoxState = CheckState.Checked;
                else if (rodzic.Items.All(d => d.CheckBoxState == CheckState.Unchecked))
                    rodzic.CheckBoxState = CheckState.Unchecked;
                else
                    rodzic.CheckBoxState = CheckState.Indeterminate;
            }
            Przerysuj();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Taking focus lets keys arrive and switches the selection to the active highlight
            // colour.
            Focus();
            var w = WierszPod(e.Y);
            if (w == null)
                return;
            // Clicking the only selected row raises no event. Clicking a row within a multiple
            // selection narrows the selection to that row.
            if (zaznaczone.Count != 1 || zaznaczone[0] != w.Item)
                SetItemSelected(w.Item, true, true, true);
            if (e.Button == MouseButtons.Right)
            {
                // A right click first selects the row, so the menu acts on the row under the
                // pointer.
                ItemContextMenu?.Show(this, e.Location);
                return;
            }
            if (e.Button != MouseButtons.Left)
                return;
            // Offset into the tree part. With ShowPlusMinus, the first Wciecie pixels are the
            // expander and the next Wciecie are the check box. For example, at depth 2 with column
            // 0 displayed first, the tree starts at 32. A click at x = 40 gives dx = 8, which hits
            // the expander.
            int dx = e.X - PoczatekDrzewa(w);
            if (ShowPlusMinus)
            {
                if (dx >= 0 && dx < Wciecie && w.Item.MaRozwijanie)
                {
                    if (w.Item.Rozwiniety)
                        w.Item.Collapse();
                    else
                        w.Item.Expand();
                    // A click on the expander never also toggles the check box.
                    return;
                }
                dx -= Wciecie;
            }
            if (CheckedListView && dx >= 0 && dx < Wciecie)
                PrzelaczPole(w.Item);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // A positive delta (wheel up) moves toward the top by the system's lines-per-notch
            // setting. The setter clamps the result.
            VScrollBarValue -= Math.Sign(e.Delta) * SystemInformation.MouseWheelScrollLines;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            var klawisz = keyData & Keys.KeyCode;
            // Escape stays with the form (its Cancel button) unless there is a filter to reset.
            if (klawisz == Keys.Escape)
                return filtr != null;
            // Escape stays with the form (its Cancel button) unless there is a filter to reset.
            return Array.IndexOf(KlawiszeListy, klawisz) >= 0 || base.IsInputKey(keyData);
        }

        /// <summary>
        /// KeyDown handlers see every key first; Up and Down they leave unhandled move the
        /// selection.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || Wiersze.Count == 0)
                return;
            // −1 when nothing is selected or the selected row is not shown. Down then goes to row
            // 0, and Up is clamped to row 0.
            int biezacy = zaznaczone.Count > 0 ? Wiersze.FindIndex(w => w.Item == zaznaczone[0]) : -1;
            int nowy;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    nowy = biezacy - 1;
                    break;
                case Keys.Down:
                    nowy = biezacy + 1;
                    break;
                default:
                    return;
            }
            nowy = Math.Max(0, Math.Min(nowy, Wiersze.Count - 1));
            // At the first or last row the clamp leaves the index unchanged, so no event is
            // raised.
            if (nowy != biezacy)
                SetItemSelected(Wiersze[nowy].Item, true, true, true);
            // Marked handled even at the edges, so Up and Down never reach other handling.
            e.Handled = true;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The rows per page depend on the height, so the scroll bar must be set up again.
            ZmianaUkladu();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // The selection colour depends on focus when InactiveColors is on.
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var lista = Wiersze;
            var kolumny = Kolumny();
            int h = DefaultItemHeight;
            // Rows and header end before the scroll bar when it is shown.
            int szerokosc = ClientSize.Width - (pasek.Visible ? pasek.Width : 0);
            g.Clear(BackColor);

            g.FillRectangle(SystemBrushes.Control, 0, 0, szerokosc, h);
            int x = 0;
            foreach (var k in kolumny)
            {
                var naglowek = new Rectangle(x, 0, k.Width, h);
                ControlPaint.DrawBorder3D(g, naglowek, Border3DStyle.RaisedInner);
                TextRenderer.DrawText(g, k.Text, Font, naglowek, SystemColors.ControlText, Format(k.TextAlign));
                x += k.Width;
            }

            // Draws only from the first shown row to the client bottom. Each row is at least as
            // wide as all columns together, so wide columns still get a background.
            for (int i = pasek.Value, y = h; i < lista.Count && y < ClientSize.Height; i++, y += h)
                RysujWiersz(g, lista[i], i, new Rectangle(0, y, Math.Max(szerokosc, x), h), kolumny);
        }

        private void RysujWiersz(Graphics g, Wiersz w, int nr, Rectangle r, List<ContainerListViewColumnHeader> kolumny)
        {
            var item = w.Item;
            bool zaznaczony = zaznaczone.Contains(item);
            // Striping follows the row's index in the whole list, not its screen position, so a
            // row keeps its stripe while scrolling. An empty BackColorAlternating gives no
            // stripes.
            Color tlo = nr % 2 == 1 && !BackColorAlternating.IsEmpty ? BackColorAlternating : BackColor;
            if (zaznaczony)
                tlo = Focused || !InactiveColors ? SystemColors.Highlight : SystemColors.InactiveCaption;
            // An empty item colour falls back to the control's ForeColor.
            Color tekst = zaznaczony ? SystemColors.HighlightText : item.ForeColor.IsEmpty ? ForeColor : item.ForeColor;
            using (var pedzel = new SolidBrush(tlo))
                g.FillRectangle(pedzel, r);

            using (var siatka = new Pen(GridLineColor))
            {
                int x = r.X;
                foreach (var k in kolumny)
                {
                    var komorka = new Rectangle(x, r.Y, k.Width, r.Height);
                    int indeks = IndeksKolumny(k);
                    // Only the column showing subitem 0 holds the tree, and its text starts after
                    // the tree part.
                    if (indeks == 0)
                        komorka = RysujDrzewo(g, w, komorka);
                    // A column without a matching subitem stays blank.
                    if (indeks < item.SubItems.Count)
                        TextRenderer.DrawText(g, item.SubItems[indeks].Text, Font, komorka, tekst, Format(k.TextAlign));
                    x += k.Width;
                    if (GridLines == GridLines.Vertical || GridLines == GridLines.Both)
                        g.DrawLine(siatka, x - 1, r.Y, x - 1, r.Bottom - 1);
                }
                if (GridLines == GridLines.Horizontal || GridLines == GridLines.Both)
                    g.DrawLine(siatka, r.X, r.Bottom - 1, r.Right, r.Bottom - 1);
            }
        }

        /// <summary>
        /// Draws the tree lines, the expander and the check box of a row; returns the part of the
        /// cell left for the text.
        /// </summary>
        private Rectangle RysujDrzewo(Graphics g, Wiersz w, Rectangle k)
        {
            int srodek = k.Y + k.Height / 2;
            int lewa = k.X + w.Poziom * Wciecie;
            var item = w.Item;
            if (ShowTreeLines)
                using (var pioro = new Pen(SystemColors.GrayText) { DashStyle = DashStyle.Dot })
                {
                    for (int j = 0; j < w.Linie.Length; j++)
                    {
                        // The x of the centre of tree slot j.
                        int lx = k.X + j * Wciecie + Wciecie / 2;
                        // The last entry is the row's own slot, which gets the horizontal
                        // connector to the row.
                        bool wlasna = j == w.Linie.Length - 1;
                        if (w.Linie[j] || wlasna)
                            g.DrawLine(pioro, lx, w == wiersze[0] ? srodek : k.Y, lx, w.Linie[j] ? k.Bottom : srodek);
                        if (wlasna)
                            g.DrawLine(pioro, lx, srodek, lewa + Wciecie - 2, srodek);
                    }
                    // A line from the middle of the row down toward its shown children.
                    if (item.Rozwiniety && item.Items.Any(d => d.Visible))
                        g.DrawLine(pioro, lewa + Wciecie / 2, srodek, lewa + Wciecie / 2, k.Bottom);
                }
            if (ShowPlusMinus)
            {
                if (item.MaRozwijanie)
                {
                    // An 8 by 8 box centred in the slot. A minus is always drawn, and the vertical
                    // stroke added for collapsed items turns it into a plus.
                    var znak = new Rectangle(lewa + Wciecie / 2 - 4, srodek - 4, 8, 8);
                    g.FillRectangle(SystemBrushes.Window, znak);
                    g.DrawRectangle(SystemPens.GrayText, znak);
                    g.DrawLine(SystemPens.ControlText, znak.X + 2, srodek, znak.Right - 2, srodek);
                    if (!item.Rozwiniety)
                        g.DrawLine(SystemPens.ControlText, znak.X + 4, znak.Y + 2, znak.X + 4, znak.Bottom - 2);
                }
                // The slot is reserved even for items without an expander, so the check boxes and
                // text of sibling rows line up.
                lewa += Wciecie;
            }
            if (CheckedListView)
            {
                var pole = new Rectangle(lewa + 1, srodek - 6, 12, 12);
                g.FillRectangle(SystemBrushes.Window, pole);
                g.DrawRectangle(SystemPens.ControlDarkDark, pole);
                if (item.CheckBoxState == CheckState.Checked)
                    using (var pioro = new Pen(SystemColors.ControlText, 2))
                        g.DrawLines(pioro, new[] { new Point(pole.X + 3, srodek), new Point(pole.X + 5, srodek + 3), new Point(pole.X + 9, srodek - 3) });
                else if (item.CheckBoxState == CheckState.Indeterminate)
                    g.FillRectangle(SystemBrushes.ControlDark, pole.X + 3, pole.Y + 3, 7, 7);
                // The check box takes a full slot, which matches the hit test in OnMouseDown.
                lewa += Wciecie;
            }
            // The width is zero when the tree part runs past the column, so nothing overlaps the
            // next column.
            return new Rectangle(lewa, k.Y, Math.Max(0, k.Right - lewa), k.Height);
        }

        private static TextFormatFlags Format(ContentAlignment wyrownanie)
        {
            var flagi = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            // ContentAlignment values are single bits, so a mask tests for any centre alignment,
            // then any right alignment. Anything else stays left-aligned.
            if ((wyrownanie & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                flagi |= TextFormatFlags.HorizontalCenter;
            else if ((wyrownanie & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                flagi |= TextFormatFlags.Right;
            return flagi;
        }
    }
}
