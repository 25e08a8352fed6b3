/*
 * Extension helpers: duplicate-free adds, number-aware string sorting, element-wise cloning and
 * membership comparison for List<T>, and a hex dump of a string's characters used when tracing
 * process output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

/// <summary>
/// List.Method
/// </summary>
public static class ListExtender
{
    /// <summary>
    /// Adds only when no element compares equal; adding 2 to [1, 2] changes nothing.
    /// </summary>
    public static void SaftyAdd<T>(this List<T> lst, T item) where T : IComparable
    {
        if (lst.FindIndex(x=>(x.CompareTo(item) == 0)) < 0)
        {
            lst.Add(item);
        }
        return;
    }
    public static void SaftyAdd<T>(this List<T> lstOrg, List<T> lst) where T : IComparable
    {
        if (lst == null)
        {  
            return;
        }
        // Items are added one at a time, so duplicates inside lst are dropped too.
        lst.ForEach(x => SaftyAdd(lstOrg, x));
    }
    public static void SortNumericalString(this List<string> lst, ListSortDirection dic)
    {
        int _x, _y;
        // When both strings parse as int they compare as numbers, so "9" sorts before "10";
        // otherwise they compare as strings.
        lst.Sort((x, y) => 
            (int.TryParse(x, out _x) && int.TryParse(y, out _y))
            ? // 比較対象が、両比数値解析できる時は数値比較
            ((dic == ListSortDirection.Ascending) ? (_x.CompareTo(_y)) : (_y.CompareTo(_x))) 
            : // どっちか出来なけりゃ文字列比較
            ((dic == ListSortDirection.Ascending) ? (x.CompareTo(y)) : (y.CompareTo(x)))
        );
    }
    public static List<T> CloneList<T>(this List<T> lst) where T : ICloneable
    {
        List<T> rtnList = new List<T>();
        lst.ForEach(x => rtnList.Add((T)x.Clone()));
        return rtnList;
    }
    /// <summary>
    /// Returns false only when the counts match and every item of lst is in lstOrg, so [1, 1, 2]
    /// against [1, 2, 2] gives false.
    /// </summary>
    public static bool EqualItems<T>(this List<T> lstOrg, List<T> lst) where T :  IEquatable<T>
    {
        if (lst == null)
        {
            return true;
        }
        if (lstOrg.Count != lst.Count)
        {
            return true;
        }
        foreach (var item in lst)
        {
            if (lstOrg.Contains(item) == false)
            {
                return true;
            }
        }
        return false;
    }
}

public static class StringExtender
{
    public static String StrToHexStr(this String str, uint iLFCntByte)
    {
        String rtnStr = "";
        if (!String.IsNullOrEmpty(str))
        {
            uint lfcnt = 0;
            foreach (Char chr in str.ToCharArray())
            {
                if (lfcnt != 0)
                {
                    rtnStr += " ";
                }
                // Each char gets at least two hex digits, so "AB" gives "41 42"; CRLF follows
                // every iLFCntByte chars, and 0 gives no breaks.
                rtnStr += String.Format("{0:X2}", System.Convert.ToInt32(chr));
                ++lfcnt;
                if (lfcnt == iLFCntByte)
                {
                    rtnStr += "\r\n";
                    lfcnt = 0;
                }
            }
        }
        return rtnStr;
    }
}
