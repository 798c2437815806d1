/*
 * Reads key=value lines from a text file into a new dictionary. It skips blank lines, comment
 * lines starting with ';', '#' or a single quote, and lines without '='. A null path returns null.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MerchantASPNet
{

	public class UtilityHelper
	{
        
        public static IDictionary<string,string> ReadDictionaryFile(string relativefilePath)
        {
			if(relativefilePath != null)
			{
				String absFilePath = Path.GetFullPath(relativefilePath);
				IDictionary<string,string> hashTable = new Dictionary<string,string>();
				foreach(String s in File.ReadAllLines(absFilePath))
				{
					if (!String.IsNullOrEmpty(s) && !s.StartsWith(";") && !s.StartsWith("#") && !s.StartsWith("'") && s.Contains("=") )
					{
						// Splits at the first '=', so values may contain '='. For example, name =
						// "a=b" gives the key name and the value a=b.
						int index = s.IndexOf("=");
						String key = s.Substring(0,index).Trim();
						String val = s.Substring(index + 1).Trim();
						if (val.Length > 1 && ((val.StartsWith("\"") && val.EndsWith("\"")) || (val.StartsWith("'") && val.EndsWith("'"))))
						{
						   val = val.Substring(1,val.Length - 2);
						}
						// A repeated key throws ArgumentException from Dictionary.Add.
						hashTable.Add(key,val);
					}
				}
		        return hashTable;
			}
			else
			    return null;
        }
        	
	}

}
