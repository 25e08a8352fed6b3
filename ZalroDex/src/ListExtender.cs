/*
 * Appends an item to a list only when no element compares equal to it.
 */
using System;
using System.Collections.Generic;

public static class ListExtender
{
    public static void SaftyAdd<T>(this List<T> lst, T item) where T: IComparable
    {
        // Equal means CompareTo returns zero; each call scans the whole list.
        if (lst.FindIndex(x => x.CompareTo(item) == 0) < 0)
            lst.Add(item);
    }
}
