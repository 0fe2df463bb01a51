/*
 * Checks that CSComboBox keeps text and value pairs, selects an item by value, and leaves the
 * selection alone when no value matches.
 */
using System.Windows.Forms;
using TallaVia.WindowsFormsTools;
using Xunit;

namespace TallaVia.Tests
{
    public class WindowsFormsToolsTests
    {
        [Fact]
        public void CSComboBoxSelectsByValueAndKeepsTheSelectionForAnAbsentOne()
        {
            using (Form form = new Form())
            {
                CSComboBox combo = new CSComboBox();
                form.Controls.Add(combo);
                form.Show();
                combo.Add("Alba", 1);
                combo.Add("Arad", 2);
                combo.Add("Argeș", "AG");
                combo.Add("Nimic", null);
                Assert.Equal(4, combo.Items.Count);

                // The string 2 finds the item added with the number 2, and SelectedValue gives
                // back the stored int.
                combo.SelectByValue("2");
                Assert.Equal("Arad", combo.Text);
                Assert.Equal(2, combo.SelectedValue);

                // 99 matches no item, so Arad stays selected at index 1.
                combo.SelectByValue(99);
                Assert.Equal(1, combo.SelectedIndex);

                combo.SelectByValue("AG");
                Assert.Equal("Argeș", combo.Text);

                combo.Clear();
                Assert.Equal(0, combo.Items.Count);

                // After Clear, the first item added becomes selected without a call to
                // SelectByValue.
                combo.Add("Bihor", 5);
                Assert.Equal(1, combo.Items.Count);
                Assert.Equal("Bihor", combo.Text);
            }
        }
    }
}
