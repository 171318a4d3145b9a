/*
 * Plain data holder for one currency's exchange rates: a code and a name plus buy, transfer and
 * sell rates as floats, each exposed through a get/set property with no checks.
 */
namespace QuameFen
{
    public class Exrate
    {
        private string _CurrencyCode = string.Empty;
        private string _CurrencyName = string.Empty;
        /// <summary>
        /// An instance not yet filled reads as empty strings and zero rates.
        /// </summary>
        private float _Buy = 0;
        private float _Transfer = 0;
        private float _Sell = 0;

        public string CurrencyCode
        {
            get { return _CurrencyCode; }
            set { _CurrencyCode = value; }
        }

        public string CurrencyName
        {
            get { return _CurrencyName; }
            set { _CurrencyName = value; }
        }

        public float Buy
        {
            get { return _Buy; }
            set { _Buy = value; }
        }

        public float Transfer
        {
            get { return _Transfer; }
            set { _Transfer = value; }
        }

        public float Sell
        {
            get { return _Sell; }
            set { _Sell = value; }
        }

    }
}
