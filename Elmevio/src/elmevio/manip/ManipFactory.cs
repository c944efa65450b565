/*
 * Gives callers a Manipulator, a new ManipulatorImpl on each create call.
 */
using elmevio.manip.impl;
using elmevio.manip.intf;

namespace elmevio.manip
{
	public class ManipFactory
	{
		public static Manipulator create()
		{
			return new ManipulatorImpl();
		}
	}
}
