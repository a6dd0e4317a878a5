/*
 * Reads every element named record anywhere in an XML document and turns each one into a
 * ConvertDataDetailForPlugin, keeping them in the order they appear in the document. The
 * constructor does all of the parsing once, and GetData supplies the text for each field. After
 * that, the indexer and Count give positional access to the list. Later changes to the XmlDocument
 * are not reflected, because only the text strings were copied.
 */
using System.Collections.Generic;
using System.Xml;

namespace ZENRELOR
{
    internal class ConvertDataForPlugin
    {
        /// <summary>
        /// Filled only by the constructor; stays empty when the document has no record elements.
        /// </summary>
        private List<ConvertDataDetailForPlugin> details = new List<ConvertDataDetailForPlugin>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// 入力されたXMLデータから、ConvertDataDetailForPlugin型に変換されたリストを生成する。
        /// </remarks>
        /// <param name="doc">XML</param>
        public ConvertDataForPlugin(XmlDocument doc)
        {
            // The "//record" path matches record elements at any depth, not only under the root,
            // so nested records each become their own entry.
            foreach (XmlNode oneNode in doc.SelectNodes("//record"))
            {
                ConvertDataDetailForPlugin data = new ConvertDataDetailForPlugin();
                // Each "./name" path looks only at direct children of this record, and when a name
                // repeats, only the first matching child is used.
                data.type = GetData(oneNode, "./type");
                data.flag = GetData(oneNode, "./flag");
                data.filename = GetData(oneNode, "./filename");
                data.date = GetData(oneNode, "./date");
                data.amount = GetData(oneNode, "./amount");
                data.company = GetData(oneNode, "./company");
                data.summary = GetData(oneNode, "./summary");
                data.is_regist_num = GetData(oneNode, "./is_regist_num");
                data.account_debit_org = GetData(oneNode, "./account_debit_org");
                data.account_debit_code = GetData(oneNode, "./account_debit_code");
                // The XML element account_debit fills account_debit_value, because the detail's
                // account_debit property is instead built from the code plus the value.
                data.account_debit_value = GetData(oneNode, "./account_debit");
                data.subaccount_debit_code = GetData(oneNode, "./subaccount_debit_code");
                data.subaccount_debit_value = GetData(oneNode, "./subaccount_debit");
                data.department_debit_code = GetData(oneNode, "./department_debit_code");
                data.department_debit_value = GetData(oneNode, "./department_debit");
                data.ctax_debit = GetData(oneNode, "./ctax_debit");
                data.account_credit_org = GetData(oneNode, "./account_credit_org");
                data.subaccount_credit_code = GetData(oneNode, "./subaccount_credit_code");
                data.account_credit_value = GetData(oneNode, "./account_credit");
                data.department_credit_code = GetData(oneNode, "./department_credit_code");
                data.subaccount_credit_value = GetData(oneNode, "./subaccount_credit");
                data.account_credit_code = GetData(oneNode, "./account_credit_code");
                data.department_credit_value = GetData(oneNode, "./department_credit");
                data.ctax_credit = GetData(oneNode, "./ctax_credit");

                details.Add(data);
            }
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <remarks>
        /// 指定したノード以下から指定した情報を取得する。
        /// </remarks>
        /// <param name="node">開始ノード</param>
        /// <param name="xPath">XPath</param>
        /// <returns>指定した情報</returns>
        private string GetData(XmlNode node, string xPath)
        {
            XmlNode dataNode = node.SelectSingleNode(xPath);
            if (dataNode != null)
            {
                // InnerText joins all descendant text without trimming or parsing, so
                // <amount>1000</amount> yields the string "1000".
                return dataNode.InnerText;
            }
            else
            {
                // A missing child gives an empty string, so no field filled here is ever null.
                return string.Empty;
            }
        }

        /// <summary>
        /// 指定した位置(0-)のConvertDataDetailForPluginを返すインデクサ。
        /// </summary>
        /// <param name="n">0～の位置</param>
        /// <returns></returns>
        public ConvertDataDetailForPlugin this[int n] => details[n];

        /// <summary>
        /// Valid indexer positions run from 0 to Count-1; any other position throws
        /// ArgumentOutOfRangeException from the list.
        /// </summary>
        public int Count => details.Count;        
    }
}
