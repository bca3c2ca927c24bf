// Stand-in for Z.ExtensionMethods, which no registry here serves: the string extensions that
// Obsalin calls, in the global namespace as the library has them.
using System;

public static class StringExtensions
{
    public static string Left(this string @this, int length) => @this.Length < length ? @this : @this.Substring(0, length);

    public static string Right(this string @this, int length) => @this.Length < length ? @this : @this.Substring(@this.Length - length);

    public static string[] Split(this string @this, string separator, StringSplitOptions option) => @this.Split(new[] { separator }, option);
}

namespace Z.ExtensionMethods { }
