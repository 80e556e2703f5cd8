// Stand-in for ComponentOne's print preview control (C1.Win.C1Preview), which is not served here:
// a read-only text box that shows the rendered lines of the report set as its Document.
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
    public class C1PrintPreviewControl : TextBox
    {
        private object document;

        public C1PrintPreviewControl()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = false;
        }

        public object Document
        {
            get { return document; }
            set
            {
                document = value;
                C1.C1Report.C1Report report = value as C1.C1Report.C1Report;
                Lines = report == null ? new string[0] : report.RenderLines().ToArray();
            }
        }
    }
}
