// Stands in for Excel's interop assembly (Microsoft.Office.Interop.Excel), because these machines
// have no Excel. Only the members the program calls exist. In real Excel these types are COM
// interfaces; here they are plain classes, so `new Application()` and the casts compile the same.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// An Excel instance. It shows no window; Visible and Caption are only remembered.
    /// </summary>
    public class Application
    {
        private readonly Workbooks m_Workbooks;

        public Application()
        {
            m_Workbooks = new Workbooks(this);
            Caption = "Microsoft Excel";
        }

        public bool Visible { get; set; }

        public string Caption { get; set; }

        public Workbooks Workbooks
        {
            get { return m_Workbooks; }
        }

        /// <summary>
        /// Closes every open workbook without saving.
        /// </summary>
        public void Quit()
        {
            m_Workbooks.CloseAll();
        }
    }

    /// <summary>
    /// The open workbooks of one Application.
    /// </summary>
    public class Workbooks
    {
        private readonly Application m_Application;
        internal readonly List<Workbook> OpenBooks = new List<Workbook>();

        internal Workbooks(Application application)
        {
            m_Application = application;
        }

        /// <summary>
        /// Opens a workbook file. The file must exist (as in Excel); its content is not read, so
        /// the workbook starts with one empty sheet, "Sheet1". Backslashes in the path are taken
        /// as folder separators. The other arguments, the password too, are accepted and ignored.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null,
            object Format = null, object Password = null, object WriteResPassword = null,
            object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null,
            object Editable = null, object Notify = null, object Converter = null,
            object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            string path = (Filename ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path))
                throw new COMException(string.Format(
                    "'{0}' could not be found. Check the spelling of the file name, and verify that the file location is correct.",
                    Filename), unchecked((int)0x800A03EC));
            Workbook book = new Workbook(this, Path.GetFullPath(path));
            OpenBooks.Add(book);
            return book;
        }

        internal void CloseAll()
        {
            foreach (Workbook book in OpenBooks.ToArray())
                book.Close(false);
        }
    }
}
