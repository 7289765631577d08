/*
 * Names the UI layers, numbered 0 to 9 in declaration order from ScoreFloaters to Loading.
 */
namespace Com.ElroRia.CasualUI
{
    public enum UILayerEnum
    {
        ScoreFloaters = 0,
        Floaters = 1,
        Tutorial = 2,
        ImportantFloaters = 3,
        StartLevel = 4,
        Offers = 5,
        Dialogs = 6,
        Notifications = 7,
        BankFloaters = 8,
        Loading = 9
    }
}
