namespace Accounting
{
    /// <summary>
    /// The description a lookup found; empty when it found nothing.
    /// </summary>
    public class CSuccesfullNajde
    {
        public string Opis = string.Empty;
    }
}
