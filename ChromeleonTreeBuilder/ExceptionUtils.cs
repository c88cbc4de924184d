/*
 * Classifies an exception as disk-full by matching its HResult against two fixed codes.
 */
using System;

namespace ChromeleonTreeBuilder
{
  public class ExceptionUtils
  {
    public static bool IsDiskFull(Exception ex )
    {
      return ex.HResult == (-2147024857) /* 0x80070027 */
            || ex.HResult == (-2147024784) /* 0x80070070 */;
    }
  }
}
