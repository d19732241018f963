/*
 * GetFromXML and SetToXML both read the file through Load. Both walk m_Names and use reflection to
 * match each element name to the CXML public field of the same name. Reading copies the trimmed
 * text of each element that is present and leaves the CXML default for any that are absent.
 * Writing creates missing elements under the root and then saves the whole document.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace evveVio.Base
{
    /// <summary>
    /// Reads and writes the Connection settings of &lt;program folder&gt;\Database.xml.
    /// </summary>
    public class CGetAndSetXML
    {
        /// <summary>
        /// Each name must match a public CXML field exactly. Otherwise GetField returns null and
        /// the reflection call throws, which GetFromXML turns into a null result and SetToXML does
        /// not catch.
        /// </summary>
        static readonly string[] m_Names = { "Server", "Database", "WorkYear", "Password", "UserID", "Authentisation", "DatabaseVersion" };

        string FileName
        {
            get { return Application.StartupPath + "\\" + "Database.xml"; }
        }

        /// <summary>
        /// Null when the file is missing or unreadable.
        /// </summary>
        public CXML GetFromXML()
        {
            try
            {
                XmlDocument doc = Load();
                CXML xml = new CXML();
                foreach (string name in m_Names)
                {
                    // The names are relative paths, so they select direct children of the root
                    // element, whatever the root is called.
                    XmlNode node = doc.DocumentElement.SelectSingleNode(name);
                    if (node != null)
                        typeof(CXML).GetField(name).SetValue(xml, node.InnerText.Trim());
                }
                return xml;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the values of xml and keeps every other element of the file (ApplicationVersion).
        /// </summary>
        public void SetToXML(CXML xml)
        {
            XmlDocument doc;
            try
            {
                doc = Load();
            }
            catch (Exception)
            {
                // A missing or malformed file starts a fresh document with a Connection root, so
                // the save writes only the seven settings.
                doc = new XmlDocument();
                doc.AppendChild(doc.CreateElement("Connection"));
            }
            foreach (string name in m_Names)
            {
                XmlNode node = doc.DocumentElement.SelectSingleNode(name);
                if (node == null)
                    node = doc.DocumentElement.AppendChild(doc.CreateElement(name));
                // A null field is written as an empty element.
                node.InnerText = (string)typeof(CXML).GetField(name).GetValue(xml) ?? string.Empty;
            }
            doc.Save(FileName);
        }

        XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources that the file refers to are not fetched while
            // loading.
            doc.XmlResolver = null;
            doc.Load(FileName);
            return doc;
        }
    }
}
