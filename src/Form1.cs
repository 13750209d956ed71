/*
 * Sums weights read from scanned barcodes. Pressing Enter in the text box hands its text to the
 * BarcodeTools parsers in turn, and the net weight from the first parser that accepts it is
 * appended to the weights list. refreshData rebuilds the list box newest first, updates the count
 * and total, and clears the input. Each button handler changes weights and then calls it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace plusWeightCalculator {
    public partial class Form1 : Form
    {
        private BarcodeTools btools = new BarcodeTools();
        List<double> weights = new List<double>();

        public Form1()
        {
            InitializeComponent();            
        }

        private void tbEAN_KeyPress(object sender, KeyPressEventArgs e)
        {            
            // Only Enter starts parsing; every other key is left to the text box as typed input.
            if (e.KeyChar != (char)Keys.Enter) return;
            if (tbEAN.Text == "") return;
            e.Handled = true;
            Info128 info;
            // A 13-digit code starting with 2 is read with three decimals: "2123456012345" takes
            // the digits "01234" and yields 1.234.
            info = btools.parseWeightEAN13(tbEAN.Text, 3);
            if (info == null)            {
                // An EAN-128 result without AI 310 keeps the default netto of 1.
                info = btools.parseEAN128(tbEAN.Text);
            }
            if (info == null)
            {
                info = btools.parseInternalCode(tbEAN.Text, "-");
            }
            if (info == null)            {

                // On a failed scan the text stays selected, so the next scan typed into the box
                // replaces it.
                tbEAN.BackColor = Color.LightCoral;
                tbEAN.SelectAll();
                tbEAN.Focus();

                System.Threading.Thread.Sleep(300);
                System.Media.SystemSounds.Exclamation.Play();
                return;
            }
            weights.Add(info.netto);
            refreshData();
        }

        private void refreshData() {
            lbSeznam.Items.Clear();
            double sum = 0;
            // Reversed so the newest weight is shown first; the removal handler relies on this
            // order.
            foreach (double h in weights.Reverse<double>()) {
                lbSeznam.Items.Add(h.ToString("N3").PadLeft(9));
                sum += h;
            }
            lbCount.Text = weights.Count.ToString();
            lbCelkem.Text = sum.ToString("N3");

            tbEAN.BackColor = Color.LightGreen;
            tbEAN.Text = "";
            tbEAN.Focus();
        }

        private void btnKonec_Click(object sender, EventArgs ev)
        {            
            if (MessageBox.Show("Opravdu ukončit aplikaci?", "Ukončení", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            weights.Clear();
            refreshData();
            tbEAN.Text = "";
            tbEAN.Focus();
            try
            {
                Close();
                Application.Exit();
            }
            catch
            {
            }
		}

        private void lbBtnNul_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Opravdu vynulovat seznam?", "Nulování", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            weights.Clear();
            refreshData();
            tbEAN.Text = "";
            tbEAN.Focus();
        }

        private void btnRemoveZaznam_Click(object sender, EventArgs e)
        {
            if (lbSeznam.SelectedIndex == -1) return;
            if (MessageBox.Show("Opravdu vymazat záznam?", "Výmaz záznamu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            // Converts the reversed list index back: with three weights, selected row 0 removes
            // weights[2], the newest one.
            weights.RemoveAt(weights.Count - lbSeznam.SelectedIndex - 1);
            refreshData();

            tbEAN.Text = "";
            tbEAN.Focus();
        }
    }
}
