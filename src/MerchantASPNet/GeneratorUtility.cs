/*
 * Signs and checks parameter maps with HMAC-SHA1 keyed by the ASCII bytes of the given key,
 * Base64-encoding each digest. insertSignature joins the map's names into a comma list, digests
 * that list, appends the digest to a "name=value," string of all entries and digests the whole.
 * verifyTransactionSignature rebuilds the same string from a received map in its own signed-field
 * order and compares digests through verifySignature.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace MerchantASPNet
{
public class GeneratorUtility
{
		/// <summary>
		/// A null input or key throws ProcessorException, and any hashing failure is rethrown as
		/// ProcessorException with only its message. Encoding.ASCII turns characters outside ASCII
		/// into '?' before hashing.
		/// </summary>
		private static string getPublicDigest(string customValues, string publicKey)
		{
			if(customValues == null || publicKey == null)
			     throw new ProcessorException("Invalid input value/key");
		
			string digest = null;
		    try
		    {
			  using (HMACSHA1 myhmacsha1 = new HMACSHA1(Encoding.ASCII.GetBytes(publicKey)))
			  {
				myhmacsha1.Initialize();
				byte[] byteArray = Encoding.ASCII.GetBytes(customValues);
				digest  = Convert.ToBase64String(myhmacsha1.ComputeHash(byteArray));
			  }
			  digest = digest.Replace("[\r\n\t]","");
		    }
		    catch (Exception e)
		    {
				throw new ProcessorException(e.Message);
		    }
		    return(digest);
		}

		
		    public static IDictionary<String,String> insertSignature(IDictionary<string,string> inputMap, string publicKey)
		    {
			
			    if(inputMap == null)
				    throw new ProcessorException("Invalid input map for signature");
			
			   IDictionary<string,string> resultParameter = new Dictionary<string,string>();
	
				try
				{
				   string signedFields="";
				   string customValues="";
				   // Example: entries a=1 and b=2 give signedFields "a,b," (trimmed below to
				   // "a,b") and customValues "a=1,b=2,". Order follows the dictionary's
				   // enumeration, which the field list then records for the verifier.
				   foreach(KeyValuePair<string,string> kvp in inputMap)
					{
					   signedFields = signedFields+kvp.Key+",";
					   customValues = customValues+kvp.Key+"="+kvp.Value+",";
					}
			
				   if(signedFields.Length > 0)
				   {
					signedFields = signedFields.Substring(0,signedFields.Length-1);
				   }
				   // The signed string becomes "a=1,b=2,<name>=<digest of "a,b">", and its digest
				   // is the signature. An empty map signs just "<name>=" plus the digest of "".
				   customValues = customValues + BuyMerchantRequestResponseParameter.SIGNED_FIELDS_PUBLIC_SIGNATURE+"=";
				   customValues += getPublicDigest(signedFields, publicKey);
		
				   resultParameter.Add(BuyMerchantRequestResponseParameter.PAGE_PUBLIC_SIGNATURE,getPublicDigest(customValues, publicKey));
				   resultParameter.Add(BuyMerchantRequestResponseParameter.PAGE_SIGNED_FIELDS, signedFields);
				}
				catch(Exception e)
				{
					throw new ProcessorException(e.Message);
				}
				return(resultParameter);
		    }
			
			/// <summary>
			/// Recomputes the digest of data and compares it to signature with ordinal,
			/// case-sensitive string equality.
			/// </summary>
			public static bool verifySignature(string data, string signature, string publicKey)
			{
					
				if(data == null || signature == null)
					throw new ProcessorException("Invalid input data or signature");
				
					
				string digest = null;
				try
				{
				  digest  = getPublicDigest(data, publicKey);
				}
				catch (Exception e)
				{
					throw new ProcessorException(e.Message);
				}
				return(signature.Equals(digest));
		    }
			
				/// <summary>
				/// Reads the SIGNED_* keys, not the PAGE_* keys that insertSignature writes. A
				/// missing or null entry throws ProcessorException.
				/// </summary>
				public static bool verifyTransactionSignature(IDictionary<String,String> inputMap,string publicKey)
				{
					
					if(inputMap == null || !inputMap.ContainsKey(BuyMerchantRequestResponseParameter.SIGNED_PUBLIC_SIGNATURE) || !inputMap.ContainsKey(BuyMerchantRequestResponseParameter.SIGNED_FIELDS) || inputMap[BuyMerchantRequestResponseParameter.SIGNED_PUBLIC_SIGNATURE] == null || inputMap[BuyMerchantRequestResponseParameter.SIGNED_FIELDS] == null)
						throw new ProcessorException("Invalid input public signature or signed fields");
				
					string signedPublicSignature = inputMap[BuyMerchantRequestResponseParameter.SIGNED_PUBLIC_SIGNATURE];
					string signedFields = inputMap[BuyMerchantRequestResponseParameter.SIGNED_FIELDS];
					string[] signedFieldsArray = signedFields.Split(',');
					string keyValues = "";
					foreach(string field in signedFieldsArray)
					{
						// Every listed field must be in inputMap; a lookup failure here is not
						// wrapped. The "field=value," layout matches insertSignature's.
						keyValues = keyValues+field+"="+inputMap[field]+",";
					}
				
					keyValues = keyValues + BuyMerchantRequestResponseParameter.SIGNED_FIELDS_PUBLIC_SIGNATURE+"=";
					try
				    {
                       keyValues +=getPublicDigest(signedFields, publicKey);
					}
				    catch (Exception e)
				    {
						throw new ProcessorException(e.Message);
					}
				    return(verifySignature(keyValues, signedPublicSignature, publicKey));
		    }
}
}
