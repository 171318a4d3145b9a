/*
 * Holds one currency's exchange rates, namely code, name, and buy, transfer and sell rates, each
 * behind a plain get/set property with no checks.
 */
namespace QuameFen
{
    public class Exrate
    {
        string _CurrencyCode = string.Empty;
        string _CurrencyName = string.Empty;
        /// <summary>
        /// float keeps about seven significant digits, so decimal rates are stored only
        /// approximately.
        /// </summary>
        float _Buy = 0;
        float _Transfer = 0;
        float _Sell = 0;
        public string CurrencyCode
        {
            set { _CurrencyCode = value; }
            get { return _CurrencyCode; }
        }
        public string CurrencyName
        {
            set { _CurrencyName = value; }
            get { return _CurrencyName; }
        }
        public float Buy
        {
            set { _Buy = value; }
            get { return _Buy; }
        }
        public float Transfer
        {
            set { _Transfer = value; }
            get { return _Transfer; }
        }
        public float Sell
        {
            set { _Sell = value; }
            get { return _Sell; }
        }
    }
}
