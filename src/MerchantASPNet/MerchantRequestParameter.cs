/*
 * Declares request field names and lazily builds two shared tables that RequestGenerator uses: a
 * list of the 19 names allowed inside the encrypted data block, and a map marking 21 names as
 * mandatory or optional. The map adds merchantID and source, which travel outside the block. Names
 * declared here but in neither table, such as title or email, make validation throw. Both builders
 * lock on the type, so concurrent first calls build each table once.
 */
using System.Collections ;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace MerchantASPNet
{
	public class MerchantRequestParameter
	{
		//Parameter Names
		public static string IN_DATA_BLOCK="merchant_eappsData";
		/// <summary>
		/// merchantID and source appear in the field-type map but not in the allowed list, so
		/// generateRequestString skips them and they go out in clear beside the block.
		/// </summary>
		public static string MERCHANT_ID="merchantID";
		public static string SOURCE_FLAG="source";
		public static string CARD_TYPE="cardType";

		public static string IP_ADDRESS="ipAddress";
		public static string RETURN_URL="returnURL";
        public static string STREAM="stream";
        public static string CHANNEL="channel";
        public static string GEMID1="gemid1";

        public static string FIRST_NAME = "firstName";
        public static string LAST_NAME = "lastName";

        public static string UNIT_NO = "unitNo";
        public static string STREET_NO = "streetNo";
        public static string PROPERTY_STREET_NAME = "streetName";
        public static string STREET_TYPE = "streetType";
        public static string CITY_TOWN_SUBURB = "city";
        public static string STATE = "state";
        public static string POST_CODE = "postCode";

        public static string MERCHANT_FIELD1 = "mField1";
        public static string MERCHANT_FIELD2 = "mField2";
        public static string MERCHANT_FIELD3 = "mField3";
        public static string MERCHANT_FIELD4 = "mField4";

		/// <summary>
		/// These reply names repeat the strings in MerchantReponseParameter and are in neither
		/// table here, so using one as a request key makes validation throw KeyNotFoundException.
		/// </summary>
		public static string MERCHANT_OUT_DATA_BLOCK="eapps_merchantData";
		public static string HOP_OUT_DATA_BLOCK="eapps_hopData";
		public static string PARAM_VALID="validationFlag";
		public static string APPLICATION_STATUS="eapps_appStatus";
		public static string ACCOUNT_NUMBER="eapps_accountNumber";
		public static string AVAILABLE_CREDIT_LIMIT="eapps_creditLimit";
		public static string SECURE_TOKEN="eapps_geToken";
        public static string TITLE = "title";

        public static string CONTACT_NO_HOME = "contactNo";
        public static string MOBILE_NO = "mobileNo";
        public static string EMAIL = "email";
        public static string PROCESS = "process";
		
		/// <summary>
		/// Null until the first getParametermap call; after that, one list shared by all callers.
		/// </summary>
		private static IList parameterMap = null;
        /// <summary>
        /// Null until the first getParameterfieldtypemap call; values are
        /// MerchantConstants.MANDATORY or OPTIONAL.
        /// </summary>
        private static Dictionary<string, string> parameterFieldTypeMap =null;

        /// <summary>
        /// Synchronized on a static method locks on the type itself, so this method and
        /// getParameterfieldtypemap exclude each other while either builds its table.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static IList getParametermap()
        {
            if (parameterMap == null)
            {
                parameterMap = new ArrayList();
                parameterMap.Add(CARD_TYPE);
                parameterMap.Add(IP_ADDRESS);
                parameterMap.Add(RETURN_URL);
                parameterMap.Add(STREAM);
                parameterMap.Add(CHANNEL);
                parameterMap.Add(GEMID1);

                parameterMap.Add(FIRST_NAME);
                parameterMap.Add(LAST_NAME);

                parameterMap.Add(UNIT_NO);
                parameterMap.Add(STREET_NO);
                parameterMap.Add(PROPERTY_STREET_NAME);
                parameterMap.Add(STREET_TYPE);
                parameterMap.Add(CITY_TOWN_SUBURB);
                parameterMap.Add(STATE);
                parameterMap.Add(POST_CODE);

                parameterMap.Add(MERCHANT_FIELD1);
                parameterMap.Add(MERCHANT_FIELD2);
                parameterMap.Add(MERCHANT_FIELD3);
                parameterMap.Add(MERCHANT_FIELD4);

            }
            return parameterMap;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static Dictionary<string, string> getParameterfieldtypemap()
        {
            if (parameterFieldTypeMap == null)
            {
                // Dictionary.Add throws ArgumentException on a repeated key, so every constant
                // added here must hold a distinct string.
                parameterFieldTypeMap = new Dictionary<string, string>();
                // Eight mandatory names: merchantID, source and the six that head the allowed
                // list; validation requires each with a non-empty value.
                parameterFieldTypeMap.Add(MERCHANT_ID, MerchantConstants.MANDATORY);
                parameterFieldTypeMap.Add(SOURCE_FLAG, MerchantConstants.MANDATORY);
                parameterFieldTypeMap.Add(CARD_TYPE, MerchantConstants.MANDATORY);
                parameterFieldTypeMap.Add(IP_ADDRESS, MerchantConstants.MANDATORY);
                parameterFieldTypeMap.Add(RETURN_URL, MerchantConstants.MANDATORY);
                parameterFieldTypeMap.Add(STREAM, MerchantConstants.MANDATORY);
                parameterFieldTypeMap.Add(CHANNEL, MerchantConstants.MANDATORY);
                parameterFieldTypeMap.Add(GEMID1, MerchantConstants.MANDATORY);

                // Optional names may be absent, null or empty; the 13 here are the name, address
                // and merchant fields.
                parameterFieldTypeMap.Add(FIRST_NAME, MerchantConstants.OPTIONAL);
                parameterFieldTypeMap.Add(LAST_NAME, MerchantConstants.OPTIONAL);

                parameterFieldTypeMap.Add(UNIT_NO, MerchantConstants.OPTIONAL);
                parameterFieldTypeMap.Add(STREET_NO, MerchantConstants.OPTIONAL);
                parameterFieldTypeMap.Add(PROPERTY_STREET_NAME, MerchantConstants.OPTIONAL);
                parameterFieldTypeMap.Add(STREET_TYPE, MerchantConstants.OPTIONAL);
                parameterFieldTypeMap.Add(CITY_TOWN_SUBURB, MerchantConstants.OPTIONAL);
                parameterFieldTypeMap.Add(STATE, MerchantConstants.OPTIONAL);
                parameterFieldTypeMap.Add(POST_CODE, MerchantConstants.OPTIONAL);

                parameterFieldTypeMap.Add(MERCHANT_FIELD1, MerchantConstants.OPTIONAL);
                parameterFieldTypeMap.Add(MERCHANT_FIELD2, MerchantConstants.OPTIONAL);
                parameterFieldTypeMap.Add(MERCHANT_FIELD3, MerchantConstants.OPTIONAL);
                parameterFieldTypeMap.Add(MERCHANT_FIELD4, MerchantConstants.OPTIONAL);
            }
           return parameterFieldTypeMap;
         }
	}
}
