/*
 * Stores one string, read and written through the internal Text property.
 */
namespace Dashboards
{
    internal class TextHolder
    {
        private string _name;
        internal string Text { get => _name; set => _name = value; }
    }
}
