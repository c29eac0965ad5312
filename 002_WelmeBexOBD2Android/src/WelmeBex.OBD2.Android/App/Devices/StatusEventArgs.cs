/*
 * Event arguments carrying one string, set once by the constructor.
 */
using System;

namespace App.Devices
{
	public class StatusEventArgs : EventArgs
	{
		string text;
		public StatusEventArgs(string txt) { text = txt; }
	}
}
