/*
 * Checks txtNumericControl through its protected focus, leave and key press handlers, called by
 * reflection. On focus it shows three decimals, and on leave it rounds to two. It refuses, and
 * keeps its last value, any number its settings forbid or any text that is not a number. Typing
 * lets through only keys that keep a valid number.
 */
using System;
using System.Windows.Forms;
using Accounting;
using Xunit;
using static evveVio.Tests.ShellTests;

namespace evveVio.Tests
{
    public class NumericControlTests
    {
        /// <summary>
        /// Starts at 5, so a refused entry shows as the value staying at 5.
        /// </summary>
        static txtNumericControl Box(bool allowNegative, bool zeroIsValid)
        {
            txtNumericControl box = new txtNumericControl();
            box.NumericPrecision = 6;
            box.NumericScaleOnFocus = 3;
            box.NumericScaleOnLostFocus = 2;
            box.AllowNegative = allowNegative;
            box.ZeroIsValid = zeroIsValid;
            box.NumericValue = 5m;
            return box;
        }

        static decimal Leave(txtNumericControl box, string typed)
        {
            Call(box, "OnEnter", EventArgs.Empty);
            box.Text = typed;
            Call(box, "OnLeave", EventArgs.Empty);
            return (decimal)box.NumericValue;
        }

        [Fact]
        public void KeepsTheTypedNumberAsADecimalRoundedToItsScale()
        {
            txtNumericControl box = Box(false, true);
            int changes = 0;
            box.NumericValueChanged += delegate { changes++; };
            Call(box, "OnEnter", EventArgs.Empty);
            Assert.Equal("5.000", box.Text);
            // A comma is read as the decimal point. 12.345 is rounded to the leave scale of 2,
            // giving 12.35.
            Assert.Equal(12.35m, Leave(box, "12,345"));
            Assert.Equal("12.35", box.Text);
            Assert.Equal(1, changes);
            Assert.Equal(12.35m, Leave(box, "12.35"));
            // Leaving with the same value again raises no change event.
            Assert.Equal(1, changes);
        }

        [Fact]
        public void RefusesWhatItsSettingsForbid()
        {
            Assert.Equal(5m, Leave(Box(false, true), "-3"));
            Assert.Equal(-3m, Leave(Box(true, true), "-3"));
            Assert.Equal(5m, Leave(Box(false, false), "0"));
            Assert.Equal(0m, Leave(Box(false, true), "0"));
            // Five digits before the point are refused and four are taken, with a precision of 6
            // and a leave scale of 2.
            Assert.Equal(5m, Leave(Box(false, true), "12345.6"));
            Assert.Equal(1234.5m, Leave(Box(false, true), "1234.5"));
            txtNumericControl box = Box(false, true);
            Assert.Equal(5m, Leave(box, "1a"));
            Assert.Equal("5.00", box.Text);
        }

        /// <summary>
        /// Puts the caret at the end and sends one key; Handled set to true means the key was
        /// refused.
        /// </summary>
        static bool Refused(txtNumericControl box, string text, char c)
        {
            box.Text = text;
            box.SelectionStart = text.Length;
            KeyPressEventArgs e = new KeyPressEventArgs(c);
            Call(box, "OnKeyPress", e);
            return e.Handled;
        }

        [Fact]
        public void TypingTakesOnlyANumber()
        {
            txtNumericControl box = Box(false, true);
            Assert.False(Refused(box, "1", '2'));
            Assert.True(Refused(box, "1", 'x'));
            Assert.False(Refused(box, "1", ','));
            // A second decimal point is refused, and a minus sign is refused unless AllowNegative
            // is set.
            Assert.True(Refused(box, "1.5", '.'));
            Assert.True(Refused(box, "", '-'));
            Assert.False(Refused(Box(true, true), "", '-'));
        }
    }
}
