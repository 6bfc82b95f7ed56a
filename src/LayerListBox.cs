using System.Drawing;
using System.Windows.Forms;

namespace PPaintAnim
{
    // The layer list. Each row shows a visibility mark in its leftmost 16 pixels (a click there
    // toggles the layer) and then the layer name. The top layer is shown first.
    public class LayerListBox : ListBox
    {
        const int RowHeight = 18;
        const int MarkWidth = 16;
        const int MarkSize = 10;

        // The selected row, kept by the owner
        public int curIndex;

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = RowHeight;
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // An empty list draws its focus row with index -1
            if (e.Index < 0)
            {
                return;
            }

            e.DrawBackground();

            // Row r is layer number Items.Count - r - 1
            int layer = Items.Count - e.Index - 1;
            bool visible = ProgramManager.Instance.LayerVisibility[layer];

            // Visibility mark: a box, filled when the layer is visible
            Rectangle mark = new Rectangle(e.Bounds.X + (MarkWidth - MarkSize) / 2, e.Bounds.Y + (e.Bounds.Height - MarkSize) / 2, MarkSize, MarkSize);
            if (visible)
            {
                using (SolidBrush brush = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.FillRectangle(brush, mark);
                }
            }
            using (Pen pen = new Pen(e.ForeColor))
            {
                e.Graphics.DrawRectangle(pen, mark);
            }

            // Layer name, after the mark
            Rectangle text = new Rectangle(e.Bounds.X + MarkWidth + 2, e.Bounds.Y, e.Bounds.Width - MarkWidth - 2, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, text, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);

            e.DrawFocusRectangle();
        }
    }
}
