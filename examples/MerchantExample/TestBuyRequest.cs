/*
 * Builds a sample hosted-checkout buy request and prints each signed field. It then copies the
 * signature and the signed-field list into the names a reply uses, and checks that signature as a
 * returned reply would be checked. Last, it calls PersonlInfoService at the URL given as the first
 * argument and prints the status and the person fields that come back. The one key at the top is
 * used both to sign the request and to check the copied reply.
 */
using System;
using System.Collections.Generic;
using MerchantASPNet;
using MerchantEmpty;

namespace MerchantExample
{
	/// <summary>
	/// Example of the library calls: signs a hosted checkout buy request and checks it as a reply
	/// would be checked, then asks the PersonlInfo service at the URL given as the argument.
	/// </summary>
	public class TestBuyRequest
	{
		private static String publicKey = "sample-public-key";

		public static void Main(string[] args)
		{
			// The URL argument is only needed for the last call, but the program exits before any
			// signing when it is missing.
			if (args.Length < 1)
			{
				System.Console.WriteLine("Usage: MerchantExample.exe <PersonlInfo service URL>");
				return;
			}

			IDictionary<string, string> inputData = new Dictionary<string, string>();
			inputData.Add(BuyMerchantRequestResponseParameter.MERCHANT_ID, "111");
			inputData.Add(BuyMerchantRequestResponseParameter.REFERENCE_CODE, "ORDER-1001");
			inputData.Add(BuyMerchantRequestResponseParameter.CURRENCY, "AUD");
			inputData.Add(BuyMerchantRequestResponseParameter.GRAND_TOTAL, "150.00");
			// The count of 1 matches the one item_0_ group below. BuyRequestTests show that
			// removing item_0_productCode from such a group makes generation throw
			// ParameterValidationException.
			inputData.Add(BuyMerchantRequestResponseParameter.ITEM_COUNT, "1");
			inputData.Add("item_0_productCode", "P100");
			inputData.Add("item_0_productDescription", "Sample product");
			inputData.Add("item_0_totalAmount", "150.00");
			inputData.Add(BuyMerchantRequestResponseParameter.PROMO_CODE, "PROMO1");
			// These two fields and the eapps data come from the HOP parameter names; the tests add
			// them only for the HOP operation.
			inputData.Add(HOPMerchantRequestResponseParameter.PROMO_DESCRIPTION, "Sample promotion");
			inputData.Add(HOPMerchantRequestResponseParameter.MERCHANT_EAPPS_DATA, "sample-eapps-data");
			inputData.Add(BuyMerchantRequestResponseParameter.PAGE_SERIAL_NUMBER, "1");
			inputData.Add(BuyMerchantRequestResponseParameter.PAGE_VERSION, "1");

			// Per BuyRequestTests, the result is the input plus three entries:
			// orderPage_timestamp, the public signature, and a comma-joined signed-field list that
			// names the input fields followed by orderPage_timestamp.
			IDictionary<string, string> reqMap = BuyRequestGenerator.generateRequest(inputData, publicKey, BuyMerchantRequestResponseParameter.OPERATION_TYPE_HOP);
			foreach (KeyValuePair<string, string> entry in reqMap)
			{
				System.Console.WriteLine(entry.Key + "=" + entry.Value);
			}

			// A reply carries the signature and the signed field list under these names.
			IDictionary<string, string> reply = new Dictionary<string, string>(reqMap);
			// The reply is a copy, so these Adds leave reqMap unchanged. Add throws if a reply
			// name were already present.
			reply.Add(BuyMerchantRequestResponseParameter.SIGNED_PUBLIC_SIGNATURE, reqMap[BuyMerchantRequestResponseParameter.PAGE_PUBLIC_SIGNATURE]);
			reply.Add(BuyMerchantRequestResponseParameter.SIGNED_FIELDS, reqMap[BuyMerchantRequestResponseParameter.PAGE_SIGNED_FIELDS]);
			// Prints True here. BuyRequestTests show it gives False once a signed value such as
			// the grand total is changed after signing.
			System.Console.WriteLine("Signature verified= " + GeneratorUtility.verifyTransactionSignature(reply, publicKey));

			PersonlInfoService service = new PersonlInfoService();
			service.Url = args[0];
			ContactDetails contact = new ContactDetails();
			contact.MobileNumber = "0400000000";
			// The arguments are, in order: first, middle and last name, sender id, employee id,
			// role, date of birth and contact. The stub echoes them back with statusCode 0 when
			// both first and last name are non-empty.
			PersonlInfoStatus status = service.GetPersonlInfo("Jane", "Mary", "Citizen", "111", "E100", "Customer", "1980-01-31", contact);
			System.Console.WriteLine("statusCode= " + status.statusCode + " and statusMessage= " + status.statusMessage);
			// Reads ContactDetails.MobileNumber directly, so this line relies on the reply
			// carrying contact details.
			System.Console.WriteLine("person= " + status.FirstName + " " + status.MiddleName + " " + status.LastName + ", " + status.SenderId + ", " + status.EmpId + ", " + status.Role + ", " + status.Dob + ", " + status.ContactDetails.MobileNumber);
		}
	}
}
