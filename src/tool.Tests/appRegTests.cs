using System;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NUnit.Framework;

namespace tool.Tests
{
    [TestFixture, RequiresSTA]
    public class appRegTests : TempDirectory
    {
        private static T find<T>(Form form, String name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static String choose(appReg form, String name)
        {
            find<ComboBox>(form, "comboBox_software").SelectedItem = name;
            return find<TextBox>(form, "textBox_regCode6").Text;
        }

        private static String[] store_files()
        {
            String[] files = Directory.GetFiles(".");
            Array.Sort(files);
            return Array.ConvertAll(files, File.ReadAllText);
        }

        [Test]
        public void window_starts_with_its_title_and_names()
        {
            using (appReg form = new appReg())
            {
                form.Show();
                Assert.AreEqual("NORMEMEX_TOOL_20201021 [经销商：示例经销公司 10000000000]", form.Text);
                Assert.AreEqual(13, find<ComboBox>(form, "comboBox_software").Items.Count);
                Assert.Contains("normemex_FF", find<ComboBox>(form, "comboBox_software").Items);
                Assert.IsTrue(find<TextBox>(form, "textBox_regCode6").ReadOnly);
                Assert.IsNotNull(new ComponentResourceManager(typeof(appReg)).GetObject("$this.Icon"));
            }
        }

        [Test]
        public void code6_of_the_store_name_is_six_digits_and_stays()
        {
            String code6;
            using (appReg form = new appReg())
            {
                code6 = choose(form, "normemex_FF");
            }
            StringAssert.IsMatch("^[0-9]{6}$", code6);

            using (appReg form = new appReg())
            {
                Assert.AreEqual(code6, choose(form, "normemex_FF"));
            }
        }

        [Test]
        public void name_with_no_stored_code_shows_the_error_value()
        {
            using (appReg form = new appReg())
            {
                Assert.AreEqual("10000000000", choose(form, "tiger"));
            }
        }

        [Test]
        public void code_not_built_on_code6_is_refused_and_save_without_ctrl_stores_nothing()
        {
            normemex_class t = new normemex_class();
            using (appReg form = new appReg())
            {
                String code6 = choose(form, "normemex_FF");
                Assert.IsFalse(t.compare_regCode(code6, "123456789012345678901234567890"));
                Assert.IsFalse(t.compare_regCode(code6, "123"));

                String[] before = store_files();
                find<TextBox>(form, "textBox_regCode").Text = "123456789012345678901234567890";
                find<Button>(form, "button_write").PerformClick();
                Assert.AreEqual(before, store_files());
            }
        }

        [Test]
        public void exit_closes_the_window()
        {
            appReg form = new appReg();
            form.Show();
            find<Button>(form, "buttonEXIT").PerformClick();
            Assert.IsTrue(form.IsDisposed);
        }

        [Test]
        public void decryption_gives_back_what_get_ascii_str_made()
        {
            String text = "2020-10-21 08:30:00";
            String stored = new normemex_class().get_ascii_str(text, 3);

            Assert.AreEqual(text, new decryption().get_plaintext_str(stored, 3));
            Assert.AreEqual("10000000001", new decryption().get_plaintext_str("12x", 3));
        }
    }
}
