/*
 * Runs a nested instruction list a configured number of times, one pass after another, and stops
 * before the next pass once the inherited IsCanceled flag is set.
 */
using System;
using System.Threading.Tasks;
using UnityEngine;
using GameCreator.Runtime.Common;

namespace GameCreator.Runtime.VisualScripting
{
	[Version(0, 0, 1)]
	
	[Title("Cancelable Loop for instructions")]
	[Image(typeof(IconInstructions), ColorTheme.Type.Yellow, typeof(OverlayListVariable))]
    [Category("EVVOVO/Cancelable Loop For Instructions")]
	[Keywords("Iterate", "Iteration", "Iterate", "Cycle", "Every", "All", "Stack", "Loop", "For", "While")]
	
	[Serializable]
	public class InstructionCancelableForLoop : Instruction
	{
		[SerializeField] private PropertyGetInteger m_count = new PropertyGetInteger();
		
		[Header("Instruction")]
		[SerializeField] private InstructionList m_Instruction = new InstructionList();
        
		public override string Title => $"Cancelable Loop ({this.m_count})";
        
		protected override async Task Run(Args args)
		{
			
			// Count is read once before looping, so a zero or negative value runs nothing.
			int count = this.m_count.Get(args);
			for (int i = 0; i < count; ++i)
			{
				// Checked only between passes, so a pass that has started is awaited to its end.
				if (IsCanceled)
					return;
				await this.m_Instruction.Run(args, this.Parent, 0);
			}
		}
	}
}
