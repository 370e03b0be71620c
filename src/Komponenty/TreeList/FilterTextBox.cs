using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// The filter box of a ContainerListView (linked through its FilterTextBox property). Escape
    /// empties a box that holds text.
    /// </summary>
    public class FilterTextBox : TextBox
    {
        private readonly ToolTip podpowiedz = new ToolTip();
        private string tekstPodpowiedzi;

        public string ToolTipEraseText
        {
            get { return tekstPodpowiedzi; }
            set
            {
                tekstPodpowiedzi = value;
                podpowiedz.SetToolTip(this, value);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Escape && Text.Length > 0)
            {
                Text = "";
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                podpowiedz.Dispose();
            base.Dispose(disposing);
        }
    }
}
