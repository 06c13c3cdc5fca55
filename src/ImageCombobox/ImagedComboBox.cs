using System.Drawing;
using System.Windows.Forms;

namespace LANNOLOR.MapSuite.UserControls.Symbology.ImageCombobox
{
    /// <summary>
    /// A drop-down list that draws each ComboBoxItem's image beside its text. Items reads and writes
    /// the combo's own list.
    /// </summary>
    public class ImagedComboBox : ComboBox
    {
        private readonly ComboCollection<ComboBoxItem> _items = new ComboCollection<ComboBoxItem>();

        public ImagedComboBox()
        {
            DrawMode = DrawMode.OwnerDrawVariable;
            _items.ItemsBase = base.Items;
            _items.UpdateItems = (sender, e) => Invalidate();
        }

        public new ComboCollection<ComboBoxItem> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// Removes every item.
        /// </summary>
        public void Clear()
        {
            base.Items.Clear();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                var item = (ComboBoxItem)base.Items[e.Index];
                int left = e.Bounds.Left + 2;
                if (item.Image != null)
                {
                    // The image is scaled to the item's height.
                    int side = e.Bounds.Height - 2;
                    e.Graphics.DrawImage(item.Image, left, e.Bounds.Top + 1, side, side);
                    left += side + 4;
                }
                TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, new Point(left, e.Bounds.Top + 1), e.ForeColor);
            }
            e.DrawFocusRectangle();
        }
    }
}
