/*
 * A small dialog that asks for an extra retention-time margin in minutes and hands it back as a
 * TimeSpan through ExtraRetentionTime.
 */
using System;
using System.Windows.Forms;

namespace ThermoFinniganExtraInclusionListExport
{
    public class IncreaseRetentionTimeWindow : Form
    {
        /// <summary>
        /// The default NumericUpDown range is 0 to 100, and two decimal places allow fractions of a
        /// minute.
        /// </summary>
        private readonly NumericUpDown minutes = new NumericUpDown { Left = 10, Top = 10, DecimalPlaces = 2 };

        public IncreaseRetentionTimeWindow()
        {
            // With this DialogResult, the button closes a modal ShowDialog call with OK, and
            // AcceptButton lets Enter press it.
            var ok = new Button { Text = "OK", Left = 140, Top = 10, DialogResult = DialogResult.OK };
            Text = "Extra retention time (minutes)";
            Width = 360;
            Height = 90;
            Controls.Add(minutes);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public TimeSpan ExtraRetentionTime
        {
            get { return TimeSpan.FromMinutes((double)minutes.Value); }
        }
    }
}
