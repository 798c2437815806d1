/*
 * Prints one fixed line to the console whenever an instance is constructed.
 */
using System.CodeDom;
using System.CodeDom.Compiler;

using System;

namespace MerchantEmpty
{
	public class EmptyClass
	{
		public EmptyClass()
		{
			System.Console.WriteLine("output= ");
		}
	}
}
