/*
 * Callback contract for objects told when the orientation changes, given as SimpleOrientationEnum.
 */
namespace Com.ElroRia.CasualUI
{
    public interface IOrientationListener
    {
        void OnOrientationChanged(SimpleOrientationEnum orientation);
    }
}
