/*
 * Offers two location pickers fed by the web service's wsGetLocations, whose first table must have
 * PKID and LocationName columns. The combo fetches the list once, while it is being constructed,
 * and exposes the chosen PKID. The filter button fetches the list again on every click and keeps
 * the checked PKIDs in dtFilter, a one-column table that is replaced each time the user confirms.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// The location combo: "All" (PKID 0) and the locations that the web service lists.
    /// </summary>
    public class cboLocationHost : FlowLayoutPanel
    {
        private readonly ComboBox cboLocation = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public cboLocationHost(string name, string caption, int labelWidth, int width, bool visible)
        {
            Name = name;
            Visible = visible;
            AutoSize = true;
            WrapContents = false;
            // The service is called during construction, so creating the control waits on it, and
            // a failed call fails the constructor.
            DataTable locations = new wsTrekkerWinServices.wsVatForms().wsGetLocations().Tables[0];
            DataRow all = locations.NewRow();
            all["PKID"] = 0L;
            all["LocationName"] = "All";
            // The All row goes in at index 0, so it is the first entry and the one selected when
            // the list binds.
            locations.Rows.InsertAt(all, 0);
            cboLocation.Width = width;
            cboLocation.DisplayMember = "LocationName";
            cboLocation.ValueMember = "PKID";
            cboLocation.DataSource = locations;
            Controls.Add(new Label { Text = caption, Width = labelWidth, TextAlign = System.Drawing.ContentAlignment.MiddleLeft });
            Controls.Add(cboLocation);
        }

        public object SelectedValue
        {
            // This gives the PKID of the chosen row, which is 0 when All is chosen.
            get { return cboLocation.SelectedValue; }
        }
    }

    /// <summary>
    /// Opens a checked list of the locations; dtFilter holds the PKID of each one checked.
    /// </summary>
    public class btnLocationFilterHost : Button
    {
        public DataTable dtFilter = NewFilter();

        public btnLocationFilterHost(string name, string caption, bool visible)
        {
            Name = name;
            Text = caption + " Filter";
            Visible = visible;
            AutoSize = true;
        }

        private static DataTable NewFilter()
        {
            DataTable filter = new DataTable();
            filter.Columns.Add("PKID", typeof(long));
            return filter;
        }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            // The list is refetched on each click. Earlier checks are restored by matching PKID,
            // not position, so they survive rows being added or reordered.
            DataTable locations = new wsTrekkerWinServices.wsVatForms().wsGetLocations().Tables[0];
            using (Form dlgFilter = new Form { Text = Text, StartPosition = FormStartPosition.CenterParent })
            {
                CheckedListBox lstLocation = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                foreach (DataRow location in locations.Rows)
                    lstLocation.Items.Add(location["LocationName"], dtFilter.Rows.Cast<DataRow>().Any(r => r["PKID"].Equals(location["PKID"])));
                Button btnOK = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                dlgFilter.Controls.Add(lstLocation);
                dlgFilter.Controls.Add(btnOK);
                dlgFilter.AcceptButton = btnOK;
                // Closing without OK returns here and leaves dtFilter as it was.
                if (dlgFilter.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
                // A new table replaces the old one rather than clearing it, so anyone holding the
                // old reference keeps the old selection.
                dtFilter = NewFilter();
                foreach (int index in lstLocation.CheckedIndices)
                    dtFilter.Rows.Add(locations.Rows[index]["PKID"]);
            }
        }
    }
}
