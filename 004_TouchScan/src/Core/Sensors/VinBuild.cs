namespace Sensors
{
    /// <summary>
    /// A build of the vehicle catalogue a VIN may stand for
    /// </summary>
    internal class VinBuild
    {
        private readonly string modelYear;
        private readonly string make;
        private readonly string model;
        private readonly string option;
        private readonly bool hasEnhancedDiagnostics;

        internal VinBuild(string modelYear, string make, string model, string option, bool hasEnhancedDiagnostics)
        {
            this.modelYear = modelYear;
            this.make = make;
            this.model = model;
            this.option = option;
            this.hasEnhancedDiagnostics = hasEnhancedDiagnostics;
        }

        internal string GetModelYear()
        {
            return modelYear;
        }

        internal string GetMake()
        {
            return make;
        }

        internal string GetModel()
        {
            return model;
        }

        internal string GetOption()
        {
            return option;
        }

        /// <summary>
        /// True when an enhanced diagnostics add-on is offered for the build
        /// </summary>
        internal bool HasEnhancedDiagnostics()
        {
            return hasEnhancedDiagnostics;
        }

        public override string ToString()
        {
            return string.Join(" ", modelYear, make, model, option).Trim();
        }
    }
}
