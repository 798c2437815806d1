/*
 * Decrypts a Base64 reply with the key file, then parses the text as '^'-separated name=value
 * pairs into a dictionary. Parsing is all or nothing: any bad element throws
 * ParameterValidationException, and no partial map is returned.
 */
using System;
using System.Collections.Generic;


namespace MerchantASPNet
{
	public class ResponseProcessor
	{
		//Method to generate response map
        private static IDictionary<string, string> generateResponseMap(String responseText)
		{
                IDictionary<String, String> responseMap = new Dictionary<String, String>();
                // A reply with no '^' at all, including one holding a single valid pair, is
                // rejected; null text lands here too.
                if (responseText != null && responseText.Contains(MerchantConstants.FIELD_SEPERATOR))
                {
                    //tokenize string
                    String[] tokenizedString = responseText.Split(MerchantConstants.FIELD_SEPERATOR.ToCharArray()[0]);
                    String[] individualParameters = null;
                    foreach (String element in tokenizedString)
                    {

                        // Empty elements fail this test, so a trailing '^' or two in a row, as in
                        // a=1^^b=2, throw the not-paired error.
                        if (element != null && element.Contains(MerchantConstants.PARAMETER_SEPERATOR))
                        {
                            // get individual parameters
                            individualParameters = element.Split(MerchantConstants.PARAMETER_SEPERATOR.ToCharArray(), 2);
                            // Names are checked against MerchantReponseParameter's list with
                            // case-sensitive equality; one unknown name fails the whole reply.
                            if (individualParameters[0] != null && MerchantReponseParameter.getParametermap().Contains(individualParameters[0]))
                            {
                                if (individualParameters.Length == 1)
                                {
                                    responseMap.Add(individualParameters[0], "");
                                }
                                else
                                {
                                    // Dictionary.Add throws ArgumentException if a name repeats,
                                    // so each name may appear only once per reply.
                                    responseMap.Add(individualParameters[0], individualParameters[1]);
                                }
                            }
                            else
                            {
                                throw new ParameterValidationException("Invalid Response - invalid parameter received");
                            }


                        }
                        else
                        {
                            throw new ParameterValidationException("Invalid Response - names and values are not paired");
                        }

                    }
                }
                else
                {
                    throw new ParameterValidationException("Invalid Response - field seperator does not exists");
                }
                return responseMap;
            
        }
        //Method to generate response map
        //returns a dictionary containing key-value pairs derived from response string
        public static IDictionary<string, string> generateResponse(String responseString, String keyFile)
        {

            //Decrypt response
            String decryptedString = EncryptLibrary.AesEncryption.DecryptString(responseString, keyFile);
            //Generate response map
            IDictionary<string, string> responseMap = generateResponseMap(decryptedString);
            return responseMap;
           
        }

		
	}
}
