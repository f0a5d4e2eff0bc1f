/*
 * Runs one prayer-time calculation for the current day when the form is built, then lays out its
 * six results as stacked rows, one themed panel per time, in a window titled with the configured
 * location name. The settings must already be loaded, as Program does before it builds the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace iPrayer
{
    /// <summary>
    /// Shows today's six times for the configured place, each in a panel coloured by its prayer's
    /// theme, with the place's name as the title.
    /// </summary>
    class MainForm : Form
    {
        const int PanelWidth = 240;
        const int PanelHeight = 40;

        public MainForm()
        {
            Location location = new Location();
            CommonCalculation calculation = new CommonCalculation();
            // This must run before the six strings below are read, because they come from this
            // calculation's properties.
            calculation.performCalculation(location, CalculationMethod.SelectedCalculationMethod, new MyDate(DateTime.Now));

            Text = AppSettings.LocationName;
            // Six rows of 40 make a 240 by 240 client area, which the panels fill exactly.
            ClientSize = new Size(PanelWidth, 6 * PanelHeight);
            addPanel(0, "Fajr", calculation.Fajr, Theme.FajirTheme);
            addPanel(1, "Sunrise", calculation.Sunrise, Theme.SunriseTheme);
            addPanel(2, "Thohr", calculation.Thohr, Theme.ThohurTheme);
            addPanel(3, "Aser", calculation.Aser, Theme.AsrTheme);
            addPanel(4, "Magrib", calculation.Magrib, Theme.MagribTheme);
            addPanel(5, "Isha", calculation.Isha, Theme.IshaTheme);
        }

        /// <summary>
        /// The order of the calls sets both each row's vertical position and its index in Controls,
        /// and the form test reads that index back.
        /// </summary>
        void addPanel(int row, string name, string time, Theme theme)
        {
            Panel panel = new Panel();
            panel.SetBounds(0, row * PanelHeight, PanelWidth, PanelHeight);
            panel.BackColor = theme.textBackgroundColor;

            Label label = new Label();
            label.Text = name;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.SetBounds(0, 0, PanelWidth / 2, PanelHeight);
            label.BackColor = theme.labelBackgroundColor;
            label.ForeColor = theme.labelForeColor;

            TextBox text = new TextBox();
            text.ReadOnly = true;
            text.Text = time;
            // The text box takes the right half of the row and is centred vertically, so a box 20
            // high sits at y = (40 - 20) / 2 = 10.
            text.SetBounds(PanelWidth / 2, (PanelHeight - text.Height) / 2, PanelWidth / 2, text.Height);
            text.BackColor = theme.textBackgroundColor;
            text.ForeColor = theme.textForeColor;

            // The label is added before the text box, which makes them Controls[0] and Controls[1]
            // of the panel.
            panel.Controls.Add(label);
            panel.Controls.Add(text);
            Controls.Add(panel);
        }
    }
}
