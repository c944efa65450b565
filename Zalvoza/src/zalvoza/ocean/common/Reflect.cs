/*
 * Looks up and calls public methods and fields by name through the Java reflection classes of the
 * J# runtime, turning lookup and access failures into null instead of exceptions. tryCall builds
 * the parameter type list from the runtime classes of its arguments. It maps boxed wrappers to
 * primitive types, so methods declared with int, boolean and similar parameters are matched.
 */
using System;
namespace zalvoza.ocean.common{
public class Reflect {

  public static java.lang.reflect.Method getMethod(java.lang.Class c, String name, java.lang.Class[] argT)
  {
    try {
      // Class.getMethod finds only public methods, inherited ones included; a missing one yields
      // null.
      return c.getMethod(name, argT);
    } catch (java.lang.NoSuchMethodException) {
      return null;
    }
  }

  public static java.lang.reflect.Field getField(java.lang.Class c, String name)
  {
    try {
      return c.getField(name);
    } catch (java.lang.NoSuchFieldException) {
      return null;
    }
  }

  public static bool hasMethod(Object o, String name, java.lang.Class[] argT)
  {
    return getMethod(com.ms.vjsharp.lang.ObjectImpl.getClass(o), name, argT) != null;
  }

  public static bool hasField(Object o, String name)
  {
    return getField(com.ms.vjsharp.lang.ObjectImpl.getClass(o), name) != null;
  }

  public static java.lang.Class getPrimitiveClass(java.lang.Class c)
  {
    // Maps a wrapper class to its primitive type, e.g. java.lang.Integer to int; any other class
    // is returned unchanged.
    if (c == java.lang.Class.FromType(typeof(java.lang.Boolean))) return java.lang.Boolean.TYPE;
    if (c == java.lang.Class.FromType(typeof(java.lang.Byte))) return java.lang.Byte.TYPE;
    if (c == java.lang.Class.FromType(typeof(java.lang.Character))) return java.lang.Character.TYPE;
    if (c == java.lang.Class.FromType(typeof(java.lang.Short))) return java.lang.Short.TYPE;
    if (c == java.lang.Class.FromType(typeof(java.lang.Integer))) return java.lang.Integer.TYPE;
    if (c == java.lang.Class.FromType(typeof(java.lang.Long))) return java.lang.Long.TYPE;
    if (c == java.lang.Class.FromType(typeof(java.lang.Float))) return java.lang.Float.TYPE;
    if (c == java.lang.Class.FromType(typeof(java.lang.Double))) return java.lang.Double.TYPE;
    return c;
  }

  public static Object tryCall(Object o, String name, Object[] args)
  {
    // A null argument has no class to match on, so the call is skipped and null is returned.
    for (int i = 0; i < args.Length; i++)
      if (args[i] == null) return null;
    java.lang.Class[] argT = new java.lang.Class[args.Length];
    for (int i = 0; i < args.Length; i++)
      argT[i] = getPrimitiveClass(com.ms.vjsharp.lang.ObjectImpl.getClass(args[i]));
    java.lang.reflect.Method m = getMethod(com.ms.vjsharp.lang.ObjectImpl.getClass(o), name, argT);
    if (m == null) return null;
    try {
      // Null is also what comes back for a void method or a null result, so callers cannot tell
      // these apart from a failed lookup.
      return m.invoke(o, args);
    } catch (java.lang.IllegalAccessException) {
      return null;
    } catch (java.lang.reflect.InvocationTargetException) {
      return null;
    }
  }

  public static Object tryGet(Object o, String name)
  {
    java.lang.reflect.Field f = getField(com.ms.vjsharp.lang.ObjectImpl.getClass(o), name);
    if (f == null) return null;
    try {
      return f.get(o);
    } catch (java.lang.IllegalAccessException) {
      return null;
    }
  }

}
}
