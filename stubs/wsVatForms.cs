// Stand-in for the web service wsTrekkerWinServices.wsVatForms, a server that can't be had here.
// It computes its answers from a data file of locations and vouchers (its format is in README.md),
// named by the environment variable VATFORMS_DATA, else VatData.xml beside the program.
using System;
using System.Data;
using System.IO;
using System.Linq;

namespace wsTrekkerWinServices
{
    public class wsVatForms
    {
        private static DataSet ReadData()
        {
            DataSet data = new DataSet();
            data.ReadXml(Environment.GetEnvironmentVariable("VATFORMS_DATA") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VatData.xml"));
            return data;
        }

        private static decimal Number(DataRow row, string column)
        {
            return decimal.Parse((string)row[column], System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A table of the locations: PKID and LocationName.
        /// </summary>
        public DataSet wsGetLocations()
        {
            DataTable locations = new DataTable("Location");
            locations.Columns.Add("PKID", typeof(long));
            locations.Columns.Add("LocationName");
            foreach (DataRow row in ReadData().Tables["Location"].Rows)
                locations.Rows.Add((long)Number(row, "PKID"), row["LocationName"]);
            DataSet result = new DataSet();
            result.Tables.Add(locations);
            return result;
        }

        /// <summary>
        /// The vouchers of the period (whole days), of that company (null for any), of that location
        /// (0 for all) and of the filter's locations (where it has rows), with that TIN flag (empty
        /// for all); taxable ones (rate above 0) where InclTax, tax-free ones where InclFreeTax.
        /// </summary>
        private static DataRow[] Vouchers(DateTime DateFrom, DateTime DateUpto, string TinFlag, bool InclTax, bool InclFreeTax, string pComp, long FKLocationID, DataTable dtLocationFilter)
        {
            DataTable vouchers = ReadData().Tables["Voucher"];
            long[] filter = dtLocationFilter == null ? new long[0] : dtLocationFilter.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["PKID"])).ToArray();
            return vouchers.Rows.Cast<DataRow>().Where(v =>
            {
                DateTime date = DateTime.Parse((string)v["Date"], System.Globalization.CultureInfo.InvariantCulture);
                long location = (long)Number(v, "LocationID");
                bool taxable = Number(v, "TaxRate") > 0;
                return date.Date >= DateFrom.Date && date.Date <= DateUpto.Date
                    && (pComp == null || (string)v["Company"] == pComp)
                    && (FKLocationID == 0 || location == FKLocationID)
                    && (filter.Length == 0 || filter.Contains(location))
                    && (string.IsNullOrEmpty(TinFlag) || (string)v["TinFlag"] == TinFlag)
                    && (taxable ? InclTax : InclFreeTax);
            }).ToArray();
        }

        /// <summary>
        /// One row a tax rate: sales and purchases with their tax, and the period's FromDate and ToDate.
        /// </summary>
        public DataSet wsGetVatDetails(DateTime DateFrom, DateTime DateUpto, string TinFlag, bool InclTax, bool InclFreeTax, string pComp, long FKLocationID, DataTable dtLocationFilter)
        {
            DataTable details = new DataTable("VatDetails");
            details.Columns.Add("TaxRate", typeof(decimal));
            foreach (string column in new[] { "SalesAmount", "SalesTax", "PurchaseAmount", "PurchaseTax" })
                details.Columns.Add(column, typeof(decimal));
            details.Columns.Add("FromDate", typeof(DateTime));
            details.Columns.Add("ToDate", typeof(DateTime));
            foreach (IGrouping<decimal, DataRow> rate in Vouchers(DateFrom, DateUpto, TinFlag, InclTax, InclFreeTax, pComp, FKLocationID, dtLocationFilter).GroupBy(v => Number(v, "TaxRate")).OrderBy(g => g.Key))
            {
                decimal[] figures = new decimal[4];
                foreach (DataRow voucher in rate)
                {
                    int at = (string)voucher["Type"] == "S" ? 0 : 2;
                    figures[at] += Number(voucher, "Amount");
                    figures[at + 1] += Math.Round(Number(voucher, "Amount") * rate.Key / 100, 2);
                }
                details.Rows.Add(rate.Key, figures[0], figures[1], figures[2], figures[3], DateFrom.Date, DateUpto.Date);
            }
            DataSet result = new DataSet();
            result.Tables.Add(details);
            return result;
        }

        /// <summary>
        /// The main application's call: every company's vouchers, taxable and tax-free. The stand-in
        /// has no use for the last argument.
        /// </summary>
        public DataSet wsGetVatDetails(DateTime DateFrom, DateTime DateUpto, string TinFlag, long FKLocationID, DataTable dtLocationFilter, bool IsDetail)
        {
            return wsGetVatDetails(DateFrom, DateUpto, TinFlag, true, true, null, FKLocationID, dtLocationFilter);
        }

        /// <summary>
        /// Adds a table "Trading" to ds: the period's Sales, Purchases and GrossProfit.
        /// </summary>
        public void wsGetTradingData(DataSet ds, DateTime DateFrom, DateTime DateUpto, long FKLocationID, DataTable dtLocationFilter)
        {
            DataRow[] vouchers = Vouchers(DateFrom, DateUpto, "", true, true, null, FKLocationID, dtLocationFilter);
            decimal sales = vouchers.Where(v => (string)v["Type"] == "S").Sum(v => Number(v, "Amount"));
            decimal purchases = vouchers.Where(v => (string)v["Type"] != "S").Sum(v => Number(v, "Amount"));
            DataTable trading = ds.Tables.Add("Trading");
            trading.Columns.Add("Sales", typeof(decimal));
            trading.Columns.Add("Purchases", typeof(decimal));
            trading.Columns.Add("GrossProfit", typeof(decimal));
            trading.Rows.Add(sales, purchases, sales - purchases);
        }
    }
}
