/*
 * Lists the field names a decrypted reply may carry and lazily builds the single shared list that
 * ResponseProcessor checks every reply name against, by exact and case-sensitive match.
 */
using System.Collections ;
using System.Runtime.CompilerServices;

namespace MerchantASPNet
{
	public class MerchantReponseParameter
	{
		//Parameter Names
		public static string MERCHANT_OUT_DATA_BLOCK="eapps_merchantData";
		public static string HOP_OUT_DATA_BLOCK="eapps_hopData";
		public static string PARAM_VALID="validationFlag";
		public static string APPLICATION_STATUS="eapps_appStatus";
		public static string ACCOUNT_NUMBER="eapps_accountNumber";
		public static string AVAILABLE_CREDIT_LIMIT="eapps_creditLimit";
		public static string SECURE_TOKEN="eapps_geToken";
        /// <summary>
        /// The names from here on match the strings of the same constants in
        /// MerchantRequestParameter, which declares title, contactNo, mobileNo, email and process
        /// as well.
        /// </summary>
        public static string PROCESS="process";
        public static string MERCHANT_FIELD1="mField1";
        public static string MERCHANT_FIELD2="mField2";
        public static string MERCHANT_FIELD3="mField3";
        public static string MERCHANT_FIELD4="mField4";
        public static string TITLE="title";
        public static string FIRST_NAME="firstName";
        public static string LAST_NAME = "lastName";

        public static string UNIT_NO = "unitNo";
        public static string STREET_NO = "streetNo";
        public static string PROPERTY_STREET_NAME = "streetName";
        public static string STREET_TYPE = "streetType";
        public static string CITY_TOWN_SUBURB = "city";
        public static string STATE = "state";
        public static string POST_CODE = "postCode";

        public static string CONTACT_NO_HOME = "contactNo";
        public static string MOBILE_NO = "mobileNo";
        public static string EMAIL = "email";
        

        /// <summary>
        /// Null until the first getParametermap call, then the one list instance shared by all
        /// callers.
        /// </summary>
        private static IList parameterMap = null;

        /// <summary>
        /// Built lazily on first call and cached; callers wait while another thread builds it.
        /// Any response key not listed here makes ResponseProcessor reject the whole response.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static IList getParametermap()
        {
            // Example: a reply key of Email would not match the entry email, because
            // ArrayList.Contains compares with string equality.
            if (parameterMap == null)
            {
                parameterMap = new ArrayList();
                // 22 names are added; their order doesn't matter, since ResponseProcessor only
                // tests membership.
                parameterMap.Add(APPLICATION_STATUS);
                parameterMap.Add(ACCOUNT_NUMBER);
                parameterMap.Add(AVAILABLE_CREDIT_LIMIT);
                parameterMap.Add(SECURE_TOKEN);
                parameterMap.Add(PROCESS);
                parameterMap.Add(MERCHANT_FIELD1);
                parameterMap.Add(MERCHANT_FIELD2);
                parameterMap.Add(MERCHANT_FIELD3);
                parameterMap.Add(MERCHANT_FIELD4);
                parameterMap.Add(TITLE);
                parameterMap.Add(FIRST_NAME);
                parameterMap.Add(LAST_NAME);
                parameterMap.Add(UNIT_NO);
                parameterMap.Add(STREET_NO);
                parameterMap.Add(PROPERTY_STREET_NAME);
                parameterMap.Add(STREET_TYPE);
                parameterMap.Add(CITY_TOWN_SUBURB);
                parameterMap.Add(STATE);
                parameterMap.Add(POST_CODE);
                parameterMap.Add(CONTACT_NO_HOME);
                parameterMap.Add(MOBILE_NO);
                parameterMap.Add(EMAIL);
            }
            // The same mutable list is returned on every call, so an Add by any caller would widen
            // what every later reply may contain.
            return parameterMap;
        }
	}
}
