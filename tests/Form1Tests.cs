/*
 * Drives a live Form1 only through its named controls. Scan puts text into tbEAN and raises an
 * Enter key press, and Click presses a button while a timer answers the confirmation dialog it
 * opens. Results are read from the list and the total labels. Parallel runs are off because the
 * tests share the UI thread, the culture and Application.OpenForms.
 */
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace plusWeightCalculator.Tests
{
    public class Form1Tests : System.IDisposable
    {
        private readonly Form1 form;

        public Form1Tests()
        {
            // Expected texts such as "3,500" depend on the cs-CZ comma separator.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
            form = new Form1();
            // Show and DoEvents let the form finish loading before any test touches its controls.
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private Control Get(string name)
        {
            // Looks only at controls placed directly on the form.
            return form.Controls[name];
        }

        private ListBox List
        {
            get { return (ListBox)Get("lbSeznam"); }
        }

        private void Scan(string code)
        {
            Get("tbEAN").Text = code;
            // OnKeyPress is protected, so reflection raises it as if Enter (char 13) were typed in
            // the field.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Get("tbEAN"), new object[] { new KeyPressEventArgs((char)Keys.Enter) });
        }

        private void Click(string button, DialogResult answer)
        {
            // PerformClick blocks while a modal dialog is open. This timer still ticks inside the
            // dialog's message loop and answers it.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form1));
                // Keeps polling until a form other than Form1 appears.
                if (box == null) return;
                // Stopping first keeps a later tick from answering a second time. If no dialog
                // ever appears, the timer is stopped once PerformClick returns.
                timer.Stop();
                box.DialogResult = answer;
            };
            timer.Start();
            ((Button)Get(button)).PerformClick();
            timer.Stop();
            timer.Dispose();
        }

        private void AssertTotals(string count, string total)
        {
            Assert.Equal(count, Get("lbCount").Text);
            Assert.Equal(total, Get("lbCelkem").Text);
        }

        [Fact]
        public void StartShowsEmptyTotals()
        {
            Assert.True(form.Visible);
            // Before any scan the labels show plain "0", not the "0,000" seen after a reset.
            AssertTotals("0", "0");
        }

        [Fact]
        public void ScanAddsEachKindOfCodeAtTheTop()
        {
            Scan("2123456012508");
            Scan("01095011015300033103001750");
            Scan("-8594000000001-0.500-LOT1");

            // Newest entries appear first, and items are padded, hence Trim. 1.25 + 1.75 + 0.5 =
            // 3.5.
            Assert.Equal(new[] { "0,500", "1,750", "1,250" }, List.Items.Cast<string>().Select(s => s.Trim()));
            AssertTotals("3", "3,500");
            Assert.Equal(System.Drawing.Color.LightGreen, Get("tbEAN").BackColor);
            Assert.Equal("", Get("tbEAN").Text);
        }

        [Fact]
        public void UnreadableCodeTurnsFieldRedAndKeepsList()
        {
            Scan("2123456012508");
            Scan("NESMYSL123");

            var tb = (TextBox)Get("tbEAN");
            Assert.Equal(System.Drawing.Color.LightCoral, tb.BackColor);
            // The rejected text is left selected so the next scan overwrites it.
            Assert.Equal("NESMYSL123", tb.SelectedText);
            Assert.Single(List.Items);
            AssertTotals("1", "1,250");
        }

        [Fact]
        public void VymazatRemovesSelectedEntryOnlyAfterYes()
        {
            Scan("2123456012508");
            Scan("01095011015300033103001750");
            Scan("-8594000000001-0.500-LOT1");

            // With nothing selected, nothing is removed even when Yes is offered.
            Click("btnRemoveZaznam", DialogResult.Yes);
            Assert.Equal(3, List.Items.Count);

            List.SelectedIndex = 0;
            Click("btnRemoveZaznam", DialogResult.No);
            Assert.Equal(3, List.Items.Count);

            List.SelectedIndex = 0;
            // Index 0 is the newest entry (0,500), so 1,750 and 1,250 remain, totalling 3,000.
            Click("btnRemoveZaznam", DialogResult.Yes);
            Assert.Equal(new[] { "1,750", "1,250" }, List.Items.Cast<string>().Select(s => s.Trim()));
            AssertTotals("2", "3,000");
        }

        [Fact]
        public void NulovatEmptiesListAfterYes()
        {
            Scan("2123456012508");
            Scan("2123456012508");

            Click("lbBtnNul", DialogResult.Yes);

            Assert.Empty(List.Items);
            AssertTotals("0", "0,000");
        }

        [Fact]
        public void KonecClearsListAndClosesAfterYes()
        {
            Scan("2123456012508");

            Click("btnKonec", DialogResult.No);
            Assert.True(form.Visible);

            // The list reference is kept so its items can still be checked after the form closes.
            var list = List;
            Click("btnKonec", DialogResult.Yes);
            Assert.Empty(list.Items);
            Assert.False(form.Visible);
        }
    }
}
