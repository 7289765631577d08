using System;
using System.IO;

namespace SilentOrbit.ProtocolBuffers
{
	/// <summary>
	/// Allocation reduction by reusing MemoryStream
	/// </summary>
	public interface MemoryStreamStack : IDisposable
	{
		/// <summary>
		/// Check if a stream is available if not create it
		/// </summary>
		MemoryStream Pop ();

		/// <summary>
		/// Push a stream to the stack
		/// </summary>
		void Push (MemoryStream stream);
	}
}
