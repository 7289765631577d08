using System;

namespace Core.Payment
{
	/// <summary>
	/// The command ids of the payment requests (set from the prefab's serialized ids), the response code of an accepted
	/// verification, and the message classes of the requests and responses.
	/// </summary>
	public class NetworkSettings
	{
		public int OtlCommandId { get; private set; }
		public int FtaCommandId { get; private set; }
		public int VppCommandId { get; private set; }
		public int VppCommandOk { get; private set; }

		public Type OtlRequestType { get; private set; }
		public Type OtlResponseType { get; private set; }
		public Type FtaRequestType { get; private set; }
		public Type VppRequestType { get; private set; }
		public Type VppResponseType { get; private set; }

		public NetworkSettings()
		{
			VppCommandOk = 0;
			OtlRequestType = typeof(OTLRequest);
			OtlResponseType = typeof(OTLResponse);
			FtaRequestType = typeof(FTARequest);
			VppRequestType = typeof(VPPRequest);
			VppResponseType = typeof(VPPResponse);
		}

		public void SetOTL(int commandId)
		{
			OtlCommandId = commandId;
		}

		public void SetFTA(int commandId)
		{
			FtaCommandId = commandId;
		}

		public void SetVPP(int commandId)
		{
			VppCommandId = commandId;
		}
	}
}
