using System;
using NUnit.Framework;

namespace tool.Tests
{
    [TestFixture]
    public class normemex_iniTests : TempDirectory
    {
        [Test]
        public void missing_file_section_or_key_reads_empty()
        {
            normemex_ini500 inif = new normemex_ini500("sysinfo.ini");
            Assert.AreEqual("", inif.IniReadValue("101", "202"));

            inif.IniWriteValue("101", "202", "303");
            Assert.AreEqual("", inif.IniReadValue("999", "202"));
            Assert.AreEqual("", inif.IniReadValue("101", "999"));
        }

        [Test]
        public void writing_a_key_again_replaces_its_value()
        {
            normemex_ini500 inif = new normemex_ini500("sysinfo.ini");
            inif.IniWriteValue("101", "202", "303");
            inif.IniWriteValue("101", "203", "304");
            inif.IniWriteValue("101", "202", "305");

            Assert.AreEqual("305", new normemex_ini500("sysinfo.ini").IniReadValue("101", "202"));
            Assert.AreEqual("304", inif.IniReadValue("101", "203"));
        }

        [Test]
        public void same_key_in_two_sections_keeps_two_values()
        {
            normemex_ini500 inif = new normemex_ini500("sysinfo.ini");
            inif.IniWriteValue("101", "202", "303");
            inif.IniWriteValue("102", "202", "304");
            inif.IniWriteValue("101", "203", "305");

            Assert.AreEqual("303", inif.IniReadValue("101", "202"));
            Assert.AreEqual("304", inif.IniReadValue("102", "202"));
            Assert.AreEqual("305", inif.IniReadValue("101", "203"));
        }

        [Test]
        public void long_value_reads_whole_only_through_the_large_buffer()
        {
            String value = new String('7', 4600);
            new normemex_ini500("sysinfo.ini").IniWriteValue("101", "202", value);

            Assert.AreEqual(value, new normemex_ini30000("sysinfo.ini").IniReadValue("101", "202"));
            Assert.AreEqual(value.Substring(0, 499), new normemex_ini500("sysinfo.ini").IniReadValue("101", "202"));
        }
    }
}
