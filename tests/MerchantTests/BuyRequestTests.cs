/*
 * Tests buy-request signing for HOP and SOP. Requests are built through BuyRequestGenerator with
 * an operation string and through the HOP and SOP generators. The tests also cover field
 * validation and checking a reply signature with GeneratorUtility.
 */
using System.Collections.Generic;
using System.Linq;
using MerchantASPNet;
using Xunit;

namespace MerchantTests
{
	public class BuyRequestTests
	{
		private const string PublicKey = "test-public-key";

		/// <summary>
		/// The shared fields use the raw names behind the constants in the example. HOP adds
		/// descriptions and eapps data; SOP adds ccAuthService_run and authorizationType.
		/// </summary>
		private static IDictionary<string, string> BuyFields(string operation)
		{
			IDictionary<string, string> fields = new Dictionary<string, string>();
			fields.Add("merchantID", "111");
			fields.Add("merchantReferenceCode", "ORDER-1");
			fields.Add("purchaseTotals_currency", "AUD");
			fields.Add("purchaseTotals_grandTotalAmount", "150.00");
			fields.Add("itemCount", "1");
			fields.Add("item_0_productCode", "P100");
			fields.Add("item_0_totalAmount", "150.00");
			fields.Add("promoCode", "PROMO1");
			fields.Add("orderPage_serialNumber", "1");
			fields.Add("orderPage_version", "1");
			if (operation == "HOP")
			{
				fields.Add("item_0_productDescription", "Product");
				fields.Add("promoDescription", "Promotion");
				fields.Add("merchant_eappsData", "data");
			}
			else
			{
				fields.Add("ccAuthService_run", "true");
				fields.Add("authorizationType", "C");
			}
			return fields;
		}

		/// <summary>
		/// Four cases: each operation through each entry point, all expected to give the same shape
		/// of result.
		/// </summary>
		[Theory]
		[InlineData("HOP", false)]
		[InlineData("SOP", false)]
		[InlineData("HOP", true)]
		[InlineData("SOP", true)]
		public void GenerateRequestAddsTimestampSignatureAndSignedFields(string operation, bool byOperationGenerator)
		{
			IDictionary<string, string> fields = BuyFields(operation);
			IDictionary<string, string> request;
			if (!byOperationGenerator)
				request = BuyRequestGenerator.generateRequest(fields, PublicKey, operation);
			else if (operation == "HOP")
				request = HOPRequestGenerator.generateRequest(fields, PublicKey);
			else
				request = SOPRequestGenerator.generateRequest(fields, PublicKey);

			// The three added entries are the timestamp, orderPage_signaturePublic and
			// orderPage_signedFields.
			Assert.Equal(fields.Count + 3, request.Count);
			Assert.True(long.Parse(request["orderPage_timestamp"]) > 0);
			Assert.False(string.IsNullOrEmpty(request["orderPage_signaturePublic"]));
			// The list names the input fields in dictionary order, then orderPage_timestamp. The
			// signature and the list itself are not in it.
			Assert.Equal(fields.Keys.Concat(new[] { "orderPage_timestamp" }), request["orderPage_signedFields"].Split(','));
		}

		[Fact]
		public void GenerateRequestRejectsMissingItemFieldEmptyMandatoryFieldAndUnknownOperation()
		{
			IDictionary<string, string> missingItem = BuyFields("HOP");
			missingItem.Remove("item_0_productCode");
			// With itemCount 1, the missing item_0_productCode is rejected.
			Assert.Throws<ParameterValidationException>(() => BuyRequestGenerator.generateRequest(missingItem, PublicKey, "HOP"));

			IDictionary<string, string> emptyMandatory = BuyFields("SOP");
			emptyMandatory["merchantReferenceCode"] = "";
			Assert.Throws<ParameterValidationException>(() => BuyRequestGenerator.generateRequest(emptyMandatory, PublicKey, "SOP"));

			// An unknown operation such as "WEB" gives the same exception type as a field error.
			Assert.Throws<ParameterValidationException>(() => BuyRequestGenerator.generateRequest(BuyFields("HOP"), PublicKey, "WEB"));
		}

		[Fact]
		public void VerifyTransactionSignatureAcceptsSignedMapAndRejectsChangedValue()
		{
			// Copied so the reply names can be added. The two Adds move the signature and field
			// list to the names verification reads.
			IDictionary<string, string> reply = new Dictionary<string, string>(BuyRequestGenerator.generateRequest(BuyFields("HOP"), PublicKey, "HOP"));
			reply.Add("signedDataPublicSignature", reply["orderPage_signaturePublic"]);
			reply.Add("signedFields", reply["orderPage_signedFields"]);

			Assert.True(GeneratorUtility.verifyTransactionSignature(reply, PublicKey));
			// Changing one signed value after signing must make the check fail.
			reply["purchaseTotals_grandTotalAmount"] = "1.00";
			Assert.False(GeneratorUtility.verifyTransactionSignature(reply, PublicKey));
		}
	}
}
