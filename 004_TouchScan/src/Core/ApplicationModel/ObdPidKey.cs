using System.Collections.Generic;
using App.Devices;
using ValueModel;

namespace ApplicationModel
{
    /// <summary>
    /// The key of an OBD-II parameter: a value of a mode 01 PID of the library's table, or a value the
    /// library calculates from such values (boost, power, torque...)
    /// </summary>
    internal class ObdPidKey : ItemKey
    {
        private static readonly object syncRoot = new object();
        private static readonly Dictionary<Parameter, ObdPidKey> keysByParameter = new Dictionary<Parameter, ObdPidKey>();

        private readonly Parameter parameter;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parameter">The library's parameter</param>
        /// <param name="name">Name that identifies the item</param>
        /// <param name="label">Name shown to the user</param>
        internal ObdPidKey(Parameter parameter, string name, string label)
            : base(name, label, label, parameter.UnitIndex != null ? parameter.UnitIndex.Kind : ParameterKind.None, parameter.Scale != null ? parameter.Scale.Range : null)
        {
            this.parameter = parameter;
        }

        internal override Parameter GetParameter()
        {
            return parameter;
        }

        /// <summary>
        /// The key of a library parameter, made and registered the first time it is asked for
        /// </summary>
        /// <param name="parameter">The library's parameter</param>
        /// <returns>The one key of that parameter</returns>
        internal static ObdPidKey For(Parameter parameter)
        {
            lock (syncRoot)
            {
                ObdPidKey key;
                if (!keysByParameter.TryGetValue(parameter, out key))
                {
                    string name = string.IsNullOrEmpty(parameter.Name) || ItemRegistry.IsRegistered(parameter.Name)
                        ? parameter.Identifier.Value
                        : parameter.Name;
                    ParameterKind kind = parameter.UnitIndex != null ? parameter.UnitIndex.Kind : ParameterKind.None;
                    if (kind == ParameterKind.None)
                    {
                        key = new StateKey(parameter, name, parameter.Title);
                    }
                    else if (kind == ParameterKind.Quantity)
                    {
                        key = new CountKey(parameter, name, parameter.Title);
                    }
                    else
                    {
                        key = new ObdPidKey(parameter, name, parameter.Title);
                    }
                    keysByParameter.Add(parameter, key);
                    ItemRegistry.Register(key);
                }
                return key;
            }
        }
    }

    /// <summary>
    /// The key of a parameter that reports a state rather than a measure (monitor status, fuel
    /// system status, trouble code of the freeze frame...): its whole range is shown
    /// </summary>
    internal class StateKey : ObdPidKey
    {
        internal StateKey(Parameter parameter, string name, string label)
            : base(parameter, name, label)
        {
        }
    }

    /// <summary>
    /// The key of a parameter that counts (warm-ups, trouble codes...): its whole range is shown
    /// </summary>
    internal class CountKey : ObdPidKey
    {
        internal CountKey(Parameter parameter, string name, string label)
            : base(parameter, name, label)
        {
        }
    }
}
