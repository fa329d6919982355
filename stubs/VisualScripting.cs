// Stand-in for the visual-scripting runtime that the loop instructions plug into.
using System;
using System.Threading.Tasks;

namespace GameCreator.Runtime.Common
{
	public class VersionAttribute : Attribute { public VersionAttribute(int major, int minor, int patch) { } }
	public class TitleAttribute : Attribute { public TitleAttribute(string title) { } }
	public class DescriptionAttribute : Attribute { public DescriptionAttribute(string description) { } }
	public class CategoryAttribute : Attribute { public CategoryAttribute(string category) { } }
	public class KeywordsAttribute : Attribute { public KeywordsAttribute(params string[] keywords) { } }
	public class ImageAttribute : Attribute { public ImageAttribute(Type icon, ColorTheme.Type color, Type overlay) { } }

	public static class ColorTheme { public enum Type { Yellow } }
	public class IconInstructions { }
	public class OverlayListVariable { }
	public class Args { }

	public class PropertyGetInteger
	{
		private readonly int m_Value;

		public PropertyGetInteger(int value = 0) { this.m_Value = value; }
		public int Get(Args args) => this.m_Value;
		public override string ToString() => this.m_Value.ToString();
	}
}

namespace GameCreator.Runtime.VisualScripting
{
	using GameCreator.Runtime.Common;

	public interface ICancellable { bool IsCancelled { get; } }

	public abstract class Instruction
	{
		public abstract string Title { get; }
		public ICancellable Parent { get; private set; }
		protected bool IsCanceled => this.Parent?.IsCancelled ?? false;

		public Task Run(Args args, ICancellable parent)
		{
			this.Parent = parent;
			return this.Run(args);
		}

		protected abstract Task Run(Args args);
	}

	public class InstructionList
	{
		private readonly Instruction[] m_Instructions;

		public InstructionList(params Instruction[] instructions) { this.m_Instructions = instructions; }
		public Task Run(Args args, int index) => this.Run(args, null, index);

		public async Task Run(Args args, ICancellable cancel, int index)
		{
			for (int i = index; i < this.m_Instructions.Length; ++i) await this.m_Instructions[i].Run(args, cancel);
		}
	}
}
