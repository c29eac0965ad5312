/*
 * Ties a Parameter to a version number.
 */
using System;

namespace App.Devices
{
    public partial class Subscription
    {
        uint lastVersion;
        Parameter target;
        uint version;
        public Subscription(Parameter json, uint version)
        {
            Target = json;
            Version = version;
            // Starts one below Version, so the two differ at once; for example, 5 gives 4.
            lastVersion = Version - 1;
        }
        public override string ToString()
        {
            return Target.ToString();
        }
    }
}
