/*
 * Holds one journal record as unparsed strings. The debit-side fields mirror the credit-side
 * fields one for one, each as a code plus a display value. Every field is public and writable.
 */
namespace ZENRELOR
{
    internal class ConvertDataDetailForPlugin
    {
        public string type;
        public string flag;
        public string filename;
        public string date;
        public string amount;
        public string company;
        public string summary;
        public string is_regist_num;

        public string account_debit_org;
        public string account_debit_code;
        public string account_debit_value;
        public string subaccount_debit_code;
        public string subaccount_debit_value;
        public string department_debit_code;
        public string department_debit_value;
        public string ctax_debit;

        public string account_credit_org;
        public string account_credit_code;
        public string account_credit_value;
        public string subaccount_credit_code;
        public string subaccount_credit_value;
        public string department_credit_code;
        public string department_credit_value;
        public string ctax_credit;

        /// <summary>
        /// Joins the code and the value with no separator, so code "101" and value "Cash" give
        /// "101Cash". When one part is empty, the result is just the other part.
        /// </summary>
        public string account_debit { get { return account_debit_code + account_debit_value; } }
        public string subaccount_debit { get { return subaccount_debit_code + subaccount_debit_value; } }
        public string department_debit { get { return department_debit_code + department_debit_value; } }
        public string account_credit { get { return account_credit_code + account_credit_value; } }
        public string subaccount_credit { get { return subaccount_credit_code + subaccount_credit_value; } }
        public string department_credit { get { return department_credit_code + department_credit_value; } }
    }
}
