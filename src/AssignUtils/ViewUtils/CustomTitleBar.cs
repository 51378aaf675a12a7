using RfidDemo.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RfidDemo.AssignUtils.ViewUtils
{
    /// <summary>
    /// Top-docked 50 px bar. Dragging the bar, its icon or its title moves ParentForm; the buttons
    /// only raise MinimizeClicked and CloseClicked.
    /// </summary>
    public class CustomTitleBar : UserControl
    {
        /// <summary>
        /// Also used as the width of the icon and both buttons.
        /// </summary>
        private const int TitleBarHeight = 50; // Title bar height
        private bool isDragging = false;
        private Point dragStartPoint;

        // Elements in the title bar
        private PictureBox pbIcon;  // Icon
        private Label lblTitle;      // Title
        private Button btnMinimize;  // Minimize button
        private Button btnClose;     // Close button

        /// <summary>
        /// The bar neither minimizes nor closes the form itself; the host form must handle these
        /// events.
        /// </summary>
        public event EventHandler MinimizeClicked; // Event for minimizing
        public event EventHandler CloseClicked;   // Event for closing

        // Custom properties to allow users to set title text and icon
        public string TitleText
        {
            get => lblTitle.Text;
            set => lblTitle.Text = value;
        }

        public Image IconImage
        {
            get => pbIcon.Image;
            set => pbIcon.Image = value;
        }

        public CustomTitleBar()
        {
            // Children must exist before Height is set, because setting it runs OnResize, which
            // positions them.
            InitializeComponents();
            this.Height = TitleBarHeight;
            this.Dock = DockStyle.Top; // Default docking to top of parent control
            this.BackColor = Color.FromArgb(255, 255, 255); // Title background color
            this.BringToFront(); // Bring to front
        }

        // Initialize all the components
        private void InitializeComponents()
        {
            // Icon setup
            pbIcon = new PictureBox
            {
                Size = new Size(48, 48),
                Location = new Point(2, 1),
                Width = TitleBarHeight,  // Icon width based on title height
                Image = Resources.ic_logo, // Default icon (you can customize this)
                SizeMode = PictureBoxSizeMode.StretchImage
            };
            // Width above replaces the Size width, so the icon is 50 × 48. Its mouse events go to
            // shared handlers, since child controls receive the clicks instead of the bar.
            pbIcon.MouseDown += TitleElement_MouseDown;
            pbIcon.MouseMove += TitleElement_MouseMove;
            pbIcon.MouseUp += TitleElement_MouseUp;

            // Title label setup
            lblTitle = new Label
            {
                ForeColor = Color.Black,
                Font = new Font("Arial", 12, FontStyle.Regular),
                AutoSize = true
            };
            lblTitle.MouseDown += TitleElement_MouseDown;
            lblTitle.MouseMove += TitleElement_MouseMove;
            lblTitle.MouseUp += TitleElement_MouseUp;
            // Because it is set explicitly, the label keeps the arrow while the bar switches to
            // SizeAll; the icon has no cursor of its own and follows the bar.
            lblTitle.Cursor = Cursors.Default; // Keep default cursor for delegated dragging

            // Minimize button setup
            btnMinimize = new Button
            {
                Text = "−", // Unicode for minimizing
                Font = new Font("Arial", 15, FontStyle.Bold),
                ForeColor = Color.Gray,
                BackColor = Color.FromArgb(255, 255, 255),
                Size = new Size(40, 40),
                Width = TitleBarHeight,  // Button width based on title height
                Dock = DockStyle.Right,
                FlatStyle = FlatStyle.Flat,
                FlatAppearance = { BorderSize = 0, BorderColor = Color.FromArgb(0, 0, 0, 0) }
            };
            // With no subscriber nothing happens.
            btnMinimize.Click += (s, e) => MinimizeClicked?.Invoke(this, EventArgs.Empty);
            btnMinimize.MouseEnter += (s, e) => btnMinimize.BackColor = Color.FromArgb(230, 230, 230);  // Slight highlight
            btnMinimize.MouseLeave += (s, e) => btnMinimize.BackColor = Color.FromArgb(255, 255, 255);  // Reset

            // Close button setup
            btnClose = new Button
            {
                Text = "×", // Unicode for closing
                Font = new Font("Arial", 15, FontStyle.Bold),
                ForeColor = Color.Gray,
                BackColor = Color.FromArgb(255, 255, 255),
                Size = new Size(40, 40),
                Width = TitleBarHeight,  // Button width based on title height
                Dock = DockStyle.Right,
                FlatStyle = FlatStyle.Flat,
                FlatAppearance = { BorderSize = 0, BorderColor = Color.FromArgb(0, 0, 0, 0) }
            };
            btnClose.Click += (s, e) => CloseClicked?.Invoke(this, EventArgs.Empty);
            btnClose.MouseEnter += (s, e) => btnClose.BackColor = Color.FromArgb(220, 53, 69);  // Red hover color for close button
            btnClose.MouseLeave += (s, e) => btnClose.BackColor = Color.FromArgb(255, 255, 255);  // Reset

            // Add the controls to the user control
            this.Controls.Add(pbIcon);
            this.Controls.Add(lblTitle);
            // Add order sets docking: btnClose, added last, docks first and takes the right edge,
            // with btnMinimize to its left. Swapping these lines swaps the buttons.
            this.Controls.Add(btnMinimize);
            this.Controls.Add(btnClose);
        }

        // Handle resizing events to adjust positions
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // OnResize can run before InitializeComponents, so the children may still be null.
            // With a height of 50 and a label 18 px tall, the title sits at y = 16.
            if (lblTitle != null)
            {
                // Center the title text vertically
                lblTitle.Location = new Point(pbIcon.Right + 10, (Height - lblTitle.Height) / 2);
            }

            if (btnMinimize != null && btnClose != null)
            {
                // Position buttons to the right of the title bar
                btnMinimize.Location = new Point(Width - TitleBarHeight * 2, 10);
                btnClose.Location = new Point(Width - TitleBarHeight, 10);
            }
        }

        // Handle dragging logic on the title bar
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                isDragging = true;
                // Stored in the bar's client coordinates, the same space the child handlers
                // convert to.
                dragStartPoint = e.Location;
                Cursor = Cursors.SizeAll;  // Change cursor to indicate dragging
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Without a ParentForm the drag does nothing.
            if (isDragging && ParentForm != null)
            {
                // Move the form when dragging
                Point newLocation = ParentForm.Location;
                // The bar moves with the form, so after each move the cursor is back at
                // dragStartPoint; keeping the start fixed makes each move the change since the
                // last event. Start (10, 20) and cursor (14, 18) move the form by (+4, -2).
                newLocation.X += e.X - dragStartPoint.X;
                newLocation.Y += e.Y - dragStartPoint.Y;
                ParentForm.Location = newLocation;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing any mouse button ends the drag.
            isDragging = false;
            Cursor = Cursors.Default;  // Restore cursor after dragging
        }

        // Event handlers to allow dragging from elements (icon, title label, etc.)
        private void TitleElement_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag.
            if (e.Button == MouseButtons.Left)
            {
                // Get the title element being clicked on (e.g., title label or icon)
                Control parentControl = sender as Control;
                if (parentControl != null)
                {
                    // Converting through the screen puts a click on a child into bar coordinates;
                    // a click at x = 5 on a label placed at x = 60 becomes x = 65.
                    var globalPoint = parentControl.PointToScreen(e.Location);
                    var localPoint = this.PointToClient(globalPoint);
                    StartDragging(localPoint);  // Start dragging based on local coordinates
                }
            }
        }

        private void TitleElement_MouseMove(object sender, MouseEventArgs e)
        {
            // A pressed child keeps mouse capture, so moves during its drag arrive here rather
            // than in OnMouseMove.
            if (isDragging)
            {
                Control parentControl = sender as Control;
                if (parentControl != null)
                {
                    var globalPoint = parentControl.PointToScreen(e.Location);
                    var localPoint = this.PointToClient(globalPoint);
                    PerformDrag(localPoint);  // Drag based on local coordinates
                }
            }
        }

        private void TitleElement_MouseUp(object sender, MouseEventArgs e)
        {
            StopDragging();
        }

        // Start dragging when mouse is pressed down
        private void StartDragging(Point location)
        {
            isDragging = true;
            dragStartPoint = location; // Store local coordinates for drag
            Cursor = Cursors.SizeAll;  // Set cursor for dragging
        }

        // Perform the drag operation
        private void PerformDrag(Point location)
        {
            if (isDragging && ParentForm != null)
            {
                // Move the form based on the difference between local mouse positions
                Point newLocation = ParentForm.Location;
                newLocation.X += location.X - dragStartPoint.X;
                newLocation.Y += location.Y - dragStartPoint.Y;
                ParentForm.Location = newLocation;
            }
        }

        // Stop dragging when mouse is released
        private void StopDragging()
        {
            isDragging = false;
            Cursor = Cursors.Default;  // Restore default cursor after dragging
        }
    }
}
