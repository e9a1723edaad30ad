// Stand-ins for the dialogs that come with Dart PowerTCP's samples, which can't be had: frmConnect
// (server, port and TLS of a TcpModel), frmAbout, and CertificateListForm (picks a certificate from
// the personal stores, CurrentUser\My and LocalMachine\My).
using System;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Dart.Samples
{
    public class frmConnect : Form
    {
        private readonly TcpModel model;
        private readonly TextBox server = new TextBox();
        private readonly NumericUpDown port = new NumericUpDown();
        private readonly CheckBox useSsl = new CheckBox();

        public frmConnect(string title, TcpModel model)
        {
            this.model = model;
            this.Text = title + " - Connect";
            this.server.Text = model.Server;
            this.port.Maximum = 65535;
            this.port.Value = model.Port;
            this.useSsl.Text = "Secure (TLS)";
            this.useSsl.Checked = model.UseSsl;
            Button ok = Dialogs.Layout(this, new Control[] { new Label { Text = "Server" }, this.server, new Label { Text = "Port" }, this.port, this.useSsl }, true);
            ok.Click += new EventHandler(this.ok_Click);
        }

        private void ok_Click(object sender, EventArgs e)
        {
            this.model.Server = this.server.Text.Trim();
            this.model.Port = (int) this.port.Value;
            this.model.UseSsl = this.useSsl.Checked;
        }
    }

    public class frmAbout : Form
    {
        public frmAbout(string title)
        {
            this.Text = "About " + title;
            Dialogs.Layout(this, new Control[] { new Label { Text = title } }, false);
        }
    }

    public class CertificateListForm : Form
    {
        private readonly ListView list = new ListView();

        public CertificateListForm()
        {
            this.Text = "Select a Client Certificate";
            this.list.View = View.Details;
            this.list.FullRowSelect = true;
            this.list.MultiSelect = false;
            this.list.Height = 150;
            this.list.Columns.Add("Issued To", 150);
            this.list.Columns.Add("Issued By", 150);
            this.list.Columns.Add("Expires", 80);
            foreach (StoreLocation location in new StoreLocation[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine })
            {
                X509Store store = new X509Store(StoreName.My, location);
                store.Open(OpenFlags.ReadOnly);
                foreach (X509Certificate2 certificate in store.Certificates)
                {
                    ListViewItem item = new ListViewItem(new string[] { certificate.GetNameInfo(X509NameType.SimpleName, false),
                        Certificate.GetIssuedBy(certificate), certificate.NotAfter.ToShortDateString() });
                    item.Tag = certificate;
                    this.list.Items.Add(item);
                }
                store.Close();
            }
            Button ok = Dialogs.Layout(this, new Control[] { this.list }, true);
            ok.Enabled = false;
            this.list.SelectedIndexChanged += delegate { ok.Enabled = this.list.SelectedItems.Count > 0; };
        }

        public X509Certificate2 SelectedCertificate
        {
            get { return this.list.SelectedItems.Count > 0 ? (X509Certificate2) this.list.SelectedItems[0].Tag : null; }
        }

        public static class Certificate
        {
            /// <summary>The issuer's common name.</summary>
            public static string GetIssuedBy(X509Certificate certificate)
            {
                return new X509Certificate2(certificate).GetNameInfo(X509NameType.SimpleName, true);
            }
        }
    }

    internal static class Dialogs
    {
        /// <summary>Stacks the controls in a fixed dialog with OK (and Cancel) below them; returns OK.</summary>
        internal static Button Layout(Form form, Control[] controls, bool cancel)
        {
            int y = 10;
            foreach (Control control in controls)
            {
                control.Location = new Point(10, y);
                control.Width = controls.Length == 1 ? 400 : 200;
                form.Controls.Add(control);
                y += control.Height + 6;
            }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(10, y + 4) };
            form.Controls.Add(ok);
            form.AcceptButton = ok;
            if (cancel)
            {
                Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(95, y + 4) };
                form.Controls.Add(cancelButton);
                form.CancelButton = cancelButton;
            }
            form.ClientSize = new Size(controls.Length == 1 ? 420 : 220, y + 40);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            return ok;
        }
    }
}
