using System.Drawing;
using System.Windows.Forms;

namespace RfidDemo.AssignUtils
{
    /// <summary>
    /// Dark menu look: dark background, white text, a lighter grey behind the hovered or open item.
    /// </summary>
    public class CustomToolStripRenderer : ToolStripProfessionalRenderer
    {
        private static readonly Color backColor = Color.FromArgb(43, 43, 43);
        private static readonly Color selectedColor = Color.FromArgb(80, 80, 80);

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (Brush brush = new SolidBrush(backColor))
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            using (Brush brush = new SolidBrush(backColor))
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            Color color = e.Item.Selected || e.Item.Pressed ? selectedColor : backColor;
            using (Brush brush = new SolidBrush(color))
                e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, e.Item.Size));
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            e.TextColor = Color.White;
            base.OnRenderItemText(e);
        }

        /// <summary>
        /// Gives the drop-downs this renderer and, when one closes, repaints the bar so its item
        /// no longer shows as open.
        /// </summary>
        public void AttachEvents(MenuStrip menuStrip)
        {
            foreach (ToolStripItem item in menuStrip.Items)
            {
                if (item is ToolStripMenuItem menuItem)
                {
                    menuItem.DropDown.Renderer = this;
                    menuItem.DropDownClosed += (s, e) => menuStrip.Invalidate();
                }
            }
        }
    }
}
