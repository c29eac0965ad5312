using System.Collections;
using System.Collections.Generic;

namespace ApplicationModel
{
    /// <summary>
    /// The answer to one PID query: the values of the PID, one per value it holds and per module that answered
    /// </summary>
    internal class PidGroup : IEnumerable<PidValue>
    {
        private readonly ItemKey key;
        private readonly List<PidValue> values;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="key">Item that was asked for</param>
        /// <param name="values">Values of the answer</param>
        internal PidGroup(ItemKey key, IEnumerable<PidValue> values)
        {
            this.key = key;
            this.values = new List<PidValue>(values);
        }

        /// <summary>
        /// Item that was asked for
        /// </summary>
        internal ItemKey GetKey()
        {
            return key;
        }

        /// <summary>
        /// Number of values in the answer
        /// </summary>
        internal int NumberOfParameters
        {
            get { return values.Count; }
        }

        /// <summary>
        /// A value of the answer
        /// </summary>
        /// <param name="index">Position of the value, from 0</param>
        internal PidValue ParameterValue(int index)
        {
            return values[index];
        }

        public IEnumerator<PidValue> GetEnumerator()
        {
            return values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return values.GetEnumerator();
        }
    }
}
