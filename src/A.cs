/*
 * Holds two Int16 values in static auto-properties that every caller shares.
 */
using System;

internal class A
{
    public static Int16 a { get; set; }
    public static Int16 ch { get; set; }
}
