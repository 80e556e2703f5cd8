/*
 * Runs the VAT forms in one of three ways, chosen by the first argument and an exact argument
 * count: the com branch opens the VAT form through ShowVatForm, the main branch runs VatFrom, and
 * the analysis branch hosts the Analysis control in a bare form. Any other argument list prints
 * the usage text.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// Does the hosts' part: the COM client's, the main application's and the control host's.
/// </summary>
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        if (args.Length == 13 && args[0] == "com")
        {
            new VatForms.GenerateVatForm().ShowVatForm(args[1], args[2], bool.Parse(args[3]), bool.Parse(args[4]), args[5], args[6], args[7], args[8], args[9], args[10], bool.Parse(args[11]), args[12]);
            // A message loop runs only while ShowVatForm leaves a form open, and it runs on the
            // first such form; with none open the program ends here.
            if (Application.OpenForms.Count > 0)
                Application.Run(Application.OpenForms[0]);
        }
        else if (args.Length >= 3 && args[0] == "main")
        {
            // This is set before the form runs because SetFormLoad looks up the report definition
            // in this folder.
            SystemClass.General.gblstrExecutableDir = args[1];
            Application.Run(args.Length > 3 ? new VatForms.VatFrom(0, args[2], bool.Parse(args[3])) : new VatForms.VatFrom(0, args[2]));
        }
        else if (args.Length == 1 && args[0] == "analysis")
        {
            Form host = new Form { Text = "Analysis" };
            VatForms.Analysis analysis = new VatForms.Analysis { Dock = DockStyle.Fill };
            host.Controls.Add(analysis);
            // GetData is called once the host is shown, after the docked control has been created,
            // and its result goes to standard output.
            host.Shown += (sender, e) => Console.WriteLine(analysis.GetData());
            Application.Run(host);
        }
        else
            Console.Error.WriteLine("usage: VatFormsExample com pComp ReportName InclTax InclFreeTax TinFlag DateFrom DateUpto Path FYFromDate FYToDate ShowDialog ReportTitle\n       VatFormsExample main ExecutableDir ReportName [CheckExcel]\n       VatFormsExample analysis");
    }
}
