/*
 * Holds SOP field names and two shared collections built on first use: an ordered list of SOP
 * parameter names, and the name-to-MANDATORY/OPTIONAL map passed to validateRequestParameter. Both
 * getters are Synchronized static methods that lock on the type, so the first caller builds each
 * collection once and every later caller gets that same instance.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace MerchantASPNet
{
public class SOPMerchantRequestResponseParameter : BuyMerchantRequestResponseParameter
{
   public static string DATE_OF_BIRTH = "dateOfBirth";
   public static string SMS_CODE = "smsCode";
   public static string REASON_CODE_PUBLIC_SIGNATURE = "reasonCode_publicSignature";
   public static string DECISION_PUBLIC_SIGNATURE = "decision_publicSignature";
    
   /// <summary>
   /// Null until the first getParametermap call, then reused.
   /// </summary>
   private static IList parameterMap = null;
   private static IDictionary<string, string> parameterFieldTypeMap = null;
  
   [MethodImpl(MethodImplOptions.Synchronized)]
   public static IList getParametermap()
   {
       // Besides every name in the type map, the list holds PAGE_PUBLIC_SIGNATURE,
       // PAGE_SIGNED_FIELDS and PAGE_TIMESTAMP. These are the three entries generateRequestMap
       // appends to an outgoing request.
       if (parameterMap == null) 
       {
       parameterMap = new ArrayList();
       parameterMap.Add(BuyMerchantRequestResponseParameter.AUTH_SERVICE_RUN);
       parameterMap.Add(BuyMerchantRequestResponseParameter.MERCHANT_ID);
       parameterMap.Add(BuyMerchantRequestResponseParameter.REFERENCE_CODE);
       parameterMap.Add(BuyMerchantRequestResponseParameter.AUTH_TYPE);
       parameterMap.Add(BuyMerchantRequestResponseParameter.PROMO_CODE);
       parameterMap.Add(BuyMerchantRequestResponseParameter.ITEM_COUNT);
       parameterMap.Add(BuyMerchantRequestResponseParameter.PRODUCT_CODE);
       parameterMap.Add(BuyMerchantRequestResponseParameter.TOTAL_AMOUNT);
       parameterMap.Add(BuyMerchantRequestResponseParameter.CURRENCY);
       parameterMap.Add(BuyMerchantRequestResponseParameter.GRAND_TOTAL);
       parameterMap.Add(BuyMerchantRequestResponseParameter.CARD_ACCOUNT_NUMBER);
       parameterMap.Add(BuyMerchantRequestResponseParameter.CARD_EXP_MONTH);
       parameterMap.Add(BuyMerchantRequestResponseParameter.CARD_EXP_YEAR);
       parameterMap.Add(BuyMerchantRequestResponseParameter.CARD_CV_NUMBER);
       parameterMap.Add(SOPMerchantRequestResponseParameter.DATE_OF_BIRTH);
       parameterMap.Add(SOPMerchantRequestResponseParameter.SMS_CODE);
       parameterMap.Add(BuyMerchantRequestResponseParameter.HOP_DATA);
       parameterMap.Add(BuyMerchantRequestResponseParameter.PAGE_PUBLIC_SIGNATURE);
       parameterMap.Add(BuyMerchantRequestResponseParameter.PAGE_SIGNED_FIELDS);
       parameterMap.Add(BuyMerchantRequestResponseParameter.PAGE_SERIAL_NUMBER);
       parameterMap.Add(BuyMerchantRequestResponseParameter.PAGE_TIMESTAMP);
       parameterMap.Add(BuyMerchantRequestResponseParameter.PAGE_VERSION);
        }
       return parameterMap;
   }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public static IDictionary<string,string> getParameterfieldtypemap()
    {
        // The page signature, signed-field and timestamp keys are left out, so validation never
        // asks the caller for values that generateRequestMap adds afterwards.
        if (parameterFieldTypeMap == null)
        {
            parameterFieldTypeMap = new Dictionary<string,string>();
            // MANDATORY entries must be non-null and non-empty in the caller's map. OPTIONAL ones
            // are skipped by the validator, but when present they are still copied and signed like
            // any other entry.
            parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.AUTH_SERVICE_RUN,MerchantConstants.MANDATORY);
            parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.MERCHANT_ID,MerchantConstants.MANDATORY);
            parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.REFERENCE_CODE, MerchantConstants.MANDATORY);
            parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.AUTH_TYPE, MerchantConstants.MANDATORY);
            parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.PROMO_CODE, MerchantConstants.MANDATORY);
            parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.ITEM_COUNT, MerchantConstants.MANDATORY);
            parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.PRODUCT_CODE, MerchantConstants.MANDATORY);
            parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.TOTAL_AMOUNT, MerchantConstants.MANDATORY);
            parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.CURRENCY, MerchantConstants.MANDATORY);
            parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.GRAND_TOTAL, MerchantConstants.MANDATORY);
            // The card fields, date of birth, SMS code and HOP data are OPTIONAL, so a request
            // without them still passes validation.
            parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.CARD_ACCOUNT_NUMBER, MerchantConstants.OPTIONAL);
            parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.CARD_EXP_MONTH, MerchantConstants.OPTIONAL);
            parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.CARD_EXP_YEAR, MerchantConstants.OPTIONAL);
            parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.CARD_CV_NUMBER, MerchantConstants.OPTIONAL);
            parameterFieldTypeMap.Add(SOPMerchantRequestResponseParameter.DATE_OF_BIRTH, MerchantConstants.OPTIONAL);
            parameterFieldTypeMap.Add(SOPMerchantRequestResponseParameter.SMS_CODE, MerchantConstants.OPTIONAL);
            parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.HOP_DATA,MerchantConstants.OPTIONAL);
            parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.PAGE_SERIAL_NUMBER, MerchantConstants.MANDATORY);
            parameterFieldTypeMap.Add(BuyMerchantRequestResponseParameter.PAGE_VERSION, MerchantConstants.MANDATORY);
            
            
        }
        return parameterFieldTypeMap;
    }
}
}
