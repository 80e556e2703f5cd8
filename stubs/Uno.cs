// Stand-in for LibreOffice's UNO API (.NET binding: uno, uno.util, unoidl.com.sun.star.*), a host
// program that is not served here. Bootstrap starts no office: the Desktop loads a spreadsheet
// document from a plain text file (its format is in README.md) and storeAsURL writes it back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace uno
{
    public struct Any
    {
        public Any(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}

namespace uno.util
{
    public static class Bootstrap
    {
        public static unoidl.com.sun.star.uno.XComponentContext bootstrap()
        {
            return new unoidl.com.sun.star.uno.Office();
        }
    }
}

namespace unoidl.com.sun.star.uno
{
    public interface XComponentContext
    {
        object getServiceManager();
    }

    internal class Office : XComponentContext, lang.XMultiServiceFactory, frame.XComponentLoader
    {
        public object getServiceManager()
        {
            return this;
        }

        public object createInstance(string serviceName)
        {
            // Only the Desktop is served. Any other service name gives null in this stub, whereas
            // LibreOffice's service manager creates the named service.
            return serviceName == "com.sun.star.frame.Desktop" ? this : null;
        }

        /// <summary>
        /// "_blank" and "_default" load into a new frame. Any other name names a frame, and the
        /// stand-in has none; unless searchFlags holds FrameSearchFlag CREATE (8), nothing loads.
        /// </summary>
        public lang.XComponent loadComponentFromURL(string url, string targetFrameName, int searchFlags, beans.PropertyValue[] arguments)
        {
            if (targetFrameName != "_blank" && targetFrameName != "_default" && (searchFlags & 8) == 0)
                return null;
            return new sheet.SpreadsheetDocument(File.ReadAllLines(new Uri(url).LocalPath));
        }
    }
}

namespace unoidl.com.sun.star.lang
{
    public interface XMultiServiceFactory
    {
        object createInstance(string serviceName);
    }

    public interface XComponent
    {
        void dispose();
    }
}

namespace unoidl.com.sun.star.frame
{
    public interface XComponentLoader
    {
        lang.XComponent loadComponentFromURL(string url, string targetFrameName, int searchFlags, beans.PropertyValue[] arguments);
    }

    public interface XStorable
    {
        void storeAsURL(string url, beans.PropertyValue[] arguments);
    }
}

namespace unoidl.com.sun.star.beans
{
    public class PropertyValue
    {
        public string Name;
        public global::uno.Any Value;
    }
}

namespace unoidl.com.sun.star.container
{
    public interface XNameAccess
    {
        global::uno.Any getByName(string name);
    }
}

namespace unoidl.com.sun.star.table
{
    public class CellRangeAddress
    {
        public int StartRow;
    }

    public interface XCell
    {
        void setValue(double value);
    }

    public interface XCellRange
    {
        XCell getCellByPosition(int column, int row);
    }
}

namespace unoidl.com.sun.star.text
{
    public interface XText
    {
        void setString(string text);
    }
}

namespace unoidl.com.sun.star.util
{
    public interface XSearchDescriptor
    {
        void setSearchString(string searchString);
    }

    public interface XSearchable
    {
        XSearchDescriptor createSearchDescriptor();
        object findFirst(XSearchDescriptor descriptor);
    }
}

namespace unoidl.com.sun.star.sheet
{
    using unoidl.com.sun.star.table;

    public interface XSpreadsheet : XCellRange
    {
    }

    public interface XSpreadsheets : container.XNameAccess
    {
    }

    public interface XSpreadsheetDocument
    {
        XSpreadsheets getSheets();
    }

    public interface XCellRangeAddressable
    {
        CellRangeAddress getRangeAddress();
    }

    /// <summary>
    /// A sheet's cells as text, rows of columns counted from 0 as UNO counts them.
    /// </summary>
    internal class Spreadsheet : XSpreadsheet, util.XSearchable, util.XSearchDescriptor
    {
        internal readonly List<List<string>> Rows = new List<List<string>>();
        private string searchString;

        public XCell getCellByPosition(int column, int row)
        {
            return new Cell(this, column, row);
        }

        public util.XSearchDescriptor createSearchDescriptor()
        {
            // The sheet itself serves as the descriptor, so every descriptor from one sheet shares
            // a single search string. UNO gives a new descriptor on each call.
            return this;
        }

        public void setSearchString(string searchString)
        {
            this.searchString = searchString;
        }

        /// <summary>
        /// The first cell, row by row, whose text holds the search string; null where none does.
        /// </summary>
        public object findFirst(util.XSearchDescriptor descriptor)
        {
            for (int row = 0; row < Rows.Count; row++)
                for (int column = 0; column < Rows[row].Count; column++)
                    if (Rows[row][column].Contains(searchString))
                        return new Cell(this, column, row);
            return null;
        }

        internal void Set(int column, int row, string text)
        {
            while (Rows.Count <= row)
                Rows.Add(new List<string>());
            while (Rows[row].Count <= column)
                Rows[row].Add("");
            Rows[row][column] = text;
        }
    }

    internal class Cell : XCell, text.XText, XCellRangeAddressable
    {
        private readonly Spreadsheet sheet;
        private readonly int column, row;

        internal Cell(Spreadsheet sheet, int column, int row)
        {
            this.sheet = sheet;
            this.column = column;
            this.row = row;
        }

        public void setValue(double value)
        {
            // The number is stored as invariant-culture text. In LibreOffice the cell holds a
            // numeric value instead.
            sheet.Set(column, row, value.ToString(CultureInfo.InvariantCulture));
        }

        public void setString(string text)
        {
            sheet.Set(column, row, text);
        }

        public CellRangeAddress getRangeAddress()
        {
            return new CellRangeAddress { StartRow = row };
        }
    }

    /// <summary>
    /// The file holds each sheet as a line "[name]" followed by its rows, cells parted by tabs.
    /// </summary>
    internal class SpreadsheetDocument : lang.XComponent, XSpreadsheetDocument, XSpreadsheets, frame.XStorable
    {
        private readonly Dictionary<string, Spreadsheet> sheets = new Dictionary<string, Spreadsheet>();

        internal SpreadsheetDocument(string[] lines)
        {
            Spreadsheet sheet = null;
            foreach (string line in lines)
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                    sheets.Add(line.Substring(1, line.Length - 2), sheet = new Spreadsheet());
                else if (sheet != null)
                    sheet.Rows.Add(line.Split('\t').ToList());
            }
        }

        public XSpreadsheets getSheets()
        {
            return this;
        }

        public global::uno.Any getByName(string name)
        {
            Spreadsheet sheet;
            if (!sheets.TryGetValue(name, out sheet))
                throw new KeyNotFoundException("No sheet '" + name + "' in the document.");
            return new global::uno.Any(sheet);
        }

        public void storeAsURL(string url, beans.PropertyValue[] arguments)
        {
            // The arguments are ignored, so a FilterName does not change the output. LibreOffice
            // chooses the file format from it.
            File.WriteAllLines(new Uri(url).LocalPath, sheets.SelectMany(s => new[] { "[" + s.Key + "]" }.Concat(s.Value.Rows.Select(r => string.Join("\t", r)))));
        }

        public void dispose()
        {
            sheets.Clear();
        }
    }
}
