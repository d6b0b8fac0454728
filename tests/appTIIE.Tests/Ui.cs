using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The tests share one simulated device and one registry key: none runs in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace appTIIE.Tests
{
    /// <summary>
    /// Drives the program's own forms as the program joins them: private members through
    /// reflection, and modal dialogs (message boxes, the password dialogs, file dialogs, the
    /// report) answered from a timer on the test's thread, so that no test hangs on one.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly HashSet<Form> seen = new HashSet<Form>();

        /// <summary>Captions of the message boxes shown, in order.</summary>
        public readonly List<string> Messages = new List<string>();

        /// <summary>Answers every modal form other than a message box; it must close it.</summary>
        public Action<Form> Answer = form => form.DialogResult = DialogResult.Cancel;

        public Ui()
        {
            // Tests start in Portuguese, the program's own language.
            Registry.CurrentUser.CreateSubKey(@"SOFTWARE\ELECTRON").SetValue("LanguageNumberTIIE", 1);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pt-BR");
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Modal || !form.Visible || !seen.Add(form))
                        continue;
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add(form.Text);
                        form.BeginInvoke(new Action(() => ((Button)form.AcceptButton).PerformClick()));
                    }
                    else
                    {
                        form.BeginInvoke(new Action(() => Answer(form)));
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Shows the main window (its Load runs) and lets the timer's scan identify the device.</summary>
        public FormTIIEv02 OpenIdentified()
        {
            FormTIIEv02 form = Open();
            Pump(() => Field<bool>(form, "bAlreadyIdentified") && Messages.Count > 0, 20);
            Assert.True(Field<bool>(form, "bAlreadyIdentified"), "the device was not identified");
            return form;
        }

        public FormTIIEv02 Open()
        {
            var form = new FormTIIEv02();
            form.Show();
            return form;
        }

        public static void Pump(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>The first control of that name below parent.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>Answers a file dialog with path; gives back the file name it proposed.</summary>
        public static string ChooseFile(Form dialog, string path)
        {
            ComboBox name = All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            string proposed = name.Text;
            name.Text = path;
            ((Button)dialog.AcceptButton).PerformClick();
            return proposed;
        }

        /// <summary>Types into the dialog's boxes (name, text pairs) and presses its OK; cancels it when it stays open.</summary>
        public static void Fill(Form dialog, params string[] boxesAndTexts)
        {
            for (int i = 0; i < boxesAndTexts.Length; i += 2)
                Find<TextBox>(dialog, boxesAndTexts[i]).Text = boxesAndTexts[i + 1];
            Find<Button>(dialog, "btnOK").PerformClick();
            if (dialog.DialogResult == DialogResult.None)
                dialog.DialogResult = DialogResult.Cancel;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                    yield return child;
            }
        }

        private static readonly string[] pageControls = { "nudOffsetLeituraSensor", "nudOffsetSaidaCorrente", "nudRangeMinimo", "nudRangeMaximo",
            "txtPassword", "cmbSaidaCorrente", "cmbVCS", "nudERS", "rdbMDB", "cmbParidade", "rdbPCAPOn" };

        /// <summary>The values of both parameter pages, in the order of blocks 1 and 2.</summary>
        public static object[] PageValues(FormTIIEv02 form)
        {
            return pageControls.Select(name =>
            {
                object control = Field<object>(form, name);
                if (control is NumericUpDown) return (object)((NumericUpDown)control).Value;
                if (control is ComboBox) return ((ComboBox)control).SelectedIndex;
                if (control is RadioButton) return ((RadioButton)control).Checked;
                return ((TextBox)control).Text;
            }).ToArray();
        }

        public static void SetPageValues(FormTIIEv02 form, params object[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                object control = Field<object>(form, pageControls[i]);
                if (control is NumericUpDown) ((NumericUpDown)control).Value = (decimal)values[i];
                else if (control is ComboBox) ((ComboBox)control).SelectedIndex = (int)values[i];
                else if (control is TextBox) ((TextBox)control).Text = (string)values[i];
                else if ((bool)values[i]) ((RadioButton)control).Checked = true;
                else Field<RadioButton>(form, pageControls[i] == "rdbMDB" ? "rdbDNP" : "rdbPCAPOff").Checked = true;
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }
    }
}
