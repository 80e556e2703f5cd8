/*
 * Shows message boxes. A code found in Messages is replaced by its text, and any other string is
 * shown exactly as given.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SystemClass
{
    /// <summary>
    /// Shows messages to the user, by message code or as given.
    /// </summary>
    public static class GlobalError
    {
        private static readonly Dictionary<string, string> Messages = new Dictionary<string, string>
        {
            { "ExpComp", "Export completed." },
            { "MacroNotFound", "The report holds no macro for this export." },
        };

        public static void Show(string code)
        {
            string text;
            // Example: Show("ExpComp") shows "Export completed.", while Show("Done") shows Done.
            MessageBox.Show(Messages.TryGetValue(code, out text) ? text : code);
        }

        public static void Show(string text, string caption)
        {
            MessageBox.Show(text, caption);
        }
    }
}
