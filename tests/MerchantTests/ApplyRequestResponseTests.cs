/*
 * Tests the apply flow. RequestGenerator keeps merchant ID and source flag in the clear and joins
 * every other field as name=value with ^ into one encrypted block. ResponseProcessor decrypts a
 * reply and splits it back into a dictionary. Both check names and mandatory values, and both use
 * keys from AesEncryptionTests.NewKeyFile.
 */
using System.Collections.Generic;
using EncryptLibrary;
using MerchantASPNet;
using Xunit;

namespace MerchantTests
{
	public class ApplyRequestResponseTests
	{
		/// <summary>
		/// Nine fields: two stay in the clear and the other seven go into the encrypted block.
		/// </summary>
		private static IDictionary<string, string> ApplyFields()
		{
			IDictionary<string, string> fields = new Dictionary<string, string>();
			fields.Add(MerchantRequestParameter.MERCHANT_ID, "111");
			fields.Add(MerchantRequestParameter.SOURCE_FLAG, "0");
			fields.Add(MerchantRequestParameter.CARD_TYPE, "VISA");
			fields.Add(MerchantRequestParameter.IP_ADDRESS, "127.0.0.1");
			fields.Add(MerchantRequestParameter.RETURN_URL, "http://127.0.0.1/return");
			fields.Add(MerchantRequestParameter.STREAM, "Upstream");
			fields.Add(MerchantRequestParameter.CHANNEL, "Online");
			fields.Add(MerchantRequestParameter.GEMID1, "1001");
			fields.Add(MerchantRequestParameter.FIRST_NAME, "Jane");
			return fields;
		}

		[Fact]
		public void GenerateRequestSendsIdsInClearAndEncryptsTheOtherFields()
		{
			string keyFile = AesEncryptionTests.NewKeyFile();
			IDictionary<string, string> request = RequestGenerator.generateRequest(ApplyFields(), keyFile);

			// Three entries: merchant ID, source flag and IN_DATA_BLOCK.
			Assert.Equal(3, request.Count);
			Assert.Equal("111", request[MerchantRequestParameter.MERCHANT_ID]);
			Assert.Equal("0", request[MerchantRequestParameter.SOURCE_FLAG]);
			// The fields appear in the order ApplyFields adds them. The URL is kept whole, with
			// its colons and slashes.
			Assert.Equal("cardType=VISA^ipAddress=127.0.0.1^returnURL=http://127.0.0.1/return^stream=Upstream^channel=Online^gemid1=1001^firstName=Jane",
				AesEncryption.DecryptString(request[MerchantRequestParameter.IN_DATA_BLOCK], keyFile));
		}

		[Fact]
		public void GenerateRequestRejectsEmptyOrMissingMandatoryValueAndUnknownName()
		{
			string keyFile = AesEncryptionTests.NewKeyFile();
			IDictionary<string, string> empty = ApplyFields();
			// An empty value and a missing value both give ParameterValidationException. An
			// unknown name gives KeyNotFoundException instead, so a catch for one type does not
			// cover the other.
			empty[MerchantRequestParameter.GEMID1] = "";
			Assert.Throws<ParameterValidationException>(() => RequestGenerator.generateRequest(empty, keyFile));

			IDictionary<string, string> missing = ApplyFields();
			missing.Remove(MerchantRequestParameter.GEMID1);
			Assert.Throws<ParameterValidationException>(() => RequestGenerator.generateRequest(missing, keyFile));

			IDictionary<string, string> unknown = ApplyFields();
			unknown.Add("eapps_geToken", "token");
			Assert.Throws<KeyNotFoundException>(() => RequestGenerator.generateRequest(unknown, keyFile));
		}

		[Fact]
		public void GenerateResponseReturnsTheReplyAsDictionary()
		{
			string keyFile = AesEncryptionTests.NewKeyFile();
			// Replies use the same ^-separated name=value form. The token value ends in '=' and is
			// expected back intact.
			string reply = AesEncryption.EncryptString("eapps_appStatus=APPROVED^eapps_creditLimit=5000^firstName=Jane^eapps_geToken=dG9rZW4=", keyFile);

			IDictionary<string, string> response = ResponseProcessor.generateResponse(reply, keyFile);

			// Four pairs become four entries.
			Assert.Equal(4, response.Count);
			Assert.Equal("APPROVED", response["eapps_appStatus"]);
			Assert.Equal("dG9rZW4=", response["eapps_geToken"]);
			Assert.Equal("5000", response["eapps_creditLimit"]);
			Assert.Equal("Jane", response["firstName"]);
		}

		[Fact]
		public void GenerateResponseRejectsUnknownNameAndReplyWithoutSeparator()
		{
			string keyFile = AesEncryptionTests.NewKeyFile();
			// cardType is accepted in a request but rejected in a reply. A reply holding a single
			// pair with no ^ is also rejected.
			Assert.Throws<ParameterValidationException>(() => ResponseProcessor.generateResponse(
				AesEncryption.EncryptString("eapps_appStatus=APPROVED^cardType=VISA", keyFile), keyFile));
			Assert.Throws<ParameterValidationException>(() => ResponseProcessor.generateResponse(
				AesEncryption.EncryptString("eapps_appStatus=APPROVED", keyFile), keyFile));
		}
	}
}
