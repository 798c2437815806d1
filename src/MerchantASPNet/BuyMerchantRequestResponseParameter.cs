/*
 * Holds the wire names of buy-flow request and reply fields, plus three operation type codes.
 * Every member is static, and the fields are plain static strings rather than constants, so an
 * assignment anywhere changes the name for all callers.
 */
namespace MerchantASPNet
{
	/// <summary>
	/// Field names and operation types for the hosted and silent-post buy flows.
	/// </summary>
	public class BuyMerchantRequestResponseParameter
	{
		/// <summary>
		/// merchantID is the same string as MerchantRequestParameter.MERCHANT_ID.
		/// </summary>
		public static string MERCHANT_ID="merchantID";
		public static string REFERENCE_CODE="merchantReferenceCode";
		public static string GRAND_TOTAL="purchaseTotals_grandTotalAmount";
		public static string CURRENCY="purchaseTotals_currency";
		public static string ITEM_COUNT="itemCount";
		public static string PROMO_CODE="promoCode";
		/// <summary>
		/// The "{}" in these names stands for an item index and must be replaced before use.
		/// BuyRequestGenerator checks only the index 0 form.
		/// </summary>
		public static string PRODUCT_CODE="item_{}_productCode";
		public static string TOTAL_AMOUNT="item_{}_totalAmount";
		public static string PAGE_TIMESTAMP="orderPage_timestamp";
		public static string PAGE_PUBLIC_SIGNATURE="orderPage_signaturePublic";
		public static string PAGE_SIGNED_FIELDS="orderPage_signedFields";
		public static string PAGE_VERSION="orderPage_version";
		public static string PAGE_SERIAL_NUMBER="orderPage_serialNumber";
		/// <summary>
		/// Same string as MerchantReponseParameter.HOP_OUT_DATA_BLOCK, so both classes refer to one
		/// field name.
		/// </summary>
		public static string HOP_DATA="eapps_hopData";
		public static string AUTH_TYPE="authorizationType";
		public static string AUTH_SERVICE_RUN="ccAuthService_run";
		public static string CARD_ACCOUNT_NUMBER="card_accountNumber";
		public static string CARD_EXP_YEAR="card_expirationYear";
		public static string CARD_CV_NUMBER="card_cvNumber";
		public static string CARD_EXP_MONTH="card_expirationMonth";
		public static string AUTH_REPLY_CVCODE="ccAuthReply_cvCode";
		/// <summary>
		/// SIGNED_PUBLIC_SIGNATURE and SIGNED_FIELDS_PUBLIC_SIGNATURE are distinct names, as are
		/// SIGNED_FIELDS and PAGE_SIGNED_FIELDS; picking the wrong one yields a different key.
		/// </summary>
		public static string SIGNED_PUBLIC_SIGNATURE="signedDataPublicSignature";
		public static string REASON_CODE="reasonCode";
		public static string DECISION="decision";
		public static string AUTH_REPLY_REASONCODE="ccAuthReply_reasonCode";
		public static string AUTH_REPLY_CAVV_RESPONSE_CODE="ccAuthReply_cavvResponseCode";
		public static string AUTH_REPLY_PROCESSOR_RESPONSE="ccAuthReply_processorResponse";
		public static string AUTH_REPLY_AUTHORIZATION_TIME="ccAuthReply_authorizedDateTime";
		public static string SIGNED_FIELDS="signedFields";
		public static string AUTH_REPLY_CPS_TOKEN="ccAuthReply_cpsToken";
		public static string REASON_MESSAGE="reasonMessage";
		public static string AUTH_REPLY_AMOUNT="ccAuthReply_amount";
		public static string AUTH_REPLY_PHONE_NUMBER="ccAuthReply_phoneNumber";
		public static string SIGNED_FIELDS_PUBLIC_SIGNATURE="signedFieldsPublicSignature";
		
		/// <summary>
		/// The OPERATION_TYPE values are short codes rather than field names, unlike every other
		/// member here.
		/// </summary>
		public static string OPERATION_TYPE_HOP="HOP";
		public static string OPERATION_TYPE_SOP="SOP";
		public static string OPERATION_TYPE_WEB_SERVICE="WEB";
		/// <summary>
		/// The constructor does nothing; all members are static, so no instance is needed to use
		/// them.
		/// </summary>
		public BuyMerchantRequestResponseParameter()
		{
		}
	}
}
