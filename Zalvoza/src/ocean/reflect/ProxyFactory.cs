/*
 * Builds a .NET remoting RealProxy typed as the Java class of an OceanClass and funnels every call
 * on it to a ProxyHandler. Invoke resolves the called method by name through the OceanClass, wraps
 * primitive CLR arguments in their java.lang boxes, and hands both to the handler. Whatever the
 * method, the caller gets back the same return message carrying an Integer of 1.
 */
namespace ocean.reflect
{
	public class ProxyFactory
	{
		public static object create(OceanClass cls, ProxyHandler handler)
		{
			MyProxy proxy = new MyProxy(cls, handler);
			object result = proxy.GetTransparentProxy();
			
			return result;
		}

		private class MyProxy : System.Runtime.Remoting.Proxies.RealProxy
		{	
			private readonly OceanClass cls;
			private readonly ProxyHandler handler;
			
			/// <summary>
			/// RealProxy needs a CLR Type, so the Java class is converted with Class.ToType.
			/// </summary>
			public MyProxy(OceanClass cls, ProxyHandler handler) : base(java.lang.Class.ToType(cls.getJClass()))
			{
				this.cls = cls;
				this.handler = handler;
			}
			
			/// <summary>
			/// Convert automatic CLS values to their corresponding JavaObjects.
			/// </summary>
			private object getArgument(object o)
			{
				object result;

				// Exact-type tests: null, references, and unlisted value types such as byte or
				// uint fall through unchanged.
				if (o is bool)
				{
					bool b = (bool)o;
					result = new java.lang.Boolean(b);
				}
				else if (o is int)
				{
					int i = (int)o;
					result = new java.lang.Integer(i);
				}
				else if (o is char)
				 {
					char c = (char)o;
					result = new java.lang.Character(c);
				}
				else if (o is sbyte)
				{
					sbyte b = (sbyte)o;
					result = new java.lang.Byte(b);
				}
				else if (o is short)
				{
					short s = (short)o;
					result = new java.lang.Short(s);
				}
				else if (o is long)
				{
					long l = (long)o;
					result = new java.lang.Long(l);
				}
				else if (o is float)
				{
					float f = (float)o;
					result = new java.lang.Float(f);
				}
				else if (o is double)
				{
					double d = (double)o;
					result = new java.lang.Double(d);
				}
				else
				{
					result = o;
				}

				return result;
			}
			
			private object[] getArguments(System.Runtime.Remoting.Messaging.IMethodMessage methodMsg)
			{
				int argCount = methodMsg.ArgCount;
				object[] argsIn = methodMsg.Args;
				
				object[] argsOut = new object[argCount];
				
				for (int i = 0; i < argCount; i++)
				{
					argsOut[i] = getArgument(argsIn[i]);
				}
				
				return argsOut;
			}
			
			public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
			{
				System.Runtime.Remoting.Messaging.IMethodMessage methodMsg = (System.Runtime.Remoting.Messaging.IMethodMessage)msg;
				
				string name = methodMsg.MethodName;
				// Only the name is passed, so overloads sharing a name cannot be told apart here.
				OceanMethod method = cls.getMethod(name);
				
				object[] args = getArguments(methodMsg);
				
				handler.invoke(method, args);
				
				// outArgs is null with a count of zero, and there is no call context.
				System.Runtime.Remoting.Messaging.IMessage result = new System.Runtime.Remoting.Messaging.ReturnMessage(new java.lang.Integer(1), null, 0, null, null);
				
				return result;
			}
		}
	}
}
