/*
 * Wraps a CompIntf and forwards bounds changes and preferred-size lookups to it; icomp stays
 * public so FrameworkGetter can reach the native control.
 */
using ocean.models;

using elmevio.ui.framework.types;

namespace elmevio.ui.framework
{
	public sealed class Comp
	{
		public readonly CompIntf icomp;

		public Comp(CompIntf icomp)
		{
			this.icomp = icomp;
		}

		public void setBounds(Rect rect)
		{
			icomp.setBounds(rect);
		}

		public Model getPreferredSizeModel()
		{
			return icomp.getPreferredSizeModel();
		}
	}
}
