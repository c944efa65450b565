/*
 * Steers a descent through a BalancedTree. For each node, whereToGo answers LEFT, HERE or RIGHT
 * and supplies the guide to use one level down, so a guide can change along the path.
 */
namespace schema.runtime.@internal.tree
{
    using System;

    public interface BalancedTreeGuide
    {
        public class Answer
        {
            public readonly int where;

            /// <summary>
            /// BalancedTree ignores this guide when where is HERE.
            /// </summary>
            public readonly BalancedTreeGuide guide;

            public Answer(int where, BalancedTreeGuide guide) {
                this.where = where;
                this.guide = guide;
            }

            public new virtual Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                Object obj;
                obj = base.MemberwiseClone();
                return obj;
            }

            public override string ToString()
            {
                string text;
                text = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                return text;
            }
        }

        public const int LEFT = -1;
        public const int HERE = 0;
        public const int RIGHT = 1;
        BalancedTreeGuide.Answer whereToGo(BalancedTree node);
    }
}
