/*
 * Encrypts and decrypts strings with AES in CBC mode and PKCS7 padding, using a 32-byte key that
 * each call reads afresh from the given file. EncryptString draws a random 16-byte IV, encrypts
 * the text's UTF-8 bytes and returns Base64 of the IV followed by the ciphertext. DecryptString
 * undoes exactly that layout by taking the first 16 bytes back as the IV. The two methods share
 * nothing but RetrieveMerchantKey, so both ends must use the same key file.
 */
using System;
using System.Security.Cryptography;
using System.IO;

namespace EncryptLibrary
{
    //Encrypting and Decrypting using Symmetric AES Algorithm.
	public class AesEncryption { 
        /// <summary>
        /// Reads up to the first 32 bytes of the file into the key buffer; a missing or unreadable
        /// file surfaces as the FileStream exception, rethrown to the caller.
        /// </summary>
        internal static byte[] RetrieveMerchantKey(string fileLocation)
        {
              byte[] key = new byte[32];
              try
              {
               using (FileStream fstream=new FileStream(fileLocation,FileMode.Open,FileAccess.Read ))
                   fstream.Read(key,0,key.Length);
               }
             catch(Exception e)
             {
                throw e;
              }
              return key;
     }	

		public static string EncryptString(string plainText, string keyLocation)
        {
			byte[] key=RetrieveMerchantKey(keyLocation);
            
			string encryptedData;
			byte[] IV;
			AesManaged aesAlg = null;
			ICryptoTransform encryptor;
			
			//Check arguments.
			if (plainText == null || plainText.Length <= 0)
					throw new ArgumentNullException("plainText");
			if (key == null || key.Length <= 0)
					throw new ArgumentNullException("Key");
				
			try
			{
                // A fresh IV on every call means the same text encrypted twice gives different
                // output, which is why the IV travels with the ciphertext.
                IV = new byte[16];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(IV);
                }

				// Create an AesManaged object
				using(aesAlg = new AesManaged())
				{
	                aesAlg.Mode = CipherMode.CBC;
	                aesAlg.Padding = PaddingMode.PKCS7;
	                aesAlg.Key = key;
					aesAlg.IV = IV;
					
					// Create an encryptor to perform the stream transform.
					encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);
						
					// Create the streams used for encryption.
					using(MemoryStream msEncrypt = new MemoryStream())	{
						using(CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
						{
							// Disposing the writer also closes the crypto stream, which writes the
							// final padded block; the memory stream is read only after that.
							using(StreamWriter swEncrypt = new StreamWriter(csEncrypt))
								swEncrypt.Write(plainText);

	                        // ToArray still works on a closed MemoryStream. Example: 20 bytes of
	                        // text pad to 32, so 16 + 32 = 48 bytes give 64 Base64 characters.
	                        byte[] combinedIvCt = new byte[IV.Length + msEncrypt.ToArray().Length];
	                        Array.Copy(IV, 0, combinedIvCt, 0, IV.Length);
	                        Array.Copy(msEncrypt.ToArray(), 0, combinedIvCt, IV.Length, msEncrypt.ToArray().Length);

	                        encryptedData = Convert.ToBase64String(combinedIvCt);
						}
					}
				}
			}
			catch(Exception) 
			{
				throw;
			}		
			return encryptedData;
		}

		public static string DecryptString(string cipherText,string keyLocation)
		{
			byte[] key=RetrieveMerchantKey(keyLocation);
			string plainText = null;
			AesManaged aesAlg = null;
			ICryptoTransform decryptor;

			//Check arguments.
			if (cipherText == null || cipherText.Length <= 0)
					throw new ArgumentNullException("cipherText");
			if (key == null || key.Length <= 0)
					throw new ArgumentNullException("Key");
				
			try
			{
                byte[] combined = Convert.FromBase64String(cipherText);
                byte[] IV = new byte[16];
                // Input shorter than 16 bytes makes this copy throw; a wrong key or altered bytes
                // typically fail the padding check while reading below.
                Array.Copy(combined, IV, IV.Length);

                byte[] cipher = new byte[combined.Length - IV.Length];
                Array.Copy(combined, IV.Length, cipher, 0, cipher.Length);

				// Create an AesManaged object
				using(aesAlg = new AesManaged())
				{
	                aesAlg.Mode = CipherMode.CBC;
	                aesAlg.Padding = PaddingMode.PKCS7;
	                aesAlg.Key = key;
	                aesAlg.IV = IV;
					
					// Create a decrytor to perform the stream transform.
					decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);
	                
					// Create the streams used for decryption.
					using(MemoryStream msDecrypt = new MemoryStream(cipher))
					{
						using(CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
						{
							using(StreamReader srDecrypt = new StreamReader(csDecrypt)) 
							{							
								plainText = srDecrypt.ReadToEnd();
							}
						}
					}
				}
			}
			catch(Exception) 
			{
				throw;
			}			
			return plainText;
		}
	}
}
