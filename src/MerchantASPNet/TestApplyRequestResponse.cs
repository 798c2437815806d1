/*
 * Console harness that loads settings from a properties file into static fields, then asks for R
 * or S. R builds an apply request from eight settings through RequestGenerator and writes it as an
 * HTML page holding a POST form. S decrypts a fixed sample reply through ResponseProcessor and
 * prints each pair. applyProperty must run first, since both tests read the fields it fills, and
 * every failure is caught and printed as a stack trace.
 */
using System;
using MerchantASPNet;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace MerchantASPNet
{
	public class TestApplyRequestResponse
    {

		/// <summary>
		/// Replaced wholesale by the dictionary read in applyProperty; this empty instance is only
		/// the starting value.
		/// </summary>
		private static IDictionary<string,string> properties=new Dictionary<string,string>();
		private static String url=null;
		private static String merchantId=null;
		private static String keyFile=null;
		private static String ipAddress=null;
		private static String returnUrl=null;
		private static String gemid1=null;
		private static String cardType=null;
		private static String source=null;
        private static String stream = null;
        private static String channel = null;
        /// <summary>
        /// Relative path, resolved against the process's current directory, two levels up.
        /// </summary>
        private static String propertyFileName = "../../ApplyBuyProperties.properties";
        private static String outFilePath = null;
		
		private static void  applyProperty()
		{
			try{
                // A missing key makes the indexer throw KeyNotFoundException, so fields after the
                // first missing one stay null; the error is printed, not rethrown.
                properties = UtilityHelper.ReadDictionaryFile(propertyFileName);
				url = properties["ApplyUrl"];
                outFilePath = properties["outFilePath"];
                merchantId = properties["merchantId"];
                keyFile = properties["keyFile"];
                cardType = properties["cardType"];
                source = properties["source"];
                ipAddress = properties["ipAddress"];
                returnUrl = properties["returnUrl"];
                stream = properties["stream"];
                channel = properties["channel"];
                gemid1 = properties["gemid1"];
			}
			catch(Exception ex){
                System.Console.WriteLine("Exception is=" + ex.StackTrace);
			}
		}

		/// <summary>
		/// Entry point; runs the interactive test in MainApply.
		/// </summary>
		public static void Main(string[] args)
		{
			// Command-line arguments are ignored.
			MainApply();
		}

        public static void MainApply()
		{
			applyProperty();
            System.Console.WriteLine("Test Request or Response. Enter R for Request and S for Response");
            String inputData = System.Console.ReadLine();
            // The match is case-sensitive: r or s falls through to the invalid-operation message.
            if (inputData.Equals("R"))
            {
                System.Console.WriteLine("Processing Apply Request");
                testRequest();
            }
            else if (inputData.Equals("S"))
            {
                System.Console.WriteLine("Processing Apply Response");
                testResponse();
            }
            else
            {
                System.Console.WriteLine("Invalid Operation Type. Please try again later");
            }
		}

		private static void testRequest()
		{
            // Only the eight mandatory fields are supplied, so the encrypted string holds the six
            // that belong in the block: cardType, ipAddress, returnURL, stream, channel and
            // gemid1.
            IDictionary<string, string> inputData = new Dictionary<string, string>();
            inputData.Add(MerchantRequestParameter.MERCHANT_ID,merchantId);
            inputData.Add(MerchantRequestParameter.SOURCE_FLAG, source);
            inputData.Add(MerchantRequestParameter.CARD_TYPE, cardType);
            inputData.Add(MerchantRequestParameter.IP_ADDRESS, ipAddress);
            inputData.Add(MerchantRequestParameter.RETURN_URL, returnUrl);
            inputData.Add(MerchantRequestParameter.STREAM, stream);
            inputData.Add(MerchantRequestParameter.CHANNEL, channel);
            inputData.Add(MerchantRequestParameter.GEMID1, gemid1);
            IDictionary<String,String> reqMap=null;
			try {
                // A null keyFile falls back to a fixed default path here; testResponse has no such
                // fallback.
                reqMap = RequestGenerator.generateRequest(inputData, keyFile ?? "C:\\keys\\111_0_SYMMETRIC.key");
                generateApplyRequest(reqMap);
			}
			catch (Exception ex) {
                System.Console.WriteLine("Exception is=" + ex.StackTrace);
            }
		}

		/// <summary>
		/// The file name is plain concatenation: an outFilePath of out/ gives
		/// out/ApplyRequest.html, out gives outApplyRequest.html, and null gives ApplyRequest.html
		/// in the current directory.
		/// </summary>
		private static void generateApplyRequest(IDictionary<string,string> output)
		{
			// If the check fails, the file is closed and left empty.
			using (StreamWriter writer=new StreamWriter(outFilePath+"ApplyRequest.html"))
			if(output!=null && output[MerchantRequestParameter.MERCHANT_ID]!=null &&
					output[MerchantRequestParameter.SOURCE_FLAG]!=null && output[MerchantRequestParameter.IN_DATA_BLOCK]!=null)
			{
				// The table only shows the values; the form below is what posts them.
				writer.WriteLine("<html>\n");
				writer.WriteLine("<table border=\"0\"  align=\"center\" style=\"border:1px #0E4E96 solid\" bgcolor=\"#ADD8E6\" cellspacing=\"10\" cellpadding=\"10\" width=\"100%\">");

				writer.WriteLine("<tr><td align=\"left\" width=\"15%\"><strong>URL</strong></td>");
				writer.WriteLine("<td align=\"left\" width=\"85%\">");
				writer.WriteLine(url);
				writer.WriteLine("</td>");
				writer.WriteLine("</tr>");

				writer.WriteLine("<tr><td align=\"left\" width=\"15%\"><strong>"+MerchantRequestParameter.MERCHANT_ID+"</strong></td>");
				writer.WriteLine("<td align=\"left\" width=\"85%\">");
				writer.WriteLine(output[MerchantRequestParameter.MERCHANT_ID]);
				writer.WriteLine("</td>");
				writer.WriteLine("</tr>");

				writer.WriteLine("<tr><td align=\"left\"><strong>"+MerchantRequestParameter.SOURCE_FLAG+"</strong></td>");
				writer.WriteLine("<td align=\"left\">");
				writer.WriteLine(output[MerchantRequestParameter.SOURCE_FLAG]);
				writer.WriteLine("</td>");
				writer.WriteLine("</tr>");

				writer.WriteLine("<tr><td align=\"left\"><strong>merchant_eappsData</strong></td>");
				writer.WriteLine("<td align=\"left\">");
				writer.WriteLine(output[MerchantRequestParameter.IN_DATA_BLOCK]);
				writer.WriteLine("</td>");
				writer.WriteLine("</tr>");

				writer.WriteLine("</table>");

				// The form posts the three returned fields to url under their own field names.
				writer.WriteLine("<form name=\"merchantForm\" action=\""+url+"\" method=\"POST\">\n");
				writer.WriteLine("<input type=\"hidden\" name=\"merchantID\" value=\""+output[MerchantRequestParameter.MERCHANT_ID]+"\">\n");
				writer.WriteLine("<input type=\"hidden\" name=\"source\" value=\""+output[MerchantRequestParameter.SOURCE_FLAG]+"\">\n");
				// The Base64 block contains only letters, digits, '+', '/' and '=', so it can be
				// written into the quoted value attribute unchanged.
				writer.WriteLine("<input type=\"hidden\" name=\"merchant_eappsData\" value=\""+output[MerchantRequestParameter.IN_DATA_BLOCK]+"\">\n");

				writer.WriteLine("<input type=\"submit\" name=\"Submit\" value=\"Submit\">\n");
				writer.WriteLine("</form>");
				writer.WriteLine("</html>");
				writer.Close();
			}
			
		}

		private static void testResponse()
		{
            
			// Fixed sample reply; it decrypts only with the sample key 111_0_SYMMETRIC.key shipped
			// beside the properties file.
			string responseString="yqPsVx0U0sV4Q8KBdaebbG35FjCVTsIp9ug/qyMI6yPWONWdVN6lV983uA654gHAuo3HHWg3RsV2pP8ihg6460+hx6R4VSJkZd7Zr/VtOMFAx2d/4XUZyigYuteCxY8D8UMzNP2TpJjrAnvWrbrIJwC1oyuST/q76phq0Fnie/qn025a0YDAWFFXNp4O0qSD";
			IDictionary<string,string> outDict=null;
			try{
				// With keyFile null, opening the key file throws ArgumentNullException, which the
				// catch below prints.
				outDict=ResponseProcessor.generateResponse(responseString, keyFile);
				// Prints every parsed pair; the order follows the dictionary's enumeration.
				foreach (KeyValuePair<string, string> entry in outDict)
                {
                    System.Console.WriteLine("entry.key= " + entry.Key + " and entry.value= " + entry.Value);

                }


			}
			catch(Exception ex)
			{
                // Only the stack trace is printed, not the exception message.
                System.Console.WriteLine("Exception is=" + ex.StackTrace);
			}

		}
	}
}
