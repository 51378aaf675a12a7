using RfidDemo.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RfidDemo.AssignUtils.ViewUtils
{
    /// <summary>
    /// Radio button drawn by hand; it clears other CustomRadioButtons only when its parent is a
    /// Panel.
    /// </summary>
    public class CustomRadioButton : RadioButton
    {
        /// <summary>
        /// Public field, so setting it does not repaint; call Invalidate after a change.
        /// </summary>
        public Color checkedColor = Color.Red;  // Color when the RadioButton is checked
        private Color uncheckedColor = Color.Gray; // Color when the RadioButton is unchecked

        public CustomRadioButton()
        {
            // Set styles for custom drawing
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // Attach event for CheckedChanged
            this.CheckedChanged += OnCheckedChanged;
        }

        /// <summary>
        /// Circle is 13 px, 2 px from the left and centered vertically; a height of 23 puts its top
        /// at (23 - 13) / 2 = 5. Text starts at 2 + 13 + 5 = 20.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Get the graphics context for drawing
            Graphics g = e.Graphics;

            // Clear the background
            using (Brush backgroundBrush = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(backgroundBrush, ClientRectangle);
            }

            // Define the size of the circle
            int circleSize = 13;

            // Calculate the rectangle for the circle
            Rectangle circleRect = new Rectangle(2, (Height - circleSize) / 2, circleSize, circleSize);

            // Draw the circle (filled when checked, outlined when unchecked)
            if (Checked)
            {
                // Filled circle in the checked color
                using (Brush brush = new SolidBrush(checkedColor))
                {
                    g.FillEllipse(brush, circleRect);
                }
            }
            else
            {
                // Gray circle when unchecked
                using (Pen pen = new Pen(uncheckedColor))
                {
                    // Unchecked draws only a 1 px outline, so the background shows inside the
                    // circle.
                    g.DrawEllipse(pen, circleRect);
                }
            }

            // Calculate the rectangle for the text
            Rectangle textRect = new Rectangle(circleRect.Right + 5, 0, Width - circleRect.Right - 5, Height);

            // Draw the text
            TextRenderer.DrawText(g, this.Text, Font, textRect, ForeColor, TextFormatFlags.VerticalCenter);
        }

        // Event handler for when the checked state changes
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            // Only the change to checked acts; the buttons cleared below raise CheckedChanged too,
            // but they are unchecked, so nothing recurses.
            if (Checked)
            {
                // Uncheck other radio buttons within the same parent container
                Control parentControl = this.Parent;
                {
                    // Only a Panel parent is handled
                    if (parentControl is Panel parentPanel)
                    {
                        // A parent that is not a Panel, such as a Form or a GroupBox, gets no
                        // clearing from this handler.
                        foreach (Control control in parentPanel.Controls)
                        {
                            if (control is CustomRadioButton customRadioButton && customRadioButton != this)
                            {
                                customRadioButton.Checked = false;
                            }
                        }
                    }
                }
            }
        }
    }
}
