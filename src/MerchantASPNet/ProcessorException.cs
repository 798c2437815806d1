using System;

namespace MerchantASPNet
{
	/// <summary>
	/// Exception type carrying only a message; the shown code never throws it.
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
