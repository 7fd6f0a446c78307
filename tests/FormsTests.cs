/*
 * Checks single forms and helpers without a unit. Each test builds a control or a form, drives it
 * as a user would by setting control values or clicking buttons, and reads back what the control
 * or its register then holds. Find requires exactly one control with the given name anywhere below
 * the parent.
 */
using System;
using System.Collections.Generic;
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
            // The choice list is looked up by raw value, so 1 shows "On". Picking index 0 gives 0
            // and counts as a user edit, which brings raised to 2.
            field.Value = 1;
            Assert.Equal("On", list.Text);
            list.SelectedIndex = 0;
            Assert.Equal(0, field.Value);
            Assert.Equal(2, raised);
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Single throws if the name is missing or is used twice, so a renamed control fails
            // the test.
            return (T)parent.Controls.Find(name, true).Single();
        }

        static LTCDevice.Register Reg(string name, ushort address, string help = "")
        {
            return new LTCDevice.Register { Table = "T", Name = name, Address = address, HelpText = help };
        }

        [Fact]
        public void IntelHexGivesImageInAddressOrderWithExtendedAddressesAndGapsErased()
        {
            string hex = string.Join("\n",
                ":020000040001F9",              // extended linear address 0x0001xxxx
                ":02001000334477",              // 0x10010: 33 44
                ":020000021000EC",              // extended segment address 0x1000 * 16 = 0x10000
                ":020008001122C3",              // 0x10008: 11 22
                ":00000001FF", ":0100000055AA"); // nothing after end of file counts
            // In an Intel HEX record, type 04 sets the upper 16 address bits, type 02 gives a
            // segment that is multiplied by 16, and type 01 ends the file.
            byte[] image = new IntelHexParser.Serializer().Deserialize(hex);

            // Bytes 2 to 7 lie between the two data records, and they read 0xFF.
            Assert.Equal(10, image.Length);                            // 0x10008 .. 0x10011
            Assert.Equal(new byte[] { 0x11, 0x22, 0xFF, 0xFF }, image.Take(4));
            Assert.Equal(new byte[] { 0x33, 0x44 }, image.Skip(8));
            // The same record with its checksum off by one must be refused.
            Assert.Throws<FormatException>(() => new IntelHexParser.Serializer().Deserialize(":020008001122C4"));
        }

        [Fact]
        public void MassParamListRunsScriptLines()
        {
            var form = new MassParamList();
            var written = new List<string>();
            form.ParseCallback += (key, value) => written.Add(key + "=" + value);
            form.Show();
            Find<TextBox>(form, "txtKey").Text = "{Key}";
            Find<TextBox>(form, "txtValue").Text = "70000";
            // The lines starting with //, # or -- are skipped, and so are SLEEP=10 and the line
            // without "=". The trailing ";" is dropped from T.A=5;. Only three lines reach
            // ParseCallback.
            Find<TextBox>(form, "txtParams").Text = "// A=1\n# B=2\n-- C=3\nSLEEP=10\nT.A=5;\nT.Low={Key}-low\nT.High={Key}-high\nT.Key={Key}\nno value";
            Find<Button>(form, "btnSet").PerformClick();
            form.Close();

            // 70000 = 0x1_1170: low half 4464, high half 1; the key itself is no UInt16, so its line is skipped.
            Assert.Equal(new[] { "T.A=5", "T.Low=4464", "T.High=1" }, written);
        }

        [Fact]
        public void TableEditorWritesAnEditedValueIntoItsRegister()
        {
            var register = Reg("Speed", 200);
            register.Value = 7;
            // Setting Registers fills the grid, with the value as text in column 1.
            var editor = new TableEditor { Registers = new List<LTCDevice.Register> { register } };
            var grid = editor.Controls.OfType<DataGridView>().Single();
            var cell = grid.Rows[0].Cells[1];
            Assert.Equal("7", cell.Value);

            cell.Value = "42";
            Assert.Equal(42, register.Value);
            // Text that is not a number is refused, and the cell shows the register's value again.
            cell.Value = "no number";                 // refused: the register keeps its value
            Assert.Equal(42, register.Value);
            Assert.Equal("42", cell.Value);
        }

        [Fact]
        public void SearchFormFiltersByNameHelpTextAndAddress()
        {
            var form = new SearchForm();
            form.Show();
            var registers = new Device(0, 11).GetWritableRegisters();   // the program's list: several hundred
            registers.Last().HelpText = "a quirk of the test";
            form.Registers = registers;
            var grid = form.Controls.OfType<DataGridView>().Single();
            var search = Find<TextBox>(form, "txtSearch");
            // what the grid holds and draws, not the Visible flags alone
            Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => ((Device.Field)r.Cells[0].Value).Address.ToString()).ToArray();

            search.Text = "KeyboardMute";
            Assert.Equal(new[] { "3004" }, shown());
            // Both the row count and the drawn count are 1, so rows that don't match are removed
            // from the grid, not just hidden.
            Assert.Equal(new[] { 1, 1 }, new[] { grid.Rows.Count, grid.DisplayedRowCount(false) });
            // Hovering column 1 of row 0 puts that row's register name and address into the help
            // label.
            ServiceApplicationTests.Call(form, "dataGridView1_CellMouseEnter", null, new DataGridViewCellEventArgs(1, 0));
            Assert.StartsWith("KeyboardSettings.KeyboardMute [3004]", Find<Label>(form, "lblHelpText").Text);   // the row's register
            // The search ignores case and also matches help text.
            search.Text = "QUIRK";
            Assert.Equal(new[] { registers.Last().Address.ToString() }, shown());
            search.Text = "nosuchregister";
            Assert.Equal(new[] { 0, 0 }, new[] { grid.Rows.Count, grid.DisplayedRowCount(false) });
            search.Text = "12";                       // 12 addresses hold 12, and SSIDChar12, PSKChar12
            Assert.Equal(new[] { 14, 14 }, new[] { grid.Rows.Count, shown().Length });
            Assert.Contains("48022", shown());
            search.Text = "";
            // An empty search brings back the full list.
            Assert.Equal(registers.Count, grid.Rows.Count);
            form.Close();
        }
        [Fact]
        public void BLEConnectorButtonsBeforeAConnectionDoNothing()
        {
            var form = new BLEConnectorForm();
            form.Show();
            Find<TextBox>(form, "txtShortCuts").Text = "AT+SCAN";
            // Each button is clicked with no connection open, and the test passes if none of them
            // throws.
            foreach (var name in new[] { "btnDisconnect", "bntGo", "btnCommand" })
                Find<Button>(form, name).PerformClick();
            Find<Panel>(form, "panelBtn").Controls.OfType<Button>().Single().PerformClick();
            form.Close();
        }

        [Fact]
        public void ClosingARunningMotorCalibrationStopsTheTestMode()
        {
            var device = new Device(0, 11);
            var form = new MotorCalibration { Device = device };
            form.Show();
            // Start sets SystemMode to 3, and closing the form must set it back to 0.
            Find<Button>(form, "btnStart").PerformClick();
            Assert.Equal(3, device["SystemControl.SystemMode"].Value);
            form.Close();
            Assert.Equal(0, device["SystemControl.SystemMode"].Value);
        }
    }
}
