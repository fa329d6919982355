/*
 * Runs a nested instruction list a configured number of times in sequence, awaiting each pass
 * before starting the next; unlike the cancelable variant, nothing here stops the loop between
 * passes.
 */
using System;
using System.Threading.Tasks;
using GameCreator.Runtime.Common;
using UnityEngine;

namespace GameCreator.Runtime.VisualScripting
{
	[Version(0, 0, 1)]
	
	[Title("Loop for instructions")]
	[Description("Allows to iterate a specified number of times in the instructions. Think of it as a For(...), loop.")]
	[Image(typeof(IconInstructions), ColorTheme.Type.Yellow, typeof(OverlayListVariable))]
    [Category("Visual Scripting/Loop For Instructions")]
	[Keywords("Iterate", "Iteration", "Iterate", "Cycle", "Every", "All", "Stack", "Loop", "For", "While")]
	
	[Serializable]
	public class InstructionForLoop : Instruction
	{
		[SerializeField] private PropertyGetInteger m_count = new PropertyGetInteger();
		
		[Header("Instruction")]
		[SerializeField] private InstructionList m_Instruction = new InstructionList();
        
		public override string Title => $"Loop ({this.m_count})";
        
		protected override async Task Run(Args args)
		{
			
			// Evaluated once before looping, so later changes to its source do not alter the pass
			// count; zero or negative runs nothing.
			int count = this.m_count.Get(args);
			for (int i = 0; i < count; ++i)
			{
				await this.m_Instruction.Run(args, 0);
			}
		}
	}
}
