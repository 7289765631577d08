using Com.Elroria.Echaplatformserver.Protobuf.Common;
using UnityEngine;
using strange.extensions.mediation.api;

/// <summary>
/// This model hold data about the player
/// </summary>
public interface IPlayerDataModel : IModel
{

	/// <summary>
	/// The login credential issued by the platform server.
	/// </summary>
	PlayerCredential PelsaliaPlayerCredentials {get;set;}
	/// <summary>
	/// Tracks whether the Facebook gift has already been handed out.
	/// </summary>
	bool FacebookGiftReceived {get;set;}

}
