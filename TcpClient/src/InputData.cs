/*
 * A modal one-line text prompt. The caller shows it with ShowDialog; the OK button carries
 * DialogResult.OK, so clicking it closes the form with that result after btnOK_Click has copied
 * the text into returnData. Cancel or Escape closes with DialogResult.Cancel and leaves returnData
 * unchanged.
 */
namespace TcpClient
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Asks for one line of text, a file name for GetFile. On OK the text is in returnData.
    /// </summary>
    public class InputData : Form
    {
        /// <summary>
        /// This stays empty unless OK is clicked, so after a cancelled dialog it holds an empty
        /// string.
        /// </summary>
        public string returnData = string.Empty;
        private TextBox txtData;
        private Button btnOK;
        private Button btnCancel;

        public InputData()
        {
            this.txtData = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.txtData.Location = new Point(12, 12);
            this.txtData.Size = new Size(260, 20);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(116, 42);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(197, 42);
            this.btnCancel.Text = "Cancel";
            // Enter clicks OK and Escape clicks Cancel.
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 77);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "File Name";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // This runs before the form closes, because the modal loop only ends ShowDialog after
            // this Click handler returns.
            this.returnData = this.txtData.Text;
        }
    }
}
