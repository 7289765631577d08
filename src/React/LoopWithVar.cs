/*
 * Decorator that runs its child to completion Loops times, counting success and failure alike,
 * then succeeds. A Loops value of zero or less succeeds without running the child.
 */
using UnityEngine;

namespace React
{
	[System.Serializable]
	[ReactNode(true)]
	public class LoopWithVar : DecoratorNode
	{
		[ReactVar(false)]
		public ReactVariableProxy<ReactInt> Loops;

		private int count;
		
		protected override NodeResult ExecuteStarting()
		{
			count = Loops.Variable.Value;
			return base.ExecuteStarting();
		}
		
		protected override NodeResult ExecuteRunning()
		{
			if (count > 0)
			{
				NodeResult result = GetResultFromChild(Child);
				if (result != NodeResult.Continue)
				{
					count--;
					Child.Reset();
				}
				
				return NodeResult.Continue;
			}
			else
			{
				return NodeResult.Success;
			}
		}
	}
}
