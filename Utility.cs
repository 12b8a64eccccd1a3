/*
 * Gathers shared helpers: a size test that checks whether a cut piece fits a panel, shifts for
 * fixed-length arrays, and a clipboard reader. The array shifts never resize, so removing pads the
 * tail with an empty value, and inserting needs a spare slot past last.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;


namespace パネルカット案内人
{
    static class Utility
    {


        /// <summary>
        /// Equal sizes count as a fit. Rotation is tried only when KTY is set. Example: with a
        /// panel Height 600 and Width 300, a piece with Height 300 and Width 600 fails the first
        /// test but passes the rotated one.
        /// </summary>
        internal static bool Buhin_in_Panel(int pid, int bid)
        {
            if (MainD.CutData_list[bid].Height <= MainD.Panel_list[pid].Height && MainD.CutData_list[bid].Width <= MainD.Panel_list[pid].Width)
                return true;


            if ((MainD.CutData_list[bid].KTY && MainD.CutData_list[bid].Width <= MainD.Panel_list[pid].Height && MainD.CutData_list[bid].Height <= MainD.Panel_list[pid].Width))
                return true;

            return false;
        }

        /// <summary>
        /// Entries after index move one step left, overwriting array[index].
        /// </summary>
        internal static void RemoveArray(string[] array, int index)
        {
            for (int i = index; i < array.Length - 1; i++)
                array[i] = array[i + 1];

            array[array.Length - 1] = "";
        }

        internal static void RemoveArray(float[] array, int index)
        {
            for (int i = index; i < array.Length - 1; i++)
                array[i] = array[i + 1];

            array[array.Length - 1] = 0;
        }

        internal static void RemoveArray(int[] array, int index)
        {
            for (int i = index; i < array.Length - 1; i++)
                array[i] = array[i + 1];

            array[array.Length - 1] = 0;
        }

        internal static void RemoveArray(bool[] array, int index)
        {
            for (int i = index; i < array.Length - 1; i++)
                array[i] = array[i + 1];

            array[array.Length - 1] = false;
        }


        /// <summary>
        /// Entries from index to last move one step right, from the end backwards so none is
        /// overwritten. last must be below Length-1. Example: index 1, last 3 copies 3→4, 2→3, 1→2.
        /// </summary>
        internal static void InsertArray(string[] array, int index, int last)
        {
            for (int i = last; i >= index; i--)
                array[i + 1] = array[i];
            
            array[index] = "";
        }


        internal static void InsertArray(float[] array, int index, int last)
        {
            for (int i = last; i >= index; i--)
                array[i + 1] = array[i];

            array[index] = 0;
        }

        internal static void InsertArray(int[] array, int index, int last)
        {
            for (int i = last; i >= index; i--)
                array[i + 1] = array[i];

            array[index] = 0;
        }

        internal static void InsertArray(bool[] array, int index, int last)
        {
            for (int i = last; i >= index; i--)
                array[i + 1] = array[i];

            array[index] = false;
        }

        /// <summary>
        /// Returns 0 when there is no text. Otherwise it returns the tab-separated column count of
        /// the first line.
        /// </summary>
        internal static int GetClipboard(List<string> list)
        {
            if (!(Clipboard.ContainsText()))
                return 0;

            string clip_str = Clipboard.GetText();
            string[] splited_str = clip_str.Split(new string[] { "\r\n" }, StringSplitOptions.None);

            // A trailing CRLF leaves an empty last element, which is dropped.
            if (splited_str.Length > 1 && splited_str[splited_str.Length - 1] == "")
                Array.Resize(ref splited_str, splited_str.Length - 1);

            list.AddRange(splited_str);

            return splited_str[0].Split('\t').Length;
        }
    }
}
