/*
 * Declares a one-method contract for comparing two strings against each other.
 */
using System;

namespace BrateTec
{
  public interface StringComparer
  {
    int compare( String x, String y);
  }
}
