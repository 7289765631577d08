/*
 * Reads switch feedback categories from a file name into a list.
 */
using System.Collections.Generic;

public interface IBalancingSwitchFeedbackCategoriesParser
    {
        List<BalancingSwitchFeedbackCategoryVO> Parse(string fileName);
    }
