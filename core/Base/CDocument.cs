namespace evveVio.Base
{
    /// <summary>
    /// A numbered document; its number starts empty, never null.
    /// </summary>
    public class CDocument
    {
        public string Broj { get; set; } = string.Empty;
    }
}
