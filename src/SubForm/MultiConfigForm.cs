/*
 * Dialog that edits the static MultiConfig settings. The constructor fills the mode box and three
 * text boxes from MultiConfig, and Save writes them back trimmed and then closes. Closing any
 * other way leaves MultiConfig untouched. formState turns false when the dialog closes.
 */
using RfidDemo.AssignUtils;
using RfidDemo.AssignUtils.ViewUtils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RfidDemo.SubForm
{
    /// <summary>
    /// Inventory mode of TagGridForm's Read: Save writes the boxes into MultiConfig.
    /// </summary>
    public class MultiConfigForm : Form
    {
        public Main main;
        public bool formState = true;

        public MultiConfigForm(Main main)
        {
            this.main = main;
            InitializeComponent();
            customTitleBar.TitleText = ControlDevice.getReaderMessage();
            // MultiConfig.multiType is the combo index, 0 EPC, 1 Password EPC and 2 User Memory;
            // setting a value outside -1 to 2 makes the ComboBox throw.
            cB_MultiType.SelectedIndex = MultiConfig.multiType;
            tB_AccessPwd.Text = MultiConfig.accessPwd;
            tB_UserStartAddr.Text = MultiConfig.userStartAddr;
            tB_UserLen.Text = MultiConfig.userLen;
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            // Stores -1 when no mode was picked.
            MultiConfig.multiType = cB_MultiType.SelectedIndex;
            MultiConfig.accessPwd = tB_AccessPwd.Text.Trim();
            MultiConfig.userStartAddr = tB_UserStartAddr.Text.Trim();
            MultiConfig.userLen = tB_UserLen.Text.Trim();
            this.Close();
        }

        private void MultiConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.formState = false;
        }

        // Adds a control with the dialog's colours.
        private T Add<T>(T control, string name, string text, int x, int y, int width) where T : Control
        {
            control.Name = name;
            control.Text = text;
            control.Location = new Point(x, y);
            // Every control is 26 px high; the rows in InitializeComponent are 40 px apart.
            control.Size = new Size(width, 26);
            control.ForeColor = Color.White;
            control.BackColor = Color.Black;
            this.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// Label i sits at y 73 + 40i, 3 px below its field; for example User Len is at 193, beside
        /// tB_UserLen at 190.
        /// </summary>
        private void InitializeComponent()
        {
            this.customTitleBar = new CustomTitleBar { Name = "customTitleBar" };
            this.customTitleBar.MinimizeClicked += (s, e) => this.WindowState = FormWindowState.Minimized;
            this.customTitleBar.CloseClicked += (s, e) => this.Close();
            this.Controls.Add(this.customTitleBar);

            string[] labels = { "Mode", "Access Pwd", "User Start", "User Len" };
            for (int i = 0; i < labels.Length; i++)
                Add(new Label(), "label" + (i + 1), labels[i], 20, 73 + 40 * i, 110);
            cB_MultiType = Add(new ComboBox(), "cB_MultiType", "", 150, 70, 160);
            cB_MultiType.DropDownStyle = ComboBoxStyle.DropDownList;
            cB_MultiType.Items.AddRange(new object[] { "EPC", "Password EPC", "User Memory" });
            tB_AccessPwd = Add(new TextBox(), "tB_AccessPwd", "", 150, 110, 160);
            tB_UserStartAddr = Add(new TextBox(), "tB_UserStartAddr", "", 150, 150, 160);
            tB_UserLen = Add(new TextBox(), "tB_UserLen", "", 150, 190, 160);
            saveBtn = Add(new Button(), "saveBtn", "Save", 150, 230, 160);
            saveBtn.FlatStyle = FlatStyle.Flat;
            saveBtn.ForeColor = Color.FromArgb(255, 235, 60);
            saveBtn.Click += new EventHandler(this.saveBtn_Click);

            this.BackColor = Color.Black;
            this.ClientSize = new Size(340, 280);
            this.Font = new Font("Arial", 10.5F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "MultiConfigForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(this.MultiConfigForm_FormClosing);
        }

        private CustomTitleBar customTitleBar;
        private ComboBox cB_MultiType;
        private TextBox tB_AccessPwd, tB_UserStartAddr, tB_UserLen;
        private Button saveBtn;
    }
}
