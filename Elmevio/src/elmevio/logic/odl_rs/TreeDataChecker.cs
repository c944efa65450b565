/*
 * Checks one scalar value inside a tree of records, found by a field path, and returns the tree
 * with that value replaced by an error field when the supplied ValueChecker rejects it. The three
 * private check overloads recurse through records, fields and arrays, and use up one path step at
 * each record. Arrays pass the same remaining path to every element. Nothing is changed in place:
 * a container is rebuilt through put only when a child came back as a different object, otherwise
 * the original reference is returned.
 */
using System;
using com.ms.vjsharp.cor;
using System.Windows.Forms;
using elmevio.logic.types;
using ocean.common;
using elmevio.odl.intf.types.datatypes;
using elmevio.logic.odl_rs.helpers;

namespace elmevio.logic.odl_rs
{
  public class TreeDataChecker
  {
    public static TreeData checkValue(ValueChecker checker, DataPtr valuePtr, TreeData td)
    {
      TreeData result = check(checker, valuePtr, td);
      return result;
    }

    private static TreeData check(ValueChecker checker, DataPtr valuePtr, TreeData td)
    {
      // An empty path or a missing field leaves the record unchanged.
      if (valuePtr.size() > 0)
      {
        String field = valuePtr.get(0);
        FieldData valueFd = td.tryGet(field);
        if (valueFd != null)
        {
          FieldData fixedValueFd = check(checker, valuePtr.remove(0), valueFd);
          if (valueFd != fixedValueFd)
          {
            td = td.put(field, fixedValueFd);
          }
        }
      }

      return td;
    }

    private static FieldData check(ValueChecker checker, DataPtr ptr, FieldData fd)
    {
      if (fd.isScalar())
      {
        DataErrorInfo error = checker.tryCheck(fd.asScalar());
        fd = error != null ? FieldData.createError(error) : fd;
      }
      else if (fd.isIdent())
      {
      }
      else if (fd.isArr())
      {
        ArrData ad = fd.asArr();
        ArrData fixedAd = check(checker, ptr, ad);
        fd = ad != fixedAd ? FieldData.createArr(fixedAd) : fd;
      }
      else if (fd.isNull())
      {
      }
      else if (fd.isError())
      {
      }
      else throw Err.errM(fd);

      return fd;
    }

    private static ArrData check(ValueChecker checker, DataPtr ptr, ArrData arr)
    {
      for (int i = 0; i < arr.size(); i++)
      {
        TreeData td = arr.get(i);
        TreeData fixedTd = check(checker, ptr, td);
        if (td != fixedTd)
        {
          arr = arr.put(i, fixedTd);
        }
      }

      return arr;
    }

    [JavaInterface]
    public interface ValueChecker
    {
      DataErrorInfo tryCheck(String value);
    }

  }
}
