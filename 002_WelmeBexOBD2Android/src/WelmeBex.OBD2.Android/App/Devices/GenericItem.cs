/*
 * Parameter whose Title is its Name passed through SpellOut and whose Key is always
 * ReadinessMonitor.Monitor2; the constructor hands everything except index to the base.
 */
namespace App.Devices
{
	public partial class GenericItem : Parameter
	{
		internal GenericItem(string name, int number, int index, bool isSupported, SampleFactoryBase factory, Priority priority, ParameterKind kind, ScaleMapping scale, Identifier identifier) : base(name, number, isSupported, factory, priority, kind, scale, identifier)
		{
		}

		public override string Title => SpellOut(Name);

		public override ReadinessMonitor Key => ReadinessMonitor.Monitor2;
	}
}
