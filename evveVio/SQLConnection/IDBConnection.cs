/*
 * Contract for opening and closing a connection and reading its state.
 */
namespace evveVio.SQLConnection
{
    public interface IDBConnection
    {
        System.Data.ConnectionState Open();

        System.Data.ConnectionState Close();

        System.Data.ConnectionState Status { get; }
    }
}
