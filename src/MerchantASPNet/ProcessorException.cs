using System;

namespace MerchantASPNet
{
	/// <summary>
	/// Thrown by GeneratorUtility when a signature cannot be computed or its inputs are missing.
	/// </summary>
	public class ProcessorException:System.Exception
	{
		private string message;
		public ProcessorException(string messageInput):base(messageInput)
		{
		    message = messageInput;
		}
	}
}
