/*
 * Exception type that carries only a message, with no extra state.
 */
using System;

namespace Core.Payment
{
public class CorePaymentModuleException : Exception {
		public CorePaymentModuleException(string message) : base(message)
		{
		}
		
	}
}
