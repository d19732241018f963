namespace Accounting
{
    /// <summary>
    /// Explicit numeric values; keep them fixed if these states are stored or compared as integers.
    /// </summary>
    public enum DocumentStatus
    {
        /// <summary>
        /// Ako dokumentot e vo state ready
        /// </summary>
        Ready = 0,
        /// <summary>
        /// Ako dokuentot e vo state edit
        /// </summary>
        Edit = 1,
        /// <summary>
        /// AKo dokumentot e vo state new
        /// </summary>
        New = 2,
        /// <summary>
        /// Ako dokumentot e vo state editGeneral
        /// </summary>
        EditGeneral = 3,
        /// <summary>
        /// Ako dokumentot e vo state editStavki
        /// </summary>
        EditStavki = 4,
        /// <summary>
        /// Ako dokumentot e vo state pecati
        /// </summary>
        Pecati = 5,
        /// <summary>
        /// Ako dokumentot e vo state fiskal
        /// </summary>
        Fiskal = 6,
        /// <summary>
        /// Ako dokumentot e vo state storno
        /// </summary>
        Storno = 7,
        /// <summary>
        /// Ako faktura e vo state snimena
        /// </summary>
        Snimena = 8
    }

    /// <summary>
    /// Event handler signature taking IzlezOdFakturaEventArgs.
    /// </summary>
    public delegate void IzlezOdFakturaEventHandler(object source, IzlezOdFakturaEventArgs arg);

    /// <summary>
    /// Whether a button action occurred: nothing or a click.
    /// </summary>
    public enum btnAction
    {
        _Nothing = 0,
        _Click=1
    }

    /// <summary>
    /// Button group mode: normal, editing or creating new.
    /// </summary>
    public enum grpButtonStatus
    {
        _Normal=0,
        _Edit=1,
        _New=2
    }
}
