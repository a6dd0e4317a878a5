/*
 * Writes journal data to a CSV file named after the converter. The XML document is wrapped in
 * ConvertDataForPlugin, a fixed header row is written, and then one row is written per detail
 * taken by index. Each row goes through WriteLine, which quotes every field. The file is created
 * with truncation and is closed by the using block before Convert returns.
 */
using System.IO;
using System.Text;
using System.Xml;

namespace ZENRELOR
{
    /// <summary>
    /// 汎用CSV変換プラグイン
    /// </summary>
    /// <remarks>
    /// 仕訳データの record ごとに1行を、ヘッダ行に続けて CSV ファイルへ書き出す。
    /// </remarks>
    public class ConvertPlugin : ConvertPluginInterface
    {
        /// <summary>
        /// 変換プラグイン名
        /// </summary>
        public string ConverterName => "汎用CSV";

        /// <summary>
        /// 変化後CSV作成
        /// </summary>
        /// <remarks>
        /// カレントディレクトリの「ConverterName.csv」を UTF-8 で作成し、既存のファイルは置き換える。
        /// </remarks>
        /// <param name="Value">入力データ</param>
        public void Convert(XmlDocument Value)
        {
            ConvertDataForPlugin data = new ConvertDataForPlugin(Value);
            // Passing false overwrites an existing file instead of appending to it, and
            // Encoding.UTF8 puts a byte order mark at the start of the file.
            using (StreamWriter writer = new StreamWriter(ConverterName + ".csv", false, Encoding.UTF8))
            {
                // The header and the detail row below are both positional, so the column names
                // here must stay in the same order as the fields passed there.
                WriteLine(writer, "type", "flag", "filename", "date", "amount", "company", "summary",
                    "is_regist_num", "account_debit_org", "account_debit", "subaccount_debit",
                    "department_debit", "ctax_debit", "account_credit_org", "account_credit",
                    "subaccount_credit", "department_credit", "ctax_credit");
                for (int i = 0; i < data.Count; i++)
                {
                    ConvertDataDetailForPlugin d = data[i];
                    WriteLine(writer, d.type, d.flag, d.filename, d.date, d.amount, d.company, d.summary,
                        d.is_regist_num, d.account_debit_org, d.account_debit, d.subaccount_debit,
                        d.department_debit, d.ctax_debit, d.account_credit_org, d.account_credit,
                        d.subaccount_credit, d.department_credit, d.ctax_credit);
                }
            }
        }

        /// <summary>
        /// CSV 1行出力
        /// </summary>
        /// <remarks>
        /// 各項目をダブルクォートで囲み、項目内のダブルクォートは二重にする。
        /// </remarks>
        /// <param name="writer">出力先</param>
        /// <param name="fields">項目</param>
        private static void WriteLine(TextWriter writer, params string[] fields)
        {
            for (int i = 0; i < fields.Length; i++)
            {
                // Every field is quoted, so commas and line breaks stay inside it; for example a,
                // "b" becomes "a, ""b""".
                fields[i] = "\"" + fields[i].Replace("\"", "\"\"") + "\"";
            }
            writer.WriteLine(string.Join(",", fields));
        }
    }
}
