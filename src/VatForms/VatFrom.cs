using System;

namespace VatForms
{
    public partial class VatFrom
    {
        /// <summary>
        /// Puts Data into the cell at ColNo and RowNo, counted from 0 as UNO counts them: numbers as
        /// values, the rest as text.
        /// </summary>
        private void WriteODSCellData(int ColNo, int RowNo, Type DataType, object Data, unoidl.com.sun.star.sheet.XSpreadsheet oSheet)
        {
            unoidl.com.sun.star.table.XCell oCell = oSheet.getCellByPosition(ColNo, RowNo);
            TypeCode code = Type.GetTypeCode(DataType);
            if (code >= TypeCode.SByte && code <= TypeCode.Decimal)
                oCell.setValue((double)GeneralClass.BrironexConvert.ToDecimal(Data));
            else
                ((unoidl.com.sun.star.text.XText)oCell).setString(GeneralClass.BrironexConvert.ToString(Data));
        }
    }
}
