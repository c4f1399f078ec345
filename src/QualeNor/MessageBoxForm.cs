/*
 * Modal dialog that shows the given text and caption and returns when OK or close is pressed.
 */
using System.Windows.Forms;

namespace QualeNor
{
    //模态提示框：标题、内容和OK按钮
    public class MessageBoxForm : Form
    {
        private Label messageLabel;
        private Button okButton;

        public MessageBoxForm()
        {
            InitializeComponent();
        }

        public static DialogResult Show(string text, string caption)
        {
            using (MessageBoxForm form = new MessageBoxForm())
            {
                form.Text = caption;
                form.messageLabel.Text = text;
                // The OK button's DialogResult closes the dialog and returns OK. The using block
                // disposes the form, because ShowDialog does not.
                return form.ShowDialog();
            }
        }

        private void InitializeComponent()
        {
            this.messageLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Padding = new System.Windows.Forms.Padding(12);
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(360, 36);
            this.okButton.Text = "OK";
            // 
            // MessageBoxForm
            // 
            this.AcceptButton = this.okButton;
            this.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.ClientSize = new System.Drawing.Size(360, 200);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.okButton);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
