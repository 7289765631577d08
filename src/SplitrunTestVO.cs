/// <summary>
/// One split-run test of the player: the scenario it tests and the player's group in it.
/// </summary>
public class SplitrunTestVO
{
    public string Scenario { get; set; }
    public string Group { get; set; }
}
