/*
 * Turns a caller's field dictionary into the three values a merchant posts. generateRequest
 * validates the fields, joins the allowed ones into one name=value string, encrypts it with the
 * key file and returns merchantID and source in clear beside the ciphertext. Validation must run
 * first, because the joiner only checks names, not whether mandatory fields are present.
 */
using System;
using System.Collections.Generic;

namespace MerchantASPNet
{
	public class RequestGenerator
	{
        public static string generateRequestString(IDictionary<string,string> parameters)
		{
			 
			string requestString="";
            if (parameters != null && parameters.Count>0)
			{
                int i =0;
                foreach (KeyValuePair<string,string> entry in parameters)
                {
                    if ((entry.Key != null) && (!entry.Key.Equals(MerchantRequestParameter.MERCHANT_ID) && !entry.Key.Equals(MerchantRequestParameter.SOURCE_FLAG)))
                    {

                        // Pairs follow the dictionary's enumeration order. Example: merchantID=M1,
                        // source=0, cardType=X, stream=Upstream give cardType=X^stream=Upstream.
                        if (MerchantRequestParameter.getParametermap().Contains(entry.Key))
                        {
                            // i counts pairs emitted, not entries seen, so the first written pair
                            // gets no leading separator even when skipped keys came before it.
                            if (i==0)
			                {
				                // A null value concatenates as empty, so an optional field passed
				                // as null is sent as firstName= with nothing after it.
				                requestString = entry.Key+MerchantConstants.PARAMETER_SEPERATOR+entry.Value;
			                }
			                else
			                {
				                requestString = requestString+MerchantConstants.FIELD_SEPERATOR+entry.Key+
							                MerchantConstants.PARAMETER_SEPERATOR+entry.Value;
			                }
                            i++;
                        }
                        else
                        {
                            throw new ParameterValidationException("Invalid Parameters specified");
                        }
                    }
				}
			}
			else
			{
				// A null or empty dictionary is rejected here too, though generateRequest's
				// validation rejects it first.
				throw new ParameterValidationException("No Parameters specified");
			}
			
			return requestString;
		}
        /// <summary>
        /// Checks each supplied key, then rejects a mandatory field that is missing entirely.
        /// </summary>
        private static void validateRequestParameter(IDictionary<string, string> parameters)
		{
            if (parameters!=null && parameters.Count>0)
			{
                
                foreach (KeyValuePair<string, string> entry in parameters)
                {
                    // The indexer throws KeyNotFoundException for a name absent from the
                    // field-type map, before any ParameterValidationException can be raised.
                    if (MerchantRequestParameter.getParameterfieldtypemap()[entry.Key].Equals(MerchantConstants.OPTIONAL))
                        continue;
                    if (MerchantRequestParameter.getParameterfieldtypemap()[entry.Key].Equals(MerchantConstants.MANDATORY)&& parameters[entry.Key] != null && !parameters[entry.Key].Equals(""))
                        continue;
                    throw new ParameterValidationException("Mandatory paremeter " + entry.Key + " not present");

                }
                foreach (KeyValuePair<string, string> entry in MerchantRequestParameter.getParameterfieldtypemap())
                {
                    if (entry.Value.Equals(MerchantConstants.MANDATORY) && !parameters.ContainsKey(entry.Key))
                        throw new ParameterValidationException("Mandatory paremeter " + entry.Key + " not present");
                }

			}
			else
			{
				throw new ParameterValidationException("No parameter present");
			}
			
		}
        public static IDictionary<string, string> generateRequest(IDictionary<string, string> parameters, string keyFile)
		{
			validateRequestParameter(parameters);
            String requestString = generateRequestString(parameters);
			 
			String encryptedString = EncryptLibrary.AesEncryption.EncryptString(requestString, keyFile);
            IDictionary<string, string> output = new Dictionary<string, string>();
            // These lookups cannot miss: validation above already required both keys with
            // non-empty values.
            output.Add(MerchantRequestParameter.MERCHANT_ID, parameters[MerchantRequestParameter.MERCHANT_ID]);
            output.Add(MerchantRequestParameter.SOURCE_FLAG, parameters[MerchantRequestParameter.SOURCE_FLAG]);
            output.Add(MerchantRequestParameter.IN_DATA_BLOCK, encryptedString);
			return output;
		}
	}
}
