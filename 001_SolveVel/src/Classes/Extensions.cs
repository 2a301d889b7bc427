/*
 * Returns a new array holding every byte of first followed by every byte of second, leaving both
 * inputs unchanged.
 */
using System;

namespace SolveVel.Classes
{
    internal static class Extensions
    {
        public static byte[] Concat(this byte[] first, byte[] second)
        {
            byte[] ret = new byte[first.Length + second.Length];
            Array.Copy(first, ret, first.Length);
            Array.Copy(second, 0, ret, first.Length, second.Length);
            return ret;
        }


    }
}
