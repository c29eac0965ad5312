/*
 * Shows a titled list dialog of NameValueRow entries and reports the index of the tapped row
 * through the itemSelected callback. The dialog is full screen and ignores touches outside it.
 * After a tap, the index is checked against the list, the callback runs, and the dialog is
 * dismissed and disposed even if the callback throws.
 */
using System;
using System.Collections.Generic;
using Adapters;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using App.Helpers;
using App.Localization;

namespace NetworkSelection;

internal class ChoiceDialog
{
	private readonly string title;

	private readonly List<NameValueRow> items;

	private readonly Action<int> itemSelected;

	public ChoiceDialog(string title, List<NameValueRow> items, Action<int> itemSelected)
	{
		this.title = title;
		this.items = items;
		this.itemSelected = itemSelected;
	}

	internal void Show(Context context)
	{
		var builder = new AlertDialog.Builder(context);
		builder.SetTitle(this.title);
		var adapter = new NameValueRowAdapter(context, 2131427486, (IList<NameValueRow>)items, false);
		builder.SetAdapter((IListAdapter)adapter, OnItemSelected);
		// Show returns the displayed dialog, and the flags are applied to it afterwards.
		var alertDialog = builder.Show();
		((Dialog)alertDialog).SetCanceledOnTouchOutside(false);
		((Dialog)alertDialog).Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
	}

	private void OnItemSelected(object sender, DialogClickEventArgs args)
	{
		try
		{
			var alertDialog = (AlertDialog)sender;
			// The finally block dismisses and disposes the dialog whether or not the callback
			// succeeds.
			try
			{
				var which = args.Which;
				// Which can be negative for dialog buttons, so only indexes inside the list reach
				// the callback.
				if (which >= 0 && which < items.Count)
				{
					itemSelected?.Invoke(which);
				}
			}
			finally
			{
				((Dialog)alertDialog).Dismiss();
				((Java.Lang.Object)alertDialog).Dispose();
			}
		}
		catch (global::System.Exception ex)
		{
			// Any failure, including one from dismissing, is logged as an exception chain.
			AppCore.ErrorReporter.LogExceptionChain(ex, StringTable.DecodeText048());
		}
	}
}
