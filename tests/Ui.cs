using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace VatForms.Tests
{
    /// <summary>
    /// Answers the modal windows that a form opens, as its user would: notes each message box's
    /// text and closes it, and accepts any other dialog once Dialog has acted on it.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public Action<Form> Dialog = form => { };
        private readonly Timer timer = new Timer { Interval = 20 };

        public Ui()
        {
            timer.Tick += Answer;
            timer.Start();
        }

        private void Answer(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.Close();
                }
                else
                {
                    Dialog(form);
                    ((Button)form.AcceptButton).PerformClick();
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
        }
    }

    /// <summary>
    /// The example's files, laid out as the external form finds them: the report definition and
    /// e-return template in Common beside the program folder, the internal report in the program
    /// folder.
    /// </summary>
    public static class Data
    {
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "VatFormsTests");
        private static readonly string Example = AppDomain.CurrentDomain.BaseDirectory;

        static Data()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "Common"));
            File.Copy(Path.Combine(Example, "VatSummary.xml"), Path.Combine(Dir, "VatSummary.xml"), true);
            Environment.SetEnvironmentVariable("VATFORMS_DATA", Path.Combine(Example, "VatData.xml"));
        }

        /// <summary>
        /// Writes the external report with the given FromToDateFormat, and a fresh template.
        /// </summary>
        public static void WriteExternalReport(string dateFormat)
        {
            File.WriteAllText(Path.Combine(Dir, "Common", "VatReport.xml"), File.ReadAllText(Path.Combine(Example, "VatReport.xml")).Replace("dd/mm/yyyy", dateFormat));
            File.Copy(Path.Combine(Example, "EReturn.ods"), Path.Combine(Dir, "Common", "EReturn.ods"), true);
        }
    }
}
