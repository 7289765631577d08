using System;
using System.Collections.Generic;

/// <summary>
/// The callbacks of a beat calculation run on a pool thread: each batch of operations, then the end.
/// </summary>
public class BeatCalculatorThreadInfo
{
	public BeatCalculatorThreadInfo(Action<List<BoardOperationVO>> calculationsCallback,
		Action finishCalculationsCallback)
	{
		CalculationsCallback = calculationsCallback;
		FinishCalculationsCallback = finishCalculationsCallback;
	}

	public Action<List<BoardOperationVO>> CalculationsCallback { get; private set; }
	public Action FinishCalculationsCallback { get; private set; }
}
