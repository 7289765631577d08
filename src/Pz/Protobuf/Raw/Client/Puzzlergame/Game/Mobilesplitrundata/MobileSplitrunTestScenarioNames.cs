/*
 * Names of mobile split-run test scenarios; DUMMY_NAME holds the zero value.
 */
namespace Pz.Protobuf.Raw.Client.Puzzlergame.Game.Mobilesplitrundata
{
	public enum MobileSplitrunTestScenarioNames
	{
		DUMMY_NAME,
		DIRECT_BOARDSTART_LEVEL_1
	}
}
