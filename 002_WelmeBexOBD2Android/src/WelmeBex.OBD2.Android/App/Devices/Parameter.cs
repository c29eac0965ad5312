using System.Text;

namespace App.Devices
{
	public abstract partial class Parameter
	{
		public string Name { get => name; protected set => name = value; }

		public int Number { get => number; protected set => number = value; }

		public bool IsSupported { get => isSupported; internal set => isSupported = value; }

		internal SampleFactoryBase SampleFactory { get => sampleFactory; private set => sampleFactory = value; }

		public Priority PriorityLevel { get => priority; set => priority = value; }

		public ScaleMapping Scale { get => scale; protected set => scale = value; }

		public ItemIndex UnitIndex { get => unitIndex; protected set => unitIndex = value; }

		public Identifier Identifier { get => identifier; protected set => identifier = value; }

		/// <summary>
		/// The SAE J1979 mode 01 parameters.
		/// </summary>
		public static ParameterTable Table => table;

		/// <summary>
		/// A name written as one word ("EngineRPM") spelled out as words ("Engine RPM").
		/// </summary>
		protected static string SpellOut(string name)
		{
			StringBuilder builder = new StringBuilder(name.Length + 8);
			for (int i = 0; i < name.Length; i++)
			{
				char c = name[i];
				bool startsWord = i > 0 && (char.IsDigit(c) ? !char.IsDigit(name[i - 1])
					: char.IsUpper(c) && (!char.IsUpper(name[i - 1]) || StartsLowerCaseWord(name, i + 1)));
				if (startsWord)
					builder.Append(' ');
				builder.Append(c);
			}
			return builder.ToString();
		}

		// A lower-case run that is a word, not the plural "s" of an acronym ("PIDs").
		private static bool StartsLowerCaseWord(string name, int index)
		{
			return index < name.Length && char.IsLower(name[index])
				&& !(name[index] == 's' && (index + 1 == name.Length || !char.IsLower(name[index + 1])));
		}
	}
}
