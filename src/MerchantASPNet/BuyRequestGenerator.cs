/*
 * Turns a caller's parameter map into a signed buy request. generateRequest picks the HOP or SOP
 * field-type map, validateRequestParameter checks the caller's map against it, and
 * generateRequestMap copies the map, adds a timestamp and asks GeneratorUtility.insertSignature to
 * sign every copied entry. The caller's map is only read; each call returns a new dictionary.
 */
using System;
using System.Collections.Generic;

namespace MerchantASPNet
{
	public class  BuyRequestGenerator
	{
	       
		public static IDictionary<string,string> generateRequestMap(IDictionary<string,string> parameters, string publicKey)
		{
		        if(parameters == null)
					throw new ParameterValidationException("Invalid parameter map specified");
			  
			   IDictionary<string,string> requestParameterMap = new Dictionary<string,string>();
		
			   foreach (KeyValuePair<string,string> kvp in parameters)
			   {
			       requestParameterMap.Add(kvp.Key, kvp.Value);
			   }
		
			   // The timestamp goes in before signing, so it is listed in the signed fields and
			   // covered by the signature.
			   requestParameterMap.Add(BuyMerchantRequestResponseParameter.PAGE_TIMESTAMP, "" + CurrentMillis.Millis);
	
               IDictionary<string,string> signedFields = GeneratorUtility.insertSignature(requestParameterMap, publicKey);
	
	           // These two values are added only after signing, so neither the signature nor the
	           // field list is part of the signed data; Add throws if the caller's map already
	           // holds either key.
	           requestParameterMap.Add(BuyMerchantRequestResponseParameter.PAGE_PUBLIC_SIGNATURE, signedFields[BuyMerchantRequestResponseParameter.PAGE_PUBLIC_SIGNATURE]);
		       requestParameterMap.Add(BuyMerchantRequestResponseParameter.PAGE_SIGNED_FIELDS, signedFields[BuyMerchantRequestResponseParameter.PAGE_SIGNED_FIELDS]);
	
		       return requestParameterMap;
		}
	
		  /// <summary>
		  /// Each reference value decides the check: OPTIONAL skips the key, MANDATORY needs a
		  /// non-null, non-empty value in parameters, and any other value fails.
		  /// </summary>
		  public static void validateRequestParameter(IDictionary<string,string> parameters, IDictionary<string,string> referenceParameters)
		  {
			if (parameters != null && referenceParameters != null)
			{
			  foreach (KeyValuePair<string,string> kvp in referenceParameters)
			   {
		          try
		          {
			         // A key containing "{}" is checked only with "0" substituted: for
			         // "item_{}_productDescription" the value under "item_0_productDescription"
			         // must be present and non-empty.
			         if(kvp.Value.Equals(MerchantConstants.OPTIONAL))
				       continue;
                     else if (kvp.Key.Contains("{}") && kvp.Value.Equals(MerchantConstants.MANDATORY) && parameters[kvp.Key.Replace("{}","0")]!=null && !parameters[kvp.Key.Replace("{}","0")].Equals(""))
			           continue;
                     else if (kvp.Value.Equals(MerchantConstants.MANDATORY) && parameters[kvp.Key]!=null  && !parameters[kvp.Key].Equals(""))
					   continue;
					 else
                        throw new ParameterValidationException("Mandatory paremeter " + kvp.Key + " not present");
			      }
			       catch (Exception e)
			         {
			          // Every exception from the checks is rethrown as
			          // ParameterValidationException with its message appended, including the one
			          // thrown just above and any lookup failure for an absent key.
			          throw new ParameterValidationException("Mandatory paremeter " + kvp.Key + " not present and exception is "+ e.Message);
			   }
			}
			}
			else
				throw new ParameterValidationException("Invalid Reference parameter map specified");
		 }	  

        public static IDictionary<string,string> generateRequest(IDictionary<string,string> parameters, string publicKey,string buyOperation)
        {
            IDictionary<string,string> referenceParameterTypes = null;
    
           // Null or any other operation string throws before validation or signing.
           if(buyOperation != null && buyOperation.Equals(BuyMerchantRequestResponseParameter.OPERATION_TYPE_HOP))
		     referenceParameterTypes = HOPMerchantRequestResponseParameter.getParameterfieldtypemap();
	       else if(buyOperation != null && buyOperation.Equals(BuyMerchantRequestResponseParameter.OPERATION_TYPE_SOP))
		     referenceParameterTypes = SOPMerchantRequestResponseParameter.getParameterfieldtypemap();
	       else
		     throw new ParameterValidationException("Invalid Operation Specified");
	
          validateRequestParameter(parameters, referenceParameterTypes);
	
          return generateRequestMap(parameters, publicKey);
        }
	   }
}
