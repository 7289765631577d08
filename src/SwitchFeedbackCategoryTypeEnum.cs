using System;

/// <summary>
/// Enum for the different kinds of SwitchFeedbackCategories.
/// </summary>
public enum SwitchFeedbackCategoryTypeEnum
{
    /// <summary>
    /// Display no message.
    /// </summary>
	none,

    /// <summary>
    /// BEAAAAT! message and FX.
    /// </summary>
	beatStepEnd,

    /// <summary>
    /// uwwwaaah! message and FX.
    /// </summary>
	beatCycleEnd,

    /// <summary>
    /// Score, Collect, Reveal, etc Goal completed
    /// e.g.: IMPOZZ!!! message and FX.
    /// </summary>
	goalsComplete
}
