/*
 * Provides grow, search, remove and add-if-absent operations for plain arrays of string, double,
 * int, DateTime and object, and a grow operation for bool, with each overload written out
 * separately per element type. Arrays cannot change length, so every change allocates a new array
 * and writes it back through the ref parameter. The caller's variable then points at the new
 * array, while any other reference to the old array still sees the old contents. Remove combines
 * Fi_hang with RemoveAt, and P_THEM combines Fi_hang with Extend. Both rely on Fi_hang returning
 * -1 for no match: RemoveAt treats -1 as a no-op, and P_THEM treats it as the signal to append.
 */
using System;

namespace Cthuvien
{
    /// <summary>
    /// Stateless: every member is static and works only on the arrays passed in.
    /// </summary>
    public class ArrayHelper
    {
        //*************************************************************************************
        public static void Extend(ref string[] a_obj, int b_mo, string b_gtri)
        {
            // Grows the array by b_mo slots and fills only the new slots with b_gtri. Example:
            // {"a","b"} with b_mo 2 and "x" gives a length of 2+2=4. The old items are copied to
            // positions 0 and 1, and the loop from 2 to 3 writes "x", giving {"a","b","x","x"}.
            // With b_mo 0 the caller still receives a fresh array with the same contents.
            int V_mohang;
            int V_socu;
            V_socu = a_obj.Length;
            V_mohang = V_socu + b_mo;
            string[] V_temp = new string[V_socu];
            // The old contents are saved to V_temp before a_obj is reassigned, because after the
            // next line a_obj no longer refers to the old array.
            a_obj.CopyTo(V_temp, 0);
            a_obj = new string[V_mohang];
            V_temp.CopyTo(a_obj, 0);
            for (int ii = V_socu; ii < V_mohang; ii++) a_obj[ii] = b_gtri;
        }
        //*************************************************************************************
        public static void Extend(ref double[] a_obj, int b_mo, double b_gtri)
        {
            // Same steps as the string overload; the new slots receive the double b_gtri.
            int V_mohang;
            int V_socu;
            V_socu = a_obj.Length;
            V_mohang = V_socu + b_mo;
            double[] V_temp = new double[V_socu];
            a_obj.CopyTo(V_temp, 0);
            a_obj = new double[V_mohang];
            V_temp.CopyTo(a_obj, 0);
            for (int ii = V_socu; ii < V_mohang; ii++) a_obj[ii] = b_gtri;
        }
        //*************************************************************************************
        public static void Extend(ref int[] a_obj, int b_mo, int b_gtri)
        {
            // Same steps for int; for example {5} extended by 3 with 0 gives {5,0,0,0}.
            int V_mohang;
            int V_socu;
            V_socu = a_obj.Length;
            V_mohang = V_socu + b_mo;
            int[] V_temp = new int[V_socu];
            a_obj.CopyTo(V_temp, 0);
            a_obj = new int[V_mohang];
            V_temp.CopyTo(a_obj, 0);
            for (int ii = V_socu; ii < V_mohang; ii++) a_obj[ii] = b_gtri;
        }
        //*************************************************************************************
        public static void Extend(ref DateTime[] a_obj, int b_mo, DateTime b_gtri)
        {
            // Same steps for DateTime; each new slot holds the value b_gtri.
            int V_mohang;
            int V_socu;
            V_socu = a_obj.Length;
            V_mohang = V_socu + b_mo;
            DateTime[] V_temp = new DateTime[V_socu];
            a_obj.CopyTo(V_temp, 0);
            a_obj = new DateTime[V_mohang];
            V_temp.CopyTo(a_obj, 0);
            for (int ii = V_socu; ii < V_mohang; ii++) a_obj[ii] = b_gtri;
        }
        //*************************************************************************************
        public static void Extend(ref bool[] a_obj, int b_mo, bool b_gtri)
        {
            // Same steps for bool; bool arrays have no Fi_hang, RemoveAt, Remove or P_THEM
            // overload.
            int V_mohang;
            int V_socu;
            V_socu = a_obj.Length;
            V_mohang = V_socu + b_mo;
            bool[] V_temp = new bool[V_socu];
            a_obj.CopyTo(V_temp, 0);
            a_obj = new bool[V_mohang];
            V_temp.CopyTo(a_obj, 0);

            for (int ii = V_socu; ii < V_mohang; ii++) a_obj[ii] = b_gtri;
        }
        //*************************************************************************************
        public static void Extend(ref object[] a_obj, int b_mo, object b_gtri)
        {
            // Same steps for object; every new slot holds the same b_gtri reference, so with b_mo
            // above 1 a mutable object is shared by all those slots.
            int V_mohang;
            int V_socu;
            V_socu = a_obj.Length;
            V_mohang = V_socu + b_mo;
            object[] V_temp = new object[V_socu];
            a_obj.CopyTo(V_temp, 0);
            a_obj = new object[V_mohang];
            V_temp.CopyTo(a_obj, 0);

            for (int ii = V_socu; ii < V_mohang; ii++) a_obj[ii] = b_gtri;

        }
        //*************************************************************************************
        public static int Fi_hang(string[] a_obj, string b_obj)
        {
            // Linear search returning the index of the first element equal to b_obj, or -1 when
            // none matches, including on an empty array. For strings C# == compares contents, so
            // searching {"a","b","a"} for "a" gives 0.
            int V_cs = -1;
            for (int ii = 0; ii < a_obj.Length; ii++)
                if (a_obj[ii] == b_obj)
                {
                    V_cs = ii;
                    break;
                }
            return V_cs;
        }
        //*************************************************************************************
        public static int Fi_hang(int[] a_obj, int b_obj)
        {
            // Same linear search for int; the first match wins, and the result is -1 when the
            // value is absent.
            int V_cs = -1;
            for (int ii = 0; ii < a_obj.Length; ii++)
                if (a_obj[ii] == b_obj)
                {
                    V_cs = ii;
                    break;
                }
            return V_cs;
        }
        //*************************************************************************************
        public static int Fi_hang(double[] a_obj, double b_obj)
        {
            // Same search for double with exact == comparison, so NaN is never found and a value
            // that differs only by rounding does not match.
            int V_cs = -1;
            for (int ii = 0; ii < a_obj.Length; ii++)
                if (a_obj[ii] == b_obj)
                {
                    V_cs = ii;
                    break;
                }
            return V_cs;
        }
        //*************************************************************************************
        public static int Fi_hang(DateTime[] a_obj, DateTime b_obj)
        {
            // Same search for DateTime; DateTime == compares ticks only, so values with different
            // Kind but equal ticks match.
            int V_cs = -1;
            for (int ii = 0; ii < a_obj.Length; ii++)
                if (a_obj[ii] == b_obj)
                {
                    V_cs = ii;
                    break;
                }
            return V_cs;
        }
        //*************************************************************************************
        public static int Fi_hang(object[] a_obj, object b_obj)
        {
            // Both operands are typed object, so == is reference identity here. Two separately
            // boxed ints with the same value do not match, and neither do distinct string
            // instances with equal text.
            int V_cs = -1;
            for (int ii = 0; ii < a_obj.Length; ii++)
                if (a_obj[ii] == b_obj)
                {
                    V_cs = ii;
                    break;
                }
            return V_cs;
        }
        //*************************************************************************************
        public static void RemoveAt(ref string[] a_obj, int b_cat)
        {
            // Builds a copy one element shorter that leaves out position b_cat. Example:
            // {"a","b","c"} with b_cat 1 makes a 2-slot array; ii 0 writes "a" at 0, ii 1 is
            // skipped, and ii 2 writes "c" at 1, giving {"a","c"}. An index below 0 or at or past
            // the length returns before anything is allocated, so the caller's array is left
            // unchanged.
            int V_mohang;
            int V_socu = a_obj.Length;
            int V_cs = 0;
            //
            if (b_cat < 0 || b_cat >= V_socu || V_socu == 0) return;
            string[] V_temp = new string[V_socu];
            a_obj.CopyTo(V_temp, 0);
            V_mohang = V_socu - 1;
            a_obj = new string[V_mohang];
            //
            for (int ii = 0; ii < V_socu; ii++)
                if (ii != b_cat)
                {
                    // V_cs advances only for kept elements, so after the removed position it
                    // trails ii by one.
                    a_obj[V_cs] = V_temp[ii];
                    V_cs++;
                }
        }
        //*************************************************************************************
        public static void RemoveAt(ref int[] a_obj, int b_cat)
        {
            // Same removal for int arrays; the same range guard makes an index of -1 a no-op.
            int V_mohang;
            int V_socu = a_obj.Length;
            int V_cs = 0;
            if (b_cat < 0 || b_cat >= V_socu) return;
            //
            int[] V_temp = new int[V_socu];
            a_obj.CopyTo(V_temp, 0);
            V_mohang = V_socu - 1;
            a_obj = new int[V_mohang];
            //
            for (int ii = 0; ii < V_socu; ii++)
                if (ii != b_cat)
                {
                    a_obj[V_cs] = V_temp[ii];
                    V_cs++;
                }
        }
        //*************************************************************************************
        public static void RemoveAt(ref double[] a_obj, int b_cat)
        {
            // Same removal for double arrays.
            int V_mohang;
            int V_socu = a_obj.Length;
            int V_cs = 0;
            if (b_cat < 0 || b_cat >= V_socu) return;
            //
            double[] V_temp = new double[V_socu];
            a_obj.CopyTo(V_temp, 0);
            V_mohang = V_socu - 1;
            a_obj = new double[V_mohang];
            //
            for (int ii = 0; ii < V_socu; ii++)
                if (ii != b_cat)
                {
                    a_obj[V_cs] = V_temp[ii];
                    V_cs++;
                }
        }
        //*************************************************************************************
        public static void RemoveAt(ref DateTime[] a_obj, int b_cat)
        {
            // Same removal for DateTime arrays.
            int V_mohang;
            int V_socu = a_obj.Length;
            int V_cs = 0;
            if (b_cat < 0 || b_cat >= V_socu) return;
            //
            DateTime[] V_temp = new DateTime[V_socu];
            a_obj.CopyTo(V_temp, 0);
            V_mohang = V_socu - 1;
            a_obj = new DateTime[V_mohang];
            //
            for (int ii = 0; ii < V_socu; ii++)
                if (ii != b_cat)
                {
                    a_obj[V_cs] = V_temp[ii];
                    V_cs++;
                }
        }
        //*************************************************************************************
        public static void RemoveAt(ref object[] a_obj, int b_cat)
        {
            // Same removal for object arrays; the kept references are unchanged and only shifted
            // left.
            int V_mohang;
            int V_socu = a_obj.Length;
            int V_cs = 0;
            if (b_cat < 0 || b_cat >= V_socu) return;
            //
            object[] V_temp = new object[V_socu];
            a_obj.CopyTo(V_temp, 0);
            V_mohang = V_socu - 1;
            a_obj = new object[V_mohang];
            //
            for (int ii = 0; ii < V_socu; ii++)
                if (ii != b_cat)
                {
                    a_obj[V_cs] = V_temp[ii];
                    V_cs++;
                }
        }
        //*************************************************************************************
        public static void Remove(ref string[] a_obj, string b_obj)
        {
            // Removes only the first element equal to b_obj, so {"a","b","a"} minus "a" gives
            // {"b","a"}. When nothing matches, the -1 from Fi_hang makes RemoveAt return without a
            // change.
            int V_cs = Fi_hang(a_obj, b_obj);
            RemoveAt(ref a_obj, V_cs);

        }
        //*************************************************************************************
        public static void Remove(ref int[] a_obj, int b_obj)
        {
            // Same first-match removal for int.
            int V_cs = Fi_hang(a_obj, b_obj);
            RemoveAt(ref a_obj, V_cs);
        }
        //*************************************************************************************
        public static void Remove(ref double[] a_obj, double b_obj)
        {
            int V_cs = Fi_hang(a_obj, b_obj);
            RemoveAt(ref a_obj, V_cs);
        }
        //*************************************************************************************
        public static void Remove(ref DateTime[] a_obj, DateTime b_obj)
        {
            int V_cs = Fi_hang(a_obj, b_obj);
            RemoveAt(ref a_obj, V_cs);
        }
        //*************************************************************************************
        public static void Remove(ref object[] a_obj, object b_obj)
        {
            // Matches by reference, as Fi_hang does for object arrays.
            int V_cs = Fi_hang(a_obj, b_obj);
            RemoveAt(ref a_obj, V_cs);
        }
        //*************************************************************************************
        public static void P_THEM(ref string[] a_obj, string b_obj)
        {
            // Appends b_obj only when no equal element exists, so repeated calls keep the array
            // free of duplicates in insertion order. Example: {"a"} plus "b" gives {"a","b"}, and
            // adding "a" again leaves it as is. Each call costs a linear search, plus a full copy
            // when it appends.
            if (Fi_hang(a_obj, b_obj) < 0)
                Extend(ref a_obj, 1, b_obj);
        }
        //*************************************************************************************
        public static void P_THEM(ref int[] a_obj, int b_obj)
        {
            if (Fi_hang(a_obj, b_obj) < 0)
                Extend(ref a_obj, 1, b_obj);
        }
        //*************************************************************************************
        public static void P_THEM(ref double[] a_obj, double b_obj)
        {
            // With exact double comparison NaN is never found, so it is appended on every call.
            if (Fi_hang(a_obj, b_obj) < 0)
                Extend(ref a_obj, 1, b_obj);
        }
        //*************************************************************************************
        public static void P_THEM(ref DateTime[] a_obj, DateTime b_obj)
        {
            if (Fi_hang(a_obj, b_obj) < 0)
                Extend(ref a_obj, 1, b_obj);
        }
        //*************************************************************************************
        public static void P_THEM(ref object[] a_obj, object b_obj)
        {
            // Uniqueness is by reference here, so equal but distinct objects can both be added.
            if (Fi_hang(a_obj, b_obj) < 0)
                Extend(ref a_obj, 1, b_obj);
        }
        //*************************************************************************************

    }
}
