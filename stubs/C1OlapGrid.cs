// Stand-in for ComponentOne's OLAP grid (C1.Win.Olap) and the C1.Win.C1FlexGrid enums it takes,
// which are not served here: a plain grid control holding the settings that are given to it.
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum AllowMergingEnum
    {
        Spill,
        Custom
    }

    public enum DrawModeEnum
    {
        OwnerDraw
    }
}

namespace C1.Win.Olap
{
    using C1.Win.C1FlexGrid;

    public class C1OlapGrid : DataGridView
    {
        public AllowMergingEnum AllowMerging { get; set; }
        public AllowMergingEnum AllowMergingFixed { get; set; }
        public string ColumnInfo { get; set; }
        public DrawModeEnum DrawMode { get; set; }
        public string StyleInfo { get; set; }
        public Color SubtotalBackground { get; set; }
        public new GridRows Rows { get; }

        public C1OlapGrid()
        {
            Rows = new GridRows(this);
        }

        public class GridRows
        {
            private readonly DataGridView grid;

            internal GridRows(DataGridView grid)
            {
                this.grid = grid;
            }

            public int DefaultSize
            {
                get { return grid.RowTemplate.Height; }
                set { grid.RowTemplate.Height = value; }
            }
        }
    }
}
