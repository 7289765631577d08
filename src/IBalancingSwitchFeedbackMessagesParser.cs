/*
 * Reads switch feedback messages from a file name into a list.
 */
using System.Collections.Generic;

public interface IBalancingSwitchFeedbackMessagesParser
    {
        List<BalancingSwitchFeedbackMessageVO> Parse(string fileName);
    }
