/*
 * Runs a plain loop and then a cancelable loop. Each loop's count is taken from args[0], and its
 * body is a single Pass instruction. The count and body are written into the loop's private fields
 * by reflection, and the loop runs with a fresh Source as its cancel parent. Pass prints its
 * number and sets the Source to cancelled on pass cancelAt.
 */
#:project ../src/Scripts.csproj
#:property PublishAot=false
using System.Reflection;
using GameCreator.Runtime.Common;
using GameCreator.Runtime.VisualScripting;

int count = int.Parse(args[0]);
// Without a second argument this is 0. Pass numbers start at 1, so no pass then cancels.
int cancelAt = args.Length > 1 ? int.Parse(args[1]) : 0;
foreach (Instruction loop in new Instruction[] { new InstructionForLoop(), new InstructionCancelableForLoop() })
{
	// A new Source per loop keeps the first loop's cancellation from reaching the second.
	Source source = new Source();
	Set(loop, "m_count", new PropertyGetInteger(count));
	Set(loop, "m_Instruction", new InstructionList(new Pass(source, cancelAt)));
	Console.WriteLine(loop.Title);
	await new InstructionList(loop).Run(new Args(), source, 0);
}

static void Set(object target, string name, object value) => target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(target, value);

class Source : ICancellable { public bool IsCancelled { get; set; } }

class Pass(Source source, int cancelAt) : Instruction
{
	private int m_Pass;

	public override string Title => "Pass";

	protected override Task Run(Args args)
	{
		Console.WriteLine($"  pass {++this.m_Pass}");
		if (this.m_Pass == cancelAt) source.IsCancelled = true;
		return Task.CompletedTask;
	}
}
