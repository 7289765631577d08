/// <summary>
/// Interface for the base action.
/// </summary>
namespace Com.ElroRia.CasualUI
{
	public interface IAction
	{
		/// <summary>
		/// Init receives the descriptor that configures this action; implementations read their
		/// setup from it rather than from constructor arguments.
		/// </summary>
		void Init (ActionDesc descriptor);
		/// <summary>
		/// Disables the GameObject completely during which coroutines and animations are not working anymore
		/// </summary>
		bool Enable{ get; set;}
		
	}
}
