/*
 * Builds a three-row password-change dialog in code. makePasswordBox adds each label and masked
 * box as a pair, 30 pixels apart from row to row. The caller sets SPassword to the current
 * password before ShowDialog and reads SPasswordOut only after an OK result. btnOK_Click checks
 * three things in order: the current password, the digit format of the new one, then that both new
 * entries match. It reports only the first failure.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace appTIIE
{
    /// <summary>
    /// Asks for the current password (it must equal SPassword), the new one and its repeat
    /// (btnPassword_Click). The new password must be 1 to 4 digits, because the caller sends it as
    /// a 16-bit number. Only then OK closes the dialog, with SPasswordOut set to the new password.
    /// </summary>
    public class FormPasswordChange : Form
    {
        private string sPassword = string.Empty;
        private string sPasswordOut = string.Empty;
        private TextBox txtSenhaAtual;
        private TextBox txtNovaSenha;
        private TextBox txtRepitaSenha;
        private Button btnOK;
        private Button btnCancelar;

        public string SPassword { get => sPassword; set => sPassword = value; }
        public string SPasswordOut { get => sPasswordOut; set => sPasswordOut = value; }

        public FormPasswordChange()
        {
            txtSenhaAtual = makePasswordBox("txtSenhaAtual", "SenhaAtual", 12);
            txtNovaSenha = makePasswordBox("txtNovaSenha", "NovaSenha", 42);
            txtRepitaSenha = makePasswordBox("txtRepitaSenha", "RepitaSenha", 72);
            // MaxLength only stops typing past four characters. The regex in btnOK_Click is what
            // keeps out non-digits. The current-password box has no length limit.
            txtNovaSenha.MaxLength = 4;
            txtRepitaSenha.MaxLength = 4;
            btnOK = new Button();
            btnCancelar = new Button();
            btnOK.Location = new Point(115, 108);
            btnOK.Size = new Size(95, 28);
            btnOK.Text = "OK";
            btnOK.Name = "btnOK";
            btnOK.Click += btnOK_Click;
            btnCancelar.Location = new Point(220, 108);
            btnCancelar.Size = new Size(95, 28);
            btnCancelar.Text = ClassLanguages.RetornaMensagem("Cancelar");
            btnCancelar.DialogResult = DialogResult.Cancel;

            Controls.Add(btnOK);
            Controls.Add(btnCancelar);
            AcceptButton = btnOK;
            CancelButton = btnCancelar;
            ClientSize = new Size(330, 148);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = ClassLanguages.RetornaMensagem("Calculator");
        }

        /// <summary>
        /// Adds the label and the box to Controls itself and returns only the box, because the
        /// label is never changed after this. The label sits 3 pixels lower than the box so that
        /// their texts line up.
        /// </summary>
        private TextBox makePasswordBox(string sName, string sMensagem, int iTop)
        {
            Label lbl = new Label();
            lbl.Location = new Point(12, iTop + 3);
            lbl.Size = new Size(190, 20);
            lbl.Text = ClassLanguages.RetornaMensagem(sMensagem);
            TextBox txt = new TextBox();
            txt.Location = new Point(205, iTop);
            txt.Size = new Size(110, 20);
            txt.PasswordChar = '*';
            txt.Name = sName;
            Controls.Add(lbl);
            Controls.Add(txt);
            return txt;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Stays empty when every check passes. Otherwise it holds the message key of the first
            // failed check, which RetornaMensagem then translates.
            string sMensagem = string.Empty;
            if (txtSenhaAtual.Text != sPassword)
            {
                sMensagem = "SenhaIncorreta";
            }
            else if (!Regex.IsMatch(txtNovaSenha.Text, "^[0-9]{1,4}$"))
            {
                // For example, "0123" and "7" pass, while "12a" and an empty box fail. "12345"
                // cannot be typed because of MaxLength.
                sMensagem = "SenhaInvalida";
            }
            else if (txtNovaSenha.Text != txtRepitaSenha.Text)
            {
                // Reached only for a well-formed new password, so this message never hides a
                // format error.
                sMensagem = "SenhasDiferentes";
            }

            if (sMensagem == string.Empty)
            {
                // Set only on success. After Cancel or a failed check, SPasswordOut keeps whatever
                // value it had before.
                sPasswordOut = txtNovaSenha.Text;
                DialogResult = DialogResult.OK;
            }
            else
            {
                // The dialog stays open with the entries kept, so the user can correct them.
                MessageBox.Show("     " + ClassLanguages.RetornaMensagem(sMensagem), ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
