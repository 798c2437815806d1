/*
 * Holds HOP field names and two shared collections built on first use: an ordered list of HOP
 * parameter names, and a map from each name to MANDATORY or OPTIONAL that validateRequestParameter
 * checks requests against. Both getters are Synchronized static methods, so they lock on the type
 * and each collection is built once. Later calls return that same instance, so a caller that edits
 * it changes it for every later request.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace MerchantASPNet
{
	public class HOPMerchantRequestResponseParameter : BuyMerchantRequestResponseParameter
	{
		public static string PROMO_DESCRIPTION = "promoDescription";
		public static string MERCHANT_EAPPS_DATA = "merchant_eappsData";
		/// <summary>
		/// The validator checks this key only with "{}" replaced by "0", so only
		/// item_0_productDescription is required.
		/// </summary>
		public static string PRODUCT_DESCRIPTION = "item_{}_productDescription";
		public static string SUBMIT = "Submit"; 
	
		/// <summary>
		/// Null until the first getParametermap call, then reused.
		/// </summary>
		private static IList parameterMap = null;
		private static IDictionary<string,string> parameterFieldTypeMap = null;

		[MethodImpl(MethodImplOptions.Synchronized)]
		public static IList getParametermap()
		{
			// Holds the same names as the type map, in a different order.
			if (parameterMap == null) 
			{
				parameterMap = new ArrayList();
				parameterMap.Add(BuyMerchantRequestResponseParameter.MERCHANT_ID);
				parameterMap.Add(BuyMerchantRequestResponseParameter.REFERENCE_CODE);
				parameterMap.Add(BuyMerchantRequestResponseParameter.GRAND_TOTAL);
				parameterMap.Add(BuyMerchantRequestResponseParameter.CURRENCY);
				parameterMap.Add(BuyMerchantRequestResponseParameter.ITEM_COUNT);
				parameterMap.Add(BuyMerchantRequestResponseParameter.PROMO_CODE);
				parameterMap.Add(HOPMerchantRequestResponseParameter.PROMO_DESCRIPTION);
				parameterMap.Add(HOPMerchantRequestResponseParameter.MERCHANT_EAPPS_DATA);
				parameterMap.Add(BuyMerchantRequestResponseParameter.PAGE_VERSION);
				parameterMap.Add(BuyMerchantRequestResponseParameter.PAGE_SERIAL_NUMBER);
				parameterMap.Add(HOPMerchantRequestResponseParameter.PRODUCT_DESCRIPTION);
				parameterMap.Add(BuyMerchantRequestResponseParameter.PRODUCT_CODE);
				parameterMap.Add(BuyMerchantRequestResponseParameter.TOTAL_AMOUNT);
				parameterMap.Add(BuyMerchantRequestResponseParameter.HOP_DATA);
			}
		    return parameterMap;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public static IDictionary<string,string> getParameterfieldtypemap()
		{
			// Every entry except HOP_DATA is MANDATORY, so each of the others must be present and
			// non-empty. The timestamp and signature keys are left out because generateRequestMap
			// adds them after validation.
			if (parameterFieldTypeMap == null) 
			{
				parameterFieldTypeMap = new Dictionary<string,string>();
				parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.MERCHANT_ID,MerchantConstants.MANDATORY);
				parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.REFERENCE_CODE, MerchantConstants.MANDATORY);
				parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.CURRENCY,MerchantConstants.MANDATORY);
				parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.GRAND_TOTAL, MerchantConstants.MANDATORY);
				parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.ITEM_COUNT, MerchantConstants.MANDATORY);
				parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.PRODUCT_CODE, MerchantConstants.MANDATORY);
				parameterFieldTypeMap.Add(HOPMerchantRequestResponseParameter.PRODUCT_DESCRIPTION, MerchantConstants.MANDATORY);
				parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.TOTAL_AMOUNT, MerchantConstants.MANDATORY);
				parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.PROMO_CODE, MerchantConstants.MANDATORY);
				parameterFieldTypeMap.Add(HOPMerchantRequestResponseParameter.PROMO_DESCRIPTION, MerchantConstants.MANDATORY);
				parameterFieldTypeMap.Add(HOPMerchantRequestResponseParameter.MERCHANT_EAPPS_DATA, MerchantConstants.MANDATORY);
				parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.HOP_DATA,MerchantConstants.OPTIONAL);
				parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.PAGE_SERIAL_NUMBER, MerchantConstants.MANDATORY);
				parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.PAGE_VERSION, MerchantConstants.MANDATORY);
			
			}
			return parameterFieldTypeMap;
		}
}
}
