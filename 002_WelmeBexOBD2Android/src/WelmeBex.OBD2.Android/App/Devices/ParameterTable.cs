using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace App.Devices {
    public partial class ParameterTable {
        private Dictionary<int, ComputedParameter[]> byNumber;

        /// <summary>
        /// The <paramref name="index"/>-th value of PID <paramref name="number"/> in <paramref name="table"/>, in slot order, or null.
        /// </summary>
        public static ComputedParameter Lookup(ParameterTable table, int number, int index) {
            if (table.byNumber == null) {
                table.byNumber = typeof(ParameterTable).GetFields(BindingFlags.Public | BindingFlags.Instance)
                    .Select(field => (ComputedParameter)field.GetValue(table))
                    .GroupBy(parameter => parameter.Number)
                    .ToDictionary(group => group.Key, group => group.OrderBy(parameter => parameter.Index).ToArray());
            }
            ComputedParameter[] slots;
            return table.byNumber.TryGetValue(number, out slots) && index >= 0 && index < slots.Length ? slots[index] : null;
        }
    }
}
