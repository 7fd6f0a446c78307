using System;
using System.Linq;
using System.Windows.Forms;
using RemoteHandler;
using Xunit;

namespace Tests
{
    public class FormsTests
    {
        [Fact]
        public void NumericUpDownFieldShowsRawOverRatioPlusOffsetAndReportsOnlyUserEdits()
        {
            var field = new NumericUpDownField { Ratio = 10, Offset = 600, Minimum = 0, Maximum = 5000 };
            int raised = 0;
            field.ValueChanged += (s, e) => raised++;
            field.Value = 1234;                       // programmatic: no event
            var box = field.Controls.OfType<NumericUpDown>().Single();
            Assert.Equal(723.4m, box.Value);          // 1234 / 10 + 600
            Assert.Equal(0, raised);

            box.Value = 650m;                         // what a user edit does
            Assert.Equal(1, raised);
            Assert.Equal(500, field.Value);           // (650 - 600) * 10

            field.Options = "0=Off;1=On";             // a choice list replaces the number box
            var list = field.Controls.OfType<ComboBox>().Single();
            field.Value = 1;
            Assert.Equal("On", list.Text);
            list.SelectedIndex = 0;
            Assert.Equal(0, field.Value);
            Assert.Equal(2, raised);
        }
    }
}
