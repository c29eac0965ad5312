/*
 * Offers a list of candidate Vehicle2 entries in a dialog with a caption, an OK button and a
 * second button, and hands the result back through callbacks. The caption template and the second
 * button's label depend on the showRetryVinText and showVehicleEditorButton flags. Both button
 * handlers dismiss and dispose the dialog first, then read the adapter's current SelectedVehicle:
 * OK passes it to selectedVehicleAction, the other button passes its GetVehicle() result to
 * noVehicleSelected. Errors in either handler are logged, not propagated.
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
using WelmeBex.Resources.General;
using Sensors;
using Strings = WelmeBex.Resources.General.Strings;

namespace NetworkSelection;

internal class VehicleSelectionDialog
{
	private readonly List<Vehicle2> possibleVehicles;

	private bool showVehicleEditorButton;

	private bool showRetryVinText;

	private Vehicle2 selectedVehicleWithEnhancedFlag;

	private bool shouldSetVehicleOnClosing;

	private bool shouldShowVehicleEditorOnClosing;

	public Vehicle2 SelectedVehicleWithEnhancedFlag
	{
		get { return selectedVehicleWithEnhancedFlag; }
		private set { selectedVehicleWithEnhancedFlag = value; }
	}

	public bool ShouldSetVehicleOnClosing
	{
		get { return shouldSetVehicleOnClosing; }
		private set { shouldSetVehicleOnClosing = value; }
	}

	public bool ShouldShowVehicleEditorOnClosing
	{
		get { return shouldShowVehicleEditorOnClosing; }
		private set { shouldShowVehicleEditorOnClosing = value; }
	}

	public VehicleSelectionDialog(List<Vehicle2> possibleVehicles, bool showVehicleEditorButton, bool showRetryVinText)
	{
		this.possibleVehicles = possibleVehicles;
		this.showVehicleEditorButton = showVehicleEditorButton;
		this.showRetryVinText = showRetryVinText;
	}

	public void Show(DialogManager dialogDisplay, Action<Vehicle2> selectedVehicleAction, Action<Vehicle> noVehicleSelected)
	{
		var array = dialogDisplay.Activity;
		var builder = new AlertDialog.Builder(array);
		builder.SetTitle(Strings.SelectVehicleBuildText);
		var inflater = ((LayoutInflater)(object)((Context)array).GetSystemService(StringTable.DecodeText013()))
			.Inflate(2131427512, (ViewGroup)null);
		// The caption's format receives the second button's label, so the text names the button
		// actually shown; with the editor button enabled it is VehicleEditorText, otherwise
		// CancelText.
		var text = (showRetryVinText
			? Strings.PossibleVehicleSelectorWithVinRetryCaptionFormatText
			: Strings.PossibleVehicleSelectorCaptionFormatText);
		(inflater.FindViewById<TextView>(2131230993)!).Text =
			global::System.String.Format(text,
			showVehicleEditorButton ? Strings.VehicleEditorText : Strings.CancelText);
		var listView = inflater.FindViewById<ListView>(2131230994)!;
		// This repeats the caption's choice so the caption and the button label always agree.
		var text2 = (showVehicleEditorButton ? Strings.VehicleEditorText : Strings.CancelText);
		var possibleVehiclesSelectorAdapter = CreateVehicleAdapter(array, possibleVehicles);
		listView.Adapter = (IListAdapter)(object)possibleVehiclesSelectorAdapter;
		builder.SetPositiveButton(Strings.OKText, delegate (object sender, DialogClickEventArgs args)
		{
			try
			{
				// The dialog is closed before the callback runs, so the callback can open a new
				// dialog.
				var alertDialog = (AlertDialog)sender;
				((Dialog)alertDialog).Dismiss();
				((Java.Lang.Object)alertDialog).Dispose();
				// The selection is read from the adapter at click time, not when the dialog was
				// built.
				var cachedVehicle = possibleVehiclesSelectorAdapter.SelectedVehicle;
				cachedVehicle.GetVehicle();
				selectedVehicleAction?.Invoke(cachedVehicle);
			}
			catch (global::System.Exception ex2)
			{
				AppCore.ErrorReporter.LogException(ex2);
			}
		});
		builder.SetNegativeButton(text2, delegate (object sender, DialogClickEventArgs args)
		{
			try
			{
				var alertDialog = (AlertDialog)sender;
				((Dialog)alertDialog).Dismiss();
				((Java.Lang.Object)alertDialog).Dispose();
				// Even the second button reports the adapter's current selection, converted with
				// GetVehicle.
				var vehicle = possibleVehiclesSelectorAdapter.SelectedVehicle.GetVehicle();
				noVehicleSelected?.Invoke(vehicle);
			}
			catch (global::System.Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		});
		builder.SetView(inflater);
		// With SetCancelable(false) the back key cannot close the dialog, so only the two buttons
		// end it.
		AlertDialog dialog = builder.Show();
		((Dialog)dialog).SetCancelable(false);
		((Dialog)dialog).Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
	}

	/// <summary>
	/// Each vehicle is wrapped in a VehicleOption in input order; an empty list gives an empty
	/// adapter.
	/// </summary>
	internal static VehicleSelectorAdapter CreateVehicleAdapter(Context context, List<Vehicle2> possibleVehicles)
	{
		var list = new List<object>();
		foreach (var vehicle in possibleVehicles)
		{
			var item = new VehicleOption(vehicle);

			list.Add(item);
		}
		return new VehicleSelectorAdapter(context, list);
	}
}
