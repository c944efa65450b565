/*
 * Draws random values from one cryptographic generator shared by all instances.
 */
namespace oracle.net.aso
{
	public class C00
	{
		private static readonly System.Security.Cryptography.RandomNumberGenerator secureRandom = System.Security.Cryptography.RandomNumberGenerator.Create();
		
		public virtual short a()
		{
			byte[] buffer = new byte[2];
			secureRandom.GetBytes(buffer);
			// Uses two bytes, the first as the high one: 0x12 and 0x34 give 0x1234, of which d
			// keeps only the low byte, 0x34.
			return (short) (buffer[0] << 8 | buffer[1]);
		}
		
		public virtual void  c(sbyte[] buffer, int count)
		{
			for (int index = 0; index < count; index = index + 1)
			{
				buffer[index] = d();
			}
		}
		public virtual sbyte d()
		{
			return (sbyte) a();
		}
	}
}
