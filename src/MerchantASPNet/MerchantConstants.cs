namespace MerchantASPNet
{
	/// <summary>
	/// Shared separators and flag values for the request and response formats.
	/// </summary>
	public class MerchantConstants
	{
		//Constants
		public static string SOURCE_FLAG_MERCHANT = "0";
		public static string SOURCE_FLAG_HOP = "1";
		/// <summary>
		/// Pairs are joined as name=value, and pairs are separated by '^', which may not appear
		/// inside a value. A reply value keeps any '=' after the first one in its pair.
		/// </summary>
		public static string FIELD_SEPERATOR = "^";
		public static string PARAMETER_SEPERATOR = "=";
		public static string MANDATORY = "M";
        public static string OPTIONAL = "O";

        /// <summary>
        /// Settlement and refund share the value "C" with credit card, so the value alone cannot
        /// tell these apart.
        /// </summary>
        public static string AUTH_TYPE_CREDIT_CARD = "C";
        public static string AUTH_TYPE_SECURED_TOKEN = "T";
        public static string AUTH_TYPE_RETRIEVE_SMS = "S";
        public static string AUTH_TYPE_SMS_CODE = "A";
        public static string AUTH_TYPE_SETTLEMENT = "C";
        public static string AUTH_TYPE_REVERSAL = "R";
        public static string AUTH_TYPE_REFUND = "C";

        public static string STREAM_UPSTREAM = "Upstream";
        public static string STREAM_DOWNSTREAM = "DownStream";
        public static string CHANNEL_ONLINE = "Online";
        public static string CHANNEL_RETAIL = "Retail";

		public MerchantConstants()
		{
		}
	}
}
