/*
 * Builds a small fixed-size password dialog in code, taking every text from
 * ClassLanguages.RetornaMensagem so that it follows the chosen language. The caller sets SSenha,
 * and may set IPasswordSize, before calling ShowDialog, and then reads the result. Enter and
 * Escape act as OK and Cancel through AcceptButton and CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace appTIIE
{
    /// <summary>
    /// Asks for the device password before the parameters are sent (btnTX_Click). OK closes the
    /// dialog with DialogResult.OK only when the typed text equals SSenha; Cancel closes it with
    /// DialogResult.Cancel.
    /// </summary>
    public class FormPassword : Form
    {
        private string sSenha = string.Empty;
        private Label lblSenha;
        private TextBox txtSenha;
        private Button btnOK;
        private Button btnCancelar;

        public string SSenha { get => sSenha; set => sSenha = value; }
        /// <summary>
        /// Writes straight through to txtSenha.MaxLength, so it works only after the constructor
        /// has created the box. WinForms treats 0 as no practical limit.
        /// </summary>
        public int IPasswordSize { get => txtSenha.MaxLength; set => txtSenha.MaxLength = value; }

        public FormPassword()
        {
            lblSenha = new Label();
            txtSenha = new TextBox();
            btnOK = new Button();
            btnCancelar = new Button();

            lblSenha.Location = new Point(12, 15);
            lblSenha.Size = new Size(110, 20);
            lblSenha.Text = ClassLanguages.RetornaMensagem("Senha");
            txtSenha.Location = new Point(125, 12);
            txtSenha.Size = new Size(120, 20);
            txtSenha.PasswordChar = '*';
            txtSenha.Name = "txtSenha";
            btnOK.Location = new Point(45, 48);
            btnOK.Size = new Size(95, 28);
            btnOK.Text = "OK";
            btnOK.Name = "btnOK";
            btnOK.Click += btnOK_Click;
            btnCancelar.Location = new Point(150, 48);
            btnCancelar.Size = new Size(95, 28);
            btnCancelar.Text = ClassLanguages.RetornaMensagem("Cancelar");
            // A button with a DialogResult closes a modal dialog without a handler. OK has none,
            // so the dialog closes on OK only when btnOK_Click sets DialogResult itself.
            btnCancelar.DialogResult = DialogResult.Cancel;

            Controls.Add(lblSenha);
            Controls.Add(txtSenha);
            Controls.Add(btnOK);
            Controls.Add(btnCancelar);
            AcceptButton = btnOK;
            CancelButton = btnCancelar;
            ClientSize = new Size(260, 88);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = ClassLanguages.RetornaMensagem("Senha");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An exact, case-sensitive string comparison. The typed text is not trimmed, so a
            // trailing space counts as a wrong password.
            if (txtSenha.Text == sSenha)
            {
                // Setting DialogResult on a modal form closes it, and ShowDialog then returns OK
                // to the caller.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("     " + ClassLanguages.RetornaMensagem("SenhaIncorreta"), ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // After a wrong entry the dialog stays open. Selecting the text lets the next
                // keystrokes replace it.
                txtSenha.SelectAll();
                txtSenha.Focus();
            }
        }
    }
}
