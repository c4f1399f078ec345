/*
 * Shows one event's text in a read-only, fill-docked, unwrapped multiline box, and closing the
 * form clears the shared MainForm.g_detailForm field so nothing keeps pointing at the closed
 * window.
 */
using System.Windows.Forms;

namespace QualeNor
{
    //事件详情窗口：只读显示事件的JSON
    public class EventDetailForm : Form
    {
        private TextBox detailTextBox;

        public EventDetailForm()
        {
            InitializeComponent();
        }

        public void SetEventDetail(string detail)
        {
            this.detailTextBox.Text = detail;
        }

        private void EventDetailForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            MainForm.g_detailForm = null;
        }

        private void InitializeComponent()
        {
            this.detailTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // detailTextBox
            // 
            this.detailTextBox.BackColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.detailTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailTextBox.Font = new System.Drawing.Font("Consolas", 10F);
            this.detailTextBox.ForeColor = System.Drawing.Color.White;
            this.detailTextBox.Multiline = true;
            this.detailTextBox.Name = "detailTextBox";
            this.detailTextBox.ReadOnly = true;
            this.detailTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.detailTextBox.WordWrap = false;
            // 
            // EventDetailForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.detailTextBox);
            this.Name = "EventDetailForm";
            this.Text = "Event Details";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EventDetailForm_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
