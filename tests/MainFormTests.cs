/*
 * Builds the form from settings reloaded for Makkah and checks it against a separate calculation
 * for the same day. It checks the title, the panel count, and each row's label, time text and
 * theme colours in order.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace iPrayer.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void ShowsTodaysTimesInThemedPanels()
        {
            Settings.Load();
            CommonCalculation calculation = new CommonCalculation();
            // The expected values come from a fresh calculation with today's date, which is the
            // same input the form's constructor uses.
            calculation.performCalculation(new Location(), CalculationMethod.SelectedCalculationMethod, new MyDate(DateTime.Now));
            string[] names = new string[] { "Fajr", "Sunrise", "Thohr", "Aser", "Magrib", "Isha" };
            string[] times = new string[] { calculation.Fajr, calculation.Sunrise, calculation.Thohr, calculation.Aser, calculation.Magrib, calculation.Isha };
            Theme[] themes = new Theme[] { Theme.FajirTheme, Theme.SunriseTheme, Theme.ThohurTheme, Theme.AsrTheme, Theme.MagribTheme, Theme.IshaTheme };

            // The using block disposes the form and its controls once the checks end.
            using (MainForm form = new MainForm())
            {
                Assert.Equal("Makkah", form.Text);
                Assert.Equal(6, form.Controls.Count);
                for (int i = 0; i < 6; i++)
                {
                    // Panel i is row i, and its label and text box are children 0 and 1, matching
                    // the order in which addPanel adds them.
                    Label label = (Label)form.Controls[i].Controls[0];
                    TextBox text = (TextBox)form.Controls[i].Controls[1];
                    Assert.Equal(names[i], label.Text);
                    Assert.Equal(times[i], text.Text);
                    Assert.Equal(themes[i].labelBackgroundColor, label.BackColor);
                    Assert.Equal(themes[i].labelForeColor, label.ForeColor);
                    Assert.Equal(themes[i].textBackgroundColor, text.BackColor);
                    Assert.Equal(themes[i].textForeColor, text.ForeColor);
                }
            }
        }
    }
}
