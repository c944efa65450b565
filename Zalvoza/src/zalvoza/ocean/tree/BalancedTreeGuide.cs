/*
 * Steers tree searches: whereToGo answers LEFT, HERE or RIGHT for a node, plus the guide to use at
 * the chosen son.
 */
namespace zalvoza.ocean.tree
{
	public interface BalancedTreeGuide {
		public const int LEFT = -1;
		public const int HERE = 0;
		public const int RIGHT = 1;

		Answer whereToGo(BalancedTree node);

		public class Answer {
			public readonly int where;
			public readonly BalancedTreeGuide guide;

			public Answer(int where, BalancedTreeGuide guide) {
				this.where = where;
				this.guide = guide;
			}
		}
	}
}
