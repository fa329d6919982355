/*
 * Each test runs a loop with a Counter as its body. RunLoop writes the count and body into the
 * loop's private fields, then runs the loop with the counter's Source as the cancel parent.
 * Counter cancels that Source on pass CancelAt and tallies the passes that see cancellation. The
 * last test pins two enum values.
 */
using System.Reflection;
using System.Threading.Tasks;
using GameCreator.Runtime.Common;
using GameCreator.Runtime.VisualScripting;
using RootMotion.FinalIK;
using Xunit;

public class LoopTests
{
	private class Source : ICancellable { public bool IsCancelled { get; set; } }

	private class Counter : Instruction
	{
		public Source Source = new Source();
		public int CancelAt, Passes, SeenCanceled;

		public override string Title => "Counter";

		protected override Task Run(Args args)
		{
			// The increment comes before the check, so the cancelling pass itself already reads
			// IsCanceled as true.
			if (++this.Passes == this.CancelAt) this.Source.IsCancelled = true;
			if (this.IsCanceled) this.SeenCanceled++;
			return Task.CompletedTask;
		}
	}

	private static async Task<Counter> RunLoop(Instruction loop, int count, int cancelAt = 0)
	{
		Counter counter = new Counter { CancelAt = cancelAt };
		Set(loop, "m_count", new PropertyGetInteger(count));
		Set(loop, "m_Instruction", new InstructionList(counter));
		// The counter's Source is the cancel parent given to the outer list.
		await new InstructionList(loop).Run(new Args(), counter.Source, 0);
		return counter;
	}

	private static void Set(object target, string name, object value) => target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);

	[Fact]
	public async Task LoopRunsItsListCountTimes()
	{
		InstructionForLoop loop = new InstructionForLoop();
		Assert.Equal(3, (await RunLoop(loop, 3)).Passes);
		Assert.Equal("Loop (3)", loop.Title);
		// The same loop instance is reused. RunLoop replaces its count and body, so this run
		// starts with a new Counter.
		Assert.Equal(0, (await RunLoop(loop, 0)).Passes);
	}

	[Fact]
	public async Task LoopIgnoresCancellation()
	{
		Counter counter = await RunLoop(new InstructionForLoop(), 3, 1);
		Assert.Equal(3, counter.Passes);
		Assert.Equal(0, counter.SeenCanceled);
	}

	[Fact]
	public async Task CancelableLoopStopsBeforeThePassAfterCancel()
	{
		InstructionCancelableForLoop loop = new InstructionCancelableForLoop();
		// Trace: pass 1 runs normally. Pass 2 cancels and counts itself as seen. No third pass
		// follows, giving 2 passes and 1 seen.
		Counter counter = await RunLoop(loop, 5, 2);
		Assert.Equal(2, counter.Passes);
		Assert.Equal(1, counter.SeenCanceled);
		Assert.Equal("Cancelable Loop (5)", loop.Title);
	}

	[Fact]
	public void EnumsKeepTheirSerializedIndices()
	{
		// These fixed integers fail the test if the enum members are reordered.
		Assert.Equal(3, (int)FullBodyBipedChain.RightLeg);
		Assert.Equal(8, (int)FullBodyBipedEffector.RightFoot);
	}
}
