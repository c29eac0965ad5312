namespace ApplicationModel
{
    /// <summary>
    /// The build of a vehicle (model year, make, model and option, as the vehicle catalogue names them) and whether the
    /// user was already asked to choose it
    /// </summary>
    internal class VehicleProfile
    {
        private string year;
        private string make;
        private string model;
        private string option;
        private bool buildPromptShown;

        internal string GetYear()
        {
            return year;
        }

        internal void SetYear(string value)
        {
            year = value;
        }

        internal string GetMake()
        {
            return make;
        }

        internal void SetMake(string value)
        {
            make = value;
        }

        internal string GetModel()
        {
            return model;
        }

        internal void SetModel(string value)
        {
            model = value;
        }

        internal string GetOption()
        {
            return option;
        }

        internal void SetOption(string value)
        {
            option = value;
        }

        internal bool IsBuildPromptShown()
        {
            return buildPromptShown;
        }

        internal void SetBuildPromptShown(bool value)
        {
            buildPromptShown = value;
        }

        /// <summary>
        /// True when both builds have the same year, make, model and option (case ignored)
        /// </summary>
        internal bool Matches(VehicleProfile other)
        {
            return other != null && Same(year, other.year) && Same(make, other.make) && Same(model, other.model) && Same(option, other.option);
        }

        private static bool Same(string first, string second)
        {
            return string.Equals(first ?? string.Empty, second ?? string.Empty, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
