/*
 * Dialog that picks a software name, shows its six-character code and saves a registration code
 * against it. Changing the name refreshes the read-only CODE6 box through get_6Code. Saving runs
 * only on a Ctrl+click of SAVE. When compare_regCode accepts the pair, the code writes
 * registration days, then a date record, then a new six-character code.
 */
using System;
using System.Windows.Forms;

namespace tool
{
    public partial class appReg : Form
    {
        encryption temp_e = new encryption();
        decryption temp_d = new decryption();
        normemex_class t = new normemex_class();


        public appReg()
        {
            InitializeComponent();
            this.Text = "NORMEMEX_TOOL_20201021 [经销商：示例经销公司 10000000000]";
        }
        private void buttonEXIT_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_write_Click(object sender, EventArgs e)
        {
            // A SAVE click without Ctrl held does nothing at all.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (comboBox_software.Text.Trim() == "" || textBox_regCode6.Text.Trim() == "")
                {
                    MessageBox.Show("NAME OR CODE ERROR！", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string temp_code6 = textBox_regCode6.Text.Trim();
                string temp_code = textBox_regCode.Text.Trim();
                if (temp_code6 == "" || temp_code == "")
                {
                    MessageBox.Show("CODE6 OR CODE ERROR！", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Nothing is written unless compare_regCode accepts the six-character code
                // together with the typed code.
                if (t.compare_regCode(temp_code6, temp_code))
                {
                    t.set_regDays(temp_code6, temp_code);

                    // The current time is passed in "yyyy-MM-dd HH:mm:ss" form, run through
                    // get_ascii_str with a group size of 3.
                    t.initi_date(comboBox_software.Text, true, "3", true, t.get_ascii_str(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 3));
                    t.initi_6Code(comboBox_software.Text, true, "3", true, t.get_ascii_str(t.get_6random_str(), 3));

                    MessageBox.Show("SUCCESS！", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("ERROR！", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void comboBox_software_TextChanged(object sender, EventArgs e)
        {
            // This runs on every text change, typed or picked, so CODE6 always follows the current
            // name.
            textBox_regCode6.Text = t.get_6Code(comboBox_software.Text, true, "3");
        }




    }
}
