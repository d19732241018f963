/*
 * Signature for subscribers to the form's working-year event, which receive the outcome flag.
 */
namespace evveVio.Database
{
    public delegate void CreateDatabaseEventHandler(object sender, CreateDatabaseEventArgs arg);
}
