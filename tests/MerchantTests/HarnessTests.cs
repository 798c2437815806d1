/*
 * Runs the TestApplyRequestResponse console harness in-process from src/MerchantASPNet/bin/Debug,
 * feeding it R or S through redirected console input. For R it checks the written HTML form
 * against ApplyBuyProperties.properties, and for S it checks the exact printed reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using EncryptLibrary;
using MerchantASPNet;
using Xunit;

namespace MerchantTests
{
	public class HarnessTests
	{
		/// <summary>Runs the harness from src/MerchantASPNet/bin/Debug with one line of console input.</summary>
		private static string RunMain(string input)
		{
			// The console streams are put back in finally, so later tests write to the real
			// console again.
			TextReader oldIn = Console.In;
			TextWriter oldOut = Console.Out;
			StringWriter output = new StringWriter();
			try
			{
				// The trailing newline lets a line read return just the letter.
				Console.SetIn(new StringReader(input + "\n"));
				Console.SetOut(output);
				TestApplyRequestResponse.Main(new string[0]);
			}
			finally
			{
				Console.SetIn(oldIn);
				Console.SetOut(oldOut);
			}
			return output.ToString();
		}

		[Fact]
		public void MainWritesTheApplyFormForRAndPrintsTheSampleReplyForS()
		{
			string project = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the test output folder until it reaches the folder that holds
			// src/MerchantASPNet.
			while (!File.Exists(Path.Combine(project, "src", "MerchantASPNet", "ApplyBuyProperties.properties")))
				project = Path.GetDirectoryName(project.TrimEnd(Path.DirectorySeparatorChar));
			project = Path.Combine(project, "src", "MerchantASPNet");
			string oldDirectory = Directory.GetCurrentDirectory();
			// With bin/Debug as the working directory, relative paths such as
			// ../../ApplyBuyProperties.properties resolve; the old directory is restored in
			// finally.
			Directory.SetCurrentDirectory(Path.Combine(project, "bin", "Debug"));
			try
			{
				// Removes any earlier form, so the read below sees only this run's output.
				File.Delete("ApplyRequest.html");
				IDictionary<string, string> p = UtilityHelper.ReadDictionaryFile("../../ApplyBuyProperties.properties");

				Assert.DoesNotContain("Exception", RunMain("R"));
				string form = File.ReadAllText(p["outFilePath"] + "ApplyRequest.html");
				Assert.Contains("<form name=\"merchantForm\" action=\"" + p["ApplyUrl"] + "\"", form);
				Assert.Contains("name=\"merchantID\" value=\"" + p["merchantId"] + "\"", form);
				// Takes the encrypted block from the form's merchant_eappsData field. Its
				// plaintext must be these six properties, in this order, joined by ^, decrypted
				// with the key file named in the properties.
				string data = Regex.Match(form, "name=\"merchant_eappsData\" value=\"([^\"]+)\"").Groups[1].Value;
				Assert.Equal("cardType=" + p["cardType"] + "^ipAddress=" + p["ipAddress"] + "^returnURL=" + p["returnUrl"]
					+ "^stream=" + p["stream"] + "^channel=" + p["channel"] + "^gemid1=" + p["gemid1"],
					AesEncryption.DecryptString(data, p["keyFile"]));

				// S prints the prompt, a heading, then one line for each reply entry in this
				// order.
				Assert.Equal(new[] {
					"Test Request or Response. Enter R for Request and S for Response",
					"Processing Apply Response",
					"entry.key= eapps_appStatus and entry.value= APPROVED",
					"entry.key= eapps_accountNumber and entry.value= 4000123412341234",
					"entry.key= eapps_creditLimit and entry.value= 5000",
					"entry.key= firstName and entry.value= Jane",
					"entry.key= lastName and entry.value= Citizen" },
					RunMain("S").Trim().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
			}
			finally
			{
				Directory.SetCurrentDirectory(oldDirectory);
			}
		}
	}
}
