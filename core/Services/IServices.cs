using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZalmeDor.IServices
{
    public interface ISqlConnectionService
    {
        /// <summary>
        /// The program's one shared connection, open.
        /// </summary>
        SqlConnection SQLConnection { get; }
    }

    public interface IMenuService
    {
        /// <summary>
        /// The loaded menu commands (IMenuCommand) by ID.
        /// </summary>
        Hashtable MenuCommandsTable { get; }
        void BuildMenu(MainMenu mainMenu);
        void BuildMenu(MenuStrip mainMenu);
    }
}
