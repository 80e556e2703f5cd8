namespace BaseForms
{
    /// <summary>
    /// Holds the report that a report window shows. The print settings that the caller passes are
    /// not used by the plain renderer behind c1Report1.
    /// </summary>
    public class Report
    {
        public C1.C1Report.C1Report c1Report1 = new C1.C1Report.C1Report();

        public Report(string PrinterName, string PaperName, bool IsLandscape, bool IsDotMatrix, int Copies, bool IsThermal)
        {
        }
    }

    public static class PrintData
    {
        /// <summary>
        /// Gives each subreport field the report's connection string.
        /// </summary>
        public static void ProvidStrConnToExtraFields(Report objReport)
        {
            foreach (C1.C1Report.Section objSection in objReport.c1Report1.Sections)
                foreach (C1.C1Report.Field objField in objSection.Fields)
                    if (objField.Subreport != null)
                        objField.Subreport.DataSource.ConnectionString = objReport.c1Report1.DataSource.ConnectionString;
        }
    }
}
