/*
 * Extension that shuffles a list in place, using one Random shared by all calls.
 */
using System;
using System.Collections.Generic;

namespace Obdedor.Utils.Extensions
{
    public static class ListExtensions
    {
        private static readonly Random Random = new Random();

        /// <summary>
        /// Shuffles the list in place (Fisher-Yates).
        /// </summary>
        public static void Shuffle<T>(this IList<T> list)
        {
            for (int i = list.Count - 1; i > 0; i--)
            {
                // j is drawn from 0..i inclusive, so an element may stay where it is; a list of 0
                // or 1 items is left unchanged.
                int j = Random.Next(i + 1);
                T value = list[i];
                list[i] = list[j];
                list[j] = value;
            }
        }
    }
}
