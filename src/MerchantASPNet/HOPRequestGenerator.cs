/*
 * Validates a caller's map against the HOP field-type map, then returns a new copy carrying a
 * timestamp, signature and signed-field list.
 */
using System.Collections;
using System.Collections.Generic;

namespace MerchantASPNet
{
	    public class  HOPRequestGenerator
    {
	

        public static IDictionary<string,string> generateRequest(IDictionary<string,string> parameters, string publicKey)
        {
            BuyRequestGenerator.validateRequestParameter(parameters,HOPMerchantRequestResponseParameter.getParameterfieldtypemap());
	
            return BuyRequestGenerator.generateRequestMap(parameters,publicKey);
        }
	    }
}
