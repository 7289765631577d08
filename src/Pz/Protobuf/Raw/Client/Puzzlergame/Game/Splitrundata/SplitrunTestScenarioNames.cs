/*
 * Names of split-run test scenarios; DUMMY_NAME holds the zero value.
 */
namespace Pz.Protobuf.Raw.Client.Puzzlergame.Game.Splitrundata
{
	public enum SplitrunTestScenarioNames
	{
		DUMMY_NAME,
		MANUAL_MANUAL_TEST
	}
}
