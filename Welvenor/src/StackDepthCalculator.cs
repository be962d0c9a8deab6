/*
 * Tracks the peak depth of a simulated operand stack during bytecode emission. Push updates
 * maxDepth, Pop discards entries, and MaxDepth answers the peak.
 */
using System;
using System.Collections.Generic;

namespace Welvenor
{
	public class StackDepthCalculator
	{
		public StackDepthCalculator()
		{
			maxDepth = 0;
			nodes = new Stack<ParseNode>();
		}
		
		public void Push(ParseNode node)
		{
			nodes.Push(node);
			maxDepth = System.Math.Max(nodes.Count,maxDepth);
		}
		
		public void Pop()
		{
			Pop(1);
		}
		
		public void Pop(int n)
		{
			for(int i=0; i<n; ++i)
			{
				nodes.Pop();
			}
		}
		
		public int MaxDepth()
		{
			return maxDepth;
		}
		
		int maxDepth;
		
		Stack<ParseNode> nodes;
    }
}
