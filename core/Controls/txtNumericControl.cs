using System;
using System.Globalization;
using System.Windows.Forms;

namespace Accounting
{
    /// <summary>
    /// A text box for a decimal value. Typing is limited to digits, one decimal point ('.' or ',')
    /// and, with AllowNegative, a leading minus. Leaving the box takes the typed number rounded to
    /// NumericScaleOnLostFocus; a number that is negative without AllowNegative, zero without
    /// ZeroIsValid, longer than NumericPrecision digits or not a number is refused and the previous
    /// value comes back. Read while the box has the focus (a popup accepted with a key), the value
    /// is the typed number by the same rules.
    /// </summary>
    public class txtNumericControl : TextBox
    {
        private decimal m_Value;
        private long m_Precision = 18;
        private long m_ScaleOnFocus = 2;
        private long m_ScaleOnLostFocus = 2;
        private bool m_AllowNegative;
        private bool m_ZeroIsValid = true;

        public event EventHandler NumericValueChanged;

        public object NumericValue
        {
            get
            {
                if (this.Focused)
                    TakeTyped();
                else
                    TakeShown();
                return m_Value;
            }
            set
            {
                // The box shows the new value before NumericValueChanged runs, so a handler that
                // reads the focused box gets this value and not the text it showed before.
                decimal newValue = Convert.ToDecimal(value);
                this.Text = newValue.ToString("F" + (this.Focused ? m_ScaleOnFocus : m_ScaleOnLostFocus), CultureInfo.InvariantCulture);
                Change(newValue);
            }
        }

        public long NumericPrecision
        {
            get { return m_Precision; }
            set { m_Precision = value; }
        }

        public long NumericScaleOnFocus
        {
            get { return m_ScaleOnFocus; }
            set { m_ScaleOnFocus = value; }
        }

        public long NumericScaleOnLostFocus
        {
            get { return m_ScaleOnLostFocus; }
            set { m_ScaleOnLostFocus = value; }
        }

        public bool AllowNegative
        {
            get { return m_AllowNegative; }
            set { m_AllowNegative = value; }
        }

        public bool ZeroIsValid
        {
            get { return m_ZeroIsValid; }
            set { m_ZeroIsValid = value; }
        }

        private string Format(long scale)
        {
            return m_Value.ToString("F" + scale, CultureInfo.InvariantCulture);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            bool point = c == '.' || c == ',';
            if (point && (this.Text.IndexOf('.') >= 0 || this.Text.IndexOf(',') >= 0) && this.SelectionLength < this.TextLength)
                e.Handled = true;
            else if (c == '-')
                e.Handled = !m_AllowNegative || this.SelectionStart != 0 || (this.Text.StartsWith("-") && this.SelectionLength == 0);
            else if (!char.IsDigit(c) && !char.IsControl(c) && !point)
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            TakeShown();
            this.Text = Format(m_ScaleOnFocus);
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            TakeTyped();
            this.Text = Format(m_ScaleOnLostFocus);
            base.OnLeave(e);
        }

        private void TakeTyped()
        {
            decimal typed;
            if (ParseText(out typed))
            {
                typed = Math.Round(typed, (int)m_ScaleOnLostFocus, MidpointRounding.AwayFromZero);
                bool tooLong = Math.Truncate(Math.Abs(typed)).ToString(CultureInfo.InvariantCulture).Length > m_Precision - m_ScaleOnLostFocus;
                if ((typed >= 0 || m_AllowNegative) && (typed != 0 || m_ZeroIsValid) && !tooLong)
                    Change(typed);
            }
        }

        private bool ParseText(out decimal value)
        {
            return decimal.TryParse(this.Text.Trim().Replace(',', '.'), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// A text set in code while the box was not being typed in (a screen loading a record) is
        /// the value the box holds; an empty text is zero.
        /// </summary>
        private void TakeShown()
        {
            decimal shown;
            if (this.Text != Format(m_ScaleOnLostFocus) && this.Text != Format(m_ScaleOnFocus))
                Change(ParseText(out shown) ? shown : 0m);
        }

        private void Change(decimal value)
        {
            if (value == m_Value)
                return;
            m_Value = value;
            if (NumericValueChanged != null)
                NumericValueChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The same numeric text box under the name some screens use.
    /// </summary>
    public class CNumericTextBox : txtNumericControl
    {
    }

    public class maskedtxtControl : MaskedTextBox
    {
    }
}
