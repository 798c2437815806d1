/*
 * Checks how UtilityHelper.ReadDictionaryFile parses a properties file.
 */
using System.Collections.Generic;
using System.IO;
using MerchantASPNet;
using Xunit;

namespace MerchantTests
{
	public class UtilityHelperTests
	{
		[Fact]
		public void ReadDictionaryFileSkipsCommentsSplitsAtFirstEqualsAndTakesOffOnePairOfQuotes()
		{
			string path = Path.GetTempFileName();
			// Lines starting with #, ; or ' and lines without = are skipped. Each remaining line
			// is split at its first =, spaces around it are trimmed, and one pair of outer quotes
			// is removed.
			File.WriteAllLines(path, new[] { "# url=skipped", "; a=skipped", "' b=skipped", "no pair", "returnUrl = http://127.0.0.1/r?a=1&b=2", "quoted=\"\"value\"\"", "single='x'" });

			IDictionary<string, string> properties = UtilityHelper.ReadDictionaryFile(path);

			Assert.Equal(3, properties.Count);
			Assert.Equal("http://127.0.0.1/r?a=1&b=2", properties["returnUrl"]);
			Assert.Equal("\"value\"", properties["quoted"]);
			Assert.Equal("x", properties["single"]);
		}
	}
}
