/*
 * Cheat kinds and value kinds for sending a private offer; an unassigned member takes the previous
 * value plus one, so SET_NON_REVEAL_CREATURE is 101.
 */
namespace Pz.Protobuf.Raw.Client.Puzzlercore.Cheat.Sendprivateoffer
{
  public enum CheatType
  {
    BECAME_PAY_USER = 1,
    SET_AS_MADE_PAYMENT,
    BOUGHT_HC = 50,
    BUY_PACKAGE = 100,
    SET_NON_REVEAL_CREATURE
  };
  public enum CheatValueType
  {
    DEFAULT = 1,
    AMOUNT,
    PACKAGE,
    NON_REVEAL_CREATURE
  };
}
