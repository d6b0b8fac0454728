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

        public static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(target, value);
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

        public void Dispose()
        {
            timer.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }
    }
}
