/*
 * Adds a ForEach extension that runs an action on each item of any sequence, in order.
 */
namespace ScimitarPlugin.Model
{
  using System;
  using System.Collections.Generic;

  internal static class EnumerableExtensions
  {
    public static void ForEach<T>(this IEnumerable<T> values, Action<T> action)
    {
      foreach (var value in values)
      {
        action(value);
      }
    }
  }
}
