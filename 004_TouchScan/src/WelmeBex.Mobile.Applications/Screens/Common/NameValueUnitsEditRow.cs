/*
 * Compound row that inflates a name label, an editable value field and a units label into itself,
 * and exposes the value as a float. Every constructor calls Initialize so the child views exist
 * before any member is used. Value is parsed from the field's text on each read and written back
 * as text on each set.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Localization;

namespace WelmeBex.Mobile.Applications.Screens.Common;

public class NameValueUnitsEditRow : LinearLayout
{
	private TextView nameTextView;

	private TextView unitsTextView;

	private EditText valueEditText;

	private float currentValue;

	public NameValueUnitsEditRow(Context context)
		: base(context)
	{
		Initialize();
	}

	protected NameValueUnitsEditRow(IntPtr javaReference, JniHandleOwnership transfer)
		: base(javaReference, transfer)
	{
		Initialize();
	}

	public NameValueUnitsEditRow(Context context, IAttributeSet attrs)
		: base(context, attrs)
	{
		Initialize();
	}

	public NameValueUnitsEditRow(Context context, IAttributeSet attrs, int defStyle)
		: base(context, attrs, defStyle)
	{
		Initialize();
	}

	internal float Value
	{
		get
		{
			// TryParse sets currentValue to 0 when the text is empty or not a number, so such
			// input reads as 0.
			float.TryParse(((TextView)valueEditText).Text, out currentValue);
			return currentValue;
		}
		set
		{
			// The text uses the current culture's number format, the same culture the getter
			// parses with.
			currentValue = value;
			((TextView)valueEditText).Text = value.ToString();
		}
	}

	internal void SetNameAndUnits(string name, string units)
	{
		nameTextView.Text = name;
		unitsTextView.Text = units;
	}

	private void Initialize()
	{
		var view = ((LayoutInflater)(object)Context.GetSystemService(StringTable.DecodeText013()))
			.Inflate(2131427488, (ViewGroup)this);
		nameTextView = view.FindViewById<TextView>(2131230965);
		valueEditText = view.FindViewById<EditText>(2131230967);
		unitsTextView = view.FindViewById<TextView>(2131230966);
	}
}
