/*
 * Exercises ProxyFactory by building two proxies of the nested Interface from its reflected
 * OceanClass and calling methods through them. The first proxy's PrintingHandler only writes each
 * call's method name and arguments to standard output. The second proxy's ForwardingHandler runs
 * each call on the Implementation target and, for methodC, also on a NotExactlyImplementation
 * found through its own OceanClass, even though that class does not implement Interface. main
 * calls runTest, which creates a ProxyTest and runs testImplementation; that method passes the
 * interface name and the target into test.
 */
using ocean.common;
using ocean.reflect;

namespace ocean.tests {
public class ProxyTest {
  public interface Interface {
    void methodA();
    void methodB(int i);
    void methodC(string name, object o);
    void methodD(sbyte a, short b, int c, long d, char e, float f, double g, bool h);
    void methodE(java.lang.Byte a, java.lang.Short b, java.lang.Integer c, java.lang.Long d, java.lang.Character e, java.lang.Float f, java.lang.Double g, java.lang.Boolean h);
  }

  public class Implementation : Interface {
    private ProxyTest outer;

    public virtual void method0() {
    }
    public virtual void methodA() { 
      java.lang.System.@out.println("methodA ivoked");
    }

    public virtual void methodB(int i) { 
      java.lang.System.@out.println(new java.lang.StringBuffer("methodB ivoked with i = ").append(i).ToString());
    }

    public virtual void methodC(string name, object o) { 
      java.lang.System.@out.println(new java.lang.StringBuffer("methodC ivoked with name = ").append(name)
			    .append(" object = ").append(o).ToString());
    }

    public virtual void methodD(sbyte a, short b, int c, long d, char e, float f, 
			   double g, bool h) { 
      // a and b are cast to int so the StringBuffer prints them as numbers, while e stays a char
      // and prints as a character.
      java.lang.System.@out.println(new java.lang.StringBuffer("MethodD: ").append((int)a).append(" ").append((int)b)
			    .append(" ").append(c).append(" ").append(d).append(" ").append(e)
			    .append(" ").append(f).append(" ").append(g).append(" ").append(h).ToString());
    }

    public virtual void methodE(java.lang.Byte a, java.lang.Short b, java.lang.Integer c, java.lang.Long d, java.lang.Character e,
			 java.lang.Float f, java.lang.Double g, java.lang.Boolean h) { 
      // Each boxed argument is cast to object so the append overload that takes an object is
      // chosen for all eight.
      java.lang.System.@out.println(new java.lang.StringBuffer("MethodE: ").append((object)a).append(" ").append((object)b)
			    .append(" ").append((object)c).append(" ").append((object)d).append(" ").append((object)e)
			    .append(" ").append((object)f).append(" ").append((object)g).append(" ").append((object)h).ToString());
    }

    public Implementation(ProxyTest outer) {
      this.outer = outer;
    }
  } /*class ocean.tests.ProxyTest.Implementation */

  public class NotExactlyImplementation {
    private ProxyTest outer;

    public virtual void methodC(string name, object o) { 
      java.lang.System.@out.println(new java.lang.StringBuffer("!!! methodC ivoked with name = ").append(name)
			    .append(" object = ").append(o).ToString());
    }

    public NotExactlyImplementation(ProxyTest outer) {
      this.outer = outer;
    }
  } /*class ocean.tests.ProxyTest.NotExactlyImplementation */

  private void test(string interf, object obj) {
    // tryCreate looks the interface up by its Java class name, and the result goes through
    // Err.errN before it is used.
    OceanClass intClass = OceanClass.tryCreate(interf);
    Err.errN(intClass);
    NotExactlyImplementation impl = new NotExactlyImplementation(this);
    // The helper's OceanClass is found from its runtime class name, so that ForwardingHandler can
    // later look up methodC on it by name.
    OceanClass implClass = OceanClass.tryCreate(com.ms.vjsharp.lang.ObjectImpl.getClass(impl).getName());
    Err.errN(implClass);

    ProxyHandler handler1 = new PrintingHandler(this);
    // The printing proxy only exercises methodA to methodC, and its handler invokes nothing, so no
    // implementation runs for these three calls.
    Interface printingProxy = (Interface)ProxyFactory.create(intClass, handler1);

    printingProxy.methodA();
    printingProxy.methodB(1);
    printingProxy.methodC("obe", new java.lang.Integer(2));

    /* Another proxy */
    ProxyHandler handler2 = new ForwardingHandler(this, obj, implClass, impl);
    Interface forwardingProxy = (Interface)ProxyFactory.create(intClass, handler2);

    forwardingProxy.methodA();
    forwardingProxy.methodB(1);
    forwardingProxy.methodC("obe", new java.lang.Integer(2));
    // methodD and methodE cover the eight primitive types and their boxed counterparts with
    // negative values, and they reach Implementation through the forwarding handler.
    forwardingProxy.methodD(-1, -2, -3, -4L, 'a', -0.5f, -0.6, true);
    forwardingProxy.methodE(new java.lang.Byte((sbyte)(-1)), new java.lang.Short((short)(-2)), new java.lang.Integer(-3), 
		 new java.lang.Long(-4L), new java.lang.Character('a'), new java.lang.Float(-0.5f),
		 new java.lang.Double(-0.6), java.lang.Boolean.TRUE);
  } /*method test*/

  public ProxyTest() {
  }

  private void testImplementation() {
    // The interface name comes from the Java class of ProxyTest.Interface, and the new
    // Implementation becomes the forwarding target.
    this.test(java.lang.Class.FromType(typeof(ProxyTest.Interface)).getName(), new Implementation(this));
  } /*method testImplementation*/

  public static void runTest() {
    ProxyTest app = new ProxyTest();
    app.testImplementation();
  } /*method runTest*/

  public static void main(string[] args) {
    ProxyTest.runTest();
  } /*method main*/

  public class PrintingHandler : ProxyHandler {
    private ProxyTest outer;

    /// <summary>
    /// Prints "Invoke" and the method name; when args is not null, it also prints each argument's
    /// runtime class name and value, all on one line.
    /// </summary>
    public virtual void invoke(OceanMethod method, object[] args) {
    java.lang.System.@out.print(new java.lang.StringBuffer("Invoke ").append(method.getName()).ToString());
    if (args != null) { 
      java.lang.System.@out.print(" with args = ");
      for (int i = 0; i < args.Length; i++) {
	java.lang.System.@out.print(new java.lang.StringBuffer(com.ms.vjsharp.lang.ObjectImpl.getClass(args[i]).getName())
	  .append(": ").append(args[i]).append("  ").ToString());
      }
    }
    java.lang.System.@out.println();
    }

    public PrintingHandler(ProxyTest outer) {
      this.outer = outer;
    }
  } /*class ocean.tests.ProxyTest.PrintingHandler */

  public class ForwardingHandler : ProxyHandler {
    private ProxyTest outer;

    public readonly OceanClass implClass;
    public readonly NotExactlyImplementation impl;
    public readonly object target;

    /// <summary>
    /// Every call goes to target first. For methodC, the method is then looked up on implClass by
    /// name alone and run on impl with the same arguments, so impl need not implement Interface.
    /// </summary>
    public virtual void invoke(OceanMethod method, object[] args) {
    method.invoke(target, args);
    if (method.getName().Equals("methodC")) { 
      method = implClass.getMethod(method.getName());
      method.invoke(impl, args);
    }
    }

    public ForwardingHandler(ProxyTest outer, object target,
		    OceanClass implClass, NotExactlyImplementation impl) {
      this.outer = outer;
      this.target = target;
      this.implClass = implClass;
      this.impl = impl;
    }
  } /*class ocean.tests.ProxyTest.ForwardingHandler */
} /*class ocean.tests.ProxyTest */
}
