namespace MiroFen.Revit.SmartDetails.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Реализация аггрегатного поиска для значений, которые можно сравнить
        /// </summary>
        /// <typeparam name="T">Тип искомого предмета</typeparam>
        /// <typeparam name="TCompare">Тип сравниваемого компонента</typeparam>
        /// <param name="sequence">Список предметов </param>
        /// <param name="comparer">Возвращает значение сравниваемого компонента</param>
        /// <returns>Возвращает предмет с самым большим сравниваемым компонентом</returns>
        /// <remarks>Заменяет MaxBy из System.Linq</remarks>
        public static T GetMax<T, TCompare>(this IEnumerable<T> sequence, Func<T, TCompare> comparer)
            where TCompare : IComparable<TCompare>
        {
            // Aggregate without a seed throws on an empty sequence; a single item is returned
            // unchanged.
            return sequence
                .Aggregate((i1, i2) =>
                {
                    // Ties keep the accumulated earlier item because of >= 0; changing it to > 0
                    // would make the later item win. The key is recomputed for the current best on
                    // every step, so comparer runs twice per element.
                    return comparer(i1).CompareTo(comparer(i2)) >= 0 
                        ? i1
                        : i2;
                });

        }
    }
}
