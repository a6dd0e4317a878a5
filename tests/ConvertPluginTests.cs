/*
 * Runs ConvertPlugin through its interface on XML literals and compares the whole CSV text it
 * writes. Because the plugin writes to a relative file name, each test instance moves the current
 * directory to a new temporary folder. Dispose restores the old directory before deleting the
 * folder.
 */
using System;
using System.IO;
using System.Xml;
using Xunit;

namespace ZENRELOR
{
    /// <summary>
    /// Converts through ConvertPluginInterface in a temporary current directory and reads the CSV back.
    /// </summary>
    public class ConvertPluginTests : IDisposable
    {
        /// <summary>
        /// The blank line before the closing quotes ends the header with a line break, so record
        /// lines can follow it directly and a journal with no records yields exactly this text.
        /// </summary>
        private const string Header = """
            "type","flag","filename","date","amount","company","summary","is_regist_num","account_debit_org","account_debit","subaccount_debit","department_debit","ctax_debit","account_credit_org","account_credit","subaccount_credit","department_credit","ctax_credit"

            """;

        private readonly string previous = Directory.GetCurrentDirectory();
        private readonly string temp = Directory.CreateTempSubdirectory().FullName;

        public ConvertPluginTests()
        {
            Directory.SetCurrentDirectory(temp);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(previous);
            Directory.Delete(temp, true);
        }

        private static string Convert(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            ConvertPluginInterface plugin = new ConvertPlugin();
            plugin.Convert(doc);
            // ReadAllText recognises the UTF-8 byte order mark that the plugin writes and leaves
            // it out of the returned string.
            return File.ReadAllText(plugin.ConverterName + ".csv");
        }

        [Fact]
        public void ConvertWritesHeaderAndOneLinePerRecord()
        {
            string csv = Convert("""
                <journal>
                  <record><date>2026/04/01</date><account_debit_code>601</account_debit_code><account_debit>Supplies</account_debit><account_credit>Cash</account_credit></record>
                  <record><date>2026/04/02</date><account_debit>Travel</account_debit><account_credit_code>102</account_credit_code><account_credit>Bank</account_credit></record>
                </journal>
                """);

            // Each expected account shows its code put in front of the name, so 601 and Supplies
            // give 601Supplies, while absent elements come out as empty fields.
            Assert.Equal(Header + """
                "","","","2026/04/01","","","","","","601Supplies","","","","","Cash","","",""
                "","","","2026/04/02","","","","","","Travel","","","","","102Bank","","",""

                """, csv);
        }

        [Fact]
        public void RecordsAndFieldsFollowTheRules()
        {
            string csv = Convert("""
                <journal>
                  <record><summary>a, "b"
                c</summary><summary>second</summary></record>
                  <group><record><type>nested</type></record></group>
                </journal>
                """);

            // Only the first summary is expected, with its quotes doubled and its line break kept
            // inside the quoted field, and the record nested under group still yields a row.
            Assert.Equal(Header + """
                "","","","","","","a, ""b""
                c","","","","","","","","","","",""
                "nested","","","","","","","","","","","","","","","","",""

                """, csv);
            Assert.Equal(Header, Convert("<journal><month/></journal>"));
        }
    }
}
