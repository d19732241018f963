/*
 * Event data that carries one boolean, which is set by the constructor and can be changed later
 * through IzlezDaNe.
 */
using System;

namespace Accounting
{
    public class IzlezOdFakturaEventArgs : EventArgs
    {
        bool izlezDaNe = false;

        public IzlezOdFakturaEventArgs(bool izlez)
        {
            izlezDaNe = izlez;
        }
        public bool IzlezDaNe
        {
            get { return izlezDaNe; }
            set { izlezDaNe = value; }
        }
    } 
}
