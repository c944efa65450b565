/*
 * Builds a remoting transparent proxy typed as the class behind an OceanClass, so every call on
 * the proxy arrives at MyProxy.Invoke. Invoke finds the OceanMethod by name, boxes primitive
 * arguments as java.lang wrappers and passes both to the ProxyHandler.
 */
using ocean.common;
using schema.runtime;
using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace ocean.reflect 
{
    public class ProxyFactory
    {
        public static object create(OceanClass cls, ProxyHandler handler)
        {
            return new MyProxy(cls, handler).GetTransparentProxy();
        }

        public ProxyFactory()
        {
        }

        private class MyProxy: RealProxy
        {
	public MyProxy(OceanClass cls, ProxyHandler handler)
	: base(java.lang.Class.ToType(cls.getJClass())) 
	{
		this.cls = cls;
		this.handler = handler;
	}
	
	/// <summary>
	/// Each CLR primitive listed becomes its java.lang wrapper, for example an int 5 becomes
	/// java.lang.Integer 5. Unlisted types such as byte or string, and null, are returned as they
	/// are.
	/// </summary>
	private object getArgument(object o)
	{
		if (o is bool) 
		{
			bool b = (bool) o;
			return new java.lang.Boolean(b);
		}
		else if (o is int) 
		{
			int i = (int) o;
			return new java.lang.Integer(i);
		}
		else if (o is char) 
		{
			char c = (char) o;
			return new java.lang.Character(c);
		}
		else if (o is sbyte) 
		{
			sbyte sb = (sbyte) o;
			return new java.lang.Byte(sb);
		}
		else if (o is short) 
		{
			short ss = (short) o;
			return new java.lang.Short(ss);
		}
		else if (o is long) 
		{
			long sl = (long) o;
			return new java.lang.Long(sl);
		}
		else if (o is float) 
		{
			float f = (float) o;
			return new java.lang.Float(f);
		}
		else if (o is double) 
		{
			double d = (double) o;
			return new java.lang.Double(d);
		}
		else 
		{
			return o;
		}
	}
	
	private object[] getArguments(IMethodMessage methodMsg)
	{
		int n = methodMsg.ArgCount;
		object[] array = methodMsg.Args;
		object[] args = new object[n];
		// Converts exactly ArgCount entries, one for each argument of the call.
		for (int i = 0; i < n; ++i) 
		{
			args[i] = getArgument(array[i]);
		}
		return args;
	}
	
	public override IMessage Invoke(IMessage msg)
	{
		IMethodMessage methodMsg = (IMethodMessage) msg;
		string method = methodMsg.MethodName;
		// The lookup uses the method name alone.
		OceanMethod m = cls.getMethod(method);
		object[] args = getArguments(methodMsg);
		handler.invoke(m, args);
		// The handler's outcome is not used: each call returns a message carrying
		// java.lang.Integer 1 as its return value and no out arguments.
		return new ReturnMessage(new java.lang.Integer(1), null, 0, null, null);
	}
	
	private readonly OceanClass cls;
	
	private readonly ProxyHandler handler;
        }
    }
}
