using RfidDemo.Properties;
using System;
using System.Windows.Forms;

namespace RfidDemo.AssignUtils
{
    /// <summary>
    /// Modal pop-up sized to its two labels that closes itself after the given number of
    /// milliseconds.
    /// </summary>
    public class NotifyForm : Form
    {
        private Timer _timer;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// milliSeconds becomes the Windows Forms timer interval, which must be at least 1.
        /// </summary>
        public NotifyForm(string title, string message, System.Drawing.Color msgColor, int milliSeconds)
        {
            // Set up the form's basic properties
            InitializeComponent();

            // Set after InitializeComponent so these values replace the designer's title and size.
            this.Text = "Prompt";
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;

            // Create a panel to hold the message
            Panel panel = new Panel
            {
                Dock = DockStyle.Fill,
                Padding = new System.Windows.Forms.Padding(20)
            };

            // Create label for the title
            Label titleLabel = new Label
            {
                Text = title,
                Font = new System.Drawing.Font("Arial", 14, System.Drawing.FontStyle.Bold),
                ForeColor = msgColor,
                AutoSize = true,
                Location = new System.Drawing.Point(0, 10)
            };

            // Create label for the message
            Label messageLabel = new Label
            {
                Text = message,
                Font = new System.Drawing.Font("Arial", 12),
                ForeColor = msgColor,
                AutoSize = true,
                Location = new System.Drawing.Point(0, titleLabel.Height + 30) // Start below the title label
            };

            // Add the labels to the panel
            panel.Controls.Add(titleLabel);
            // Both labels must be added before the client size below is computed from them; label
            // widths 120 and 200 give a client width of 200 + 40 = 240.
            panel.Controls.Add(messageLabel);

            // Add the panel to the form
            this.Controls.Add(panel);

            // Adjust the form size to fit the combined size of the title and message labels
            this.ClientSize = new System.Drawing.Size(Math.Max(titleLabel.Width, messageLabel.Width) + 40,
                                                      messageLabel.Location.Y + messageLabel.Height + 40);

            // Set the timer for closing the form
            _timer = new Timer
            {
                Interval = milliSeconds,
            };
            // Stopping first keeps a second tick from calling Close again while the form is
            // closing.
            _timer.Tick += (s, e) =>
            {
                _timer.Stop();
                this.Close();
            };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Started here and not in the constructor, so the countdown begins when the form is
            // shown.
            _timer.Start(); // Start the timer when the form loads
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // _timer is never added to components, so it is released here and not by Dispose
            // below.
            _timer.Dispose(); // Dispose of the timer when the form closes
            base.OnFormClosed(e);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotifyForm));
            this.SuspendLayout();
            // 
            // NotifyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NotifyForm";
            this.Text = "NotifyForm";
            this.ResumeLayout(false);
        }
    }
}
