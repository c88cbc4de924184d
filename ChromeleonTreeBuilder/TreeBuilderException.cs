/*
 * Custom exception with the standard empty, message, and message-plus-inner constructors, each
 * passing straight to Exception.
 */
using System;

namespace ChromeleonTreeBuilder
{
  public class TreeBuilderException : Exception
  {
    public TreeBuilderException()
    {
    }

    public TreeBuilderException(string message)
        : base(message)
    {
    }

    public TreeBuilderException(string message, Exception inner)
        : base(message, inner)
    {
    }
  }
}
