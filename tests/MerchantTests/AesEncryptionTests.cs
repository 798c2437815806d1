/*
 * Checks AesEncryption with a fresh random key file for each call. The tests cover the round trip,
 * that two encryptions of the same text differ, that another key does not give the text back, and
 * that empty text throws ArgumentNullException. NewKeyFile is also used by
 * ApplyRequestResponseTests.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using EncryptLibrary;
using Xunit;

namespace MerchantTests
{
	public class AesEncryptionTests
	{
		/// <summary>Writes a random 32-byte merchant key to a temporary file.</summary>
		internal static string NewKeyFile()
		{
			// Each call writes 32 new random bytes, so every test gets a key of its own.
			byte[] key = new byte[32];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
			{
				rng.GetBytes(key);
			}
			string path = Path.GetTempFileName();
			File.WriteAllBytes(path, key);
			return path;
		}

		[Fact]
		public void RoundTripGivesTextBackAndEncryptsDifferentlyEachTime()
		{
			string keyFile = NewKeyFile();
			string first = AesEncryption.EncryptString("cardType=VISA^stream=Upstream", keyFile);
			string second = AesEncryption.EncryptString("cardType=VISA^stream=Upstream", keyFile);

			// Equal text under the same key must not give equal ciphertext.
			Assert.NotEqual(first, second);
			Assert.Equal("cardType=VISA^stream=Upstream", AesEncryption.DecryptString(first, keyFile));
			Assert.Equal("cardType=VISA^stream=Upstream", AesEncryption.DecryptString(second, keyFile));
		}

		[Fact]
		public void DecryptingWithAnotherKeyDoesNotGiveTextBack()
		{
			string cipherText = AesEncryption.EncryptString("cardType=VISA^stream=Upstream", NewKeyFile());
			string plainText = null;
			// A wrong key may throw CryptographicException or return other text; either outcome
			// passes, since plainText stays null after a throw.
			try
			{
				plainText = AesEncryption.DecryptString(cipherText, NewKeyFile());
			}
			catch (CryptographicException)
			{
			}
			Assert.NotEqual("cardType=VISA^stream=Upstream", plainText);
		}

		[Fact]
		public void EmptyTextIsRejected()
		{
			// An empty string, not only null, is expected to raise ArgumentNullException.
			Assert.Throws<ArgumentNullException>(() => AesEncryption.EncryptString("", NewKeyFile()));
		}
	}
}
