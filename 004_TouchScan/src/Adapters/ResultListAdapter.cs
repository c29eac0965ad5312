/*
 * Fills rows of a sectioned list with test results and handles two item kinds: O2SensorDataRecord
 * and any ISPNResult. The SectionedListAdapter base calls GetRowView with a possibly recycled
 * view. For both kinds it inflates the TestResultRow layout but tags it with a different holder
 * type, so a view recycled from the other kind is inflated anew. Each bind writes five text
 * fields, a pass/fail colour on the value and an icon. Items of any other type get the incoming
 * view back unchanged.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Android.Views;
using ApplicationModel;
using WelmeBex.Resources.General;
using WelmeBex.Mobile.Applications;

namespace Adapters
{
	internal class ResultListAdapter : SectionedListAdapter
	{
		class TIDResultO2ViewHolder : Java.Lang.Object
		{
			internal TextView NameText { get; set; }
			internal TextView StatusText { get; set; }
			internal TextView ScoreText { get; set; }
			internal TextView DetailText { get; set; }
			internal TextView NoteText { get; set; }
			internal ImageView IconImage { get; set; }
		}

		class TestResultViewHolder :  Java.Lang.Object 
		{
			internal TextView NameText { get; set; }
			internal TextView StatusText { get; set; }
			internal TextView DetailText { get; set; }
			internal TextView ScoreText { get; set; }
			internal TextView NoteText { get; set; }
			internal ImageView IconImage { get; set; }
		}

		readonly bool _GroupByComponent;

		public ResultListAdapter(Context context, int textViewResourceId, IList<object> items)
			: this(context, textViewResourceId, items, true)
		{ }

		public ResultListAdapter(Context context, int textViewResourceId, IList<object> items, bool groupByComponent)
			: base(context, textViewResourceId, items)
		{
			_GroupByComponent = groupByComponent;
		}

		protected override View GetRowView(View view, object item)
		{
			View returnView = view;


			// This check comes first, so an item that is an O2SensorDataRecord never reaches the
			// ISPNResult branch below.
			if (item is O2SensorDataRecord sensorDataRecord)
			{
				TIDResultO2ViewHolder holder;

				if (returnView != null && returnView.Tag is TIDResultO2ViewHolder)
				{
					holder = (TIDResultO2ViewHolder)returnView.Tag;
				}
				else
				{
					// The layout is inflated without a parent, so the inflater does not apply
					// layout params from the row's root XML element.
					returnView = ((LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.TestResultRow, null);
					holder = new TIDResultO2ViewHolder
					{
						NameText = returnView.FindViewById<TextView>(Resource.Id.TestResult_NameText),
						StatusText = returnView.FindViewById<TextView>(Resource.Id.TestResult_ValueText),
						ScoreText = returnView.FindViewById<TextView>(Resource.Id.TidIndicatorTextView),
						DetailText = returnView.FindViewById<TextView>(Resource.Id.TidMSValueTextView),
						NoteText = returnView.FindViewById<TextView>(Resource.Id.TidStatusTextView),

						IconImage = returnView.FindViewById<ImageView>(Resource.Id.TestResult_ResultImage)
					};

					
					returnView.Tag = holder;
				}

				// Every text colour is set on each bind, not just at inflation, because a recycled
				// view may still carry the red of a failed row.
				var grey = Android.Graphics.Color.White;

				var tidMetricTextView = holder.NameText;
				if (tidMetricTextView != null)
				{
					tidMetricTextView.Text = sensorDataRecord.GetO2SensorDataDescription();
					tidMetricTextView.SetTextColor(grey);
				}

				var resultTextView = holder.StatusText;
				if (resultTextView != null)
				{
					resultTextView.Text = sensorDataRecord.GetValue().ToString();
					if (sensorDataRecord.PassFailIndicator())
					{
						resultTextView.SetTextColor(grey);
					}
					else
					{
						// Failing values are drawn in red at alpha 220 and passing ones in white.
						resultTextView.SetTextColor(Android.Graphics.Color.Argb(220,255,0,0));
					}
				}

				var metricTextView = holder.ScoreText;
				if (metricTextView != null)
				{
					metricTextView.Text = sensorDataRecord.GetIndicatorRawValue().ToString();
					metricTextView.SetTextColor(grey);
				}

				var iDTextView = holder.DetailText;
				if (iDTextView != null)
				{
					iDTextView.Text = sensorDataRecord.GetMSValue().ToString();
					iDTextView.SetTextColor(grey);
				}

				var statusTextView = holder.NoteText;
				if (statusTextView != null)
				{
					// A null or empty status shows Strings.NotApplicable instead of a blank cell.
					if (string.IsNullOrEmpty(sensorDataRecord.GetStatus()))
					{
						statusTextView.Text = Strings.NotApplicable;
					}
					else
					{
						statusTextView.Text = sensorDataRecord.GetStatus();
					}
					statusTextView.SetTextColor(grey);
				}

				var icon = holder.IconImage;
				if (icon != null)
				{

					// The icon follows the same pass/fail test as the value colour: ok when
					// passing, warning otherwise.
					if (sensorDataRecord.PassFailIndicator())
					{
						icon.SetImageResource(Resource.Drawable.ok);
					}
					else
					{
						icon.SetImageResource(Resource.Drawable.warning);
					}
				}
			}
			else if (item is ISPNResult)
			{
				var spn = (ISPNResult)item;

				TestResultViewHolder holder;

				if (returnView != null && returnView.Tag is TestResultViewHolder)
				{
					holder = (TestResultViewHolder)returnView.Tag;
				}
				else
				{
					// This is the same layout as the O2 branch, but the TestResultViewHolder tag
					// keeps the two row kinds from sharing recycled views.
					returnView = ((LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.TestResultRow, null);
					holder = new TestResultViewHolder
					{
						NameText = returnView.FindViewById<TextView>(Resource.Id.TestResult_NameText),
						StatusText = returnView.FindViewById<TextView>(Resource.Id.TestResult_ValueText),
						ScoreText = returnView.FindViewById<TextView>(Resource.Id.TidIndicatorTextView),
						DetailText = returnView.FindViewById<TextView>(Resource.Id.TidMSValueTextView),
						NoteText = returnView.FindViewById<TextView>(Resource.Id.TidStatusTextView),

						IconImage = returnView.FindViewById<ImageView>(Resource.Id.TestResult_ResultImage)
					};

					returnView.Tag = holder;
				}

				var grey = Android.Graphics.Color.White;

				var testResultTextView = holder.NameText;
				if (testResultTextView != null)
				{
					// Grouped lists (the default) use GetTestResultOrName, and ungrouped ones use
					// GetTestResultOrTestName.
					if (_GroupByComponent)
					{
						testResultTextView.Text = spn.GetTestResultOrName();
					}
					else
					{
						testResultTextView.Text = spn.GetTestResultOrTestName();
					}
					testResultTextView.SetTextColor(grey);
				}

				var valueTextView = holder.StatusText;
				if (valueTextView != null)
				{
					valueTextView.Text = spn.GetValue().ToString();
					if (spn.PassFailIndicator())
					{
						valueTextView.SetTextColor(grey);
					}
					else
					{
						valueTextView.SetTextColor(Android.Graphics.Color.Argb(220,255,0,0));
					}
				}

				var seqTextView = holder.ScoreText;
				if (seqTextView != null)
				{
					// For SPN results the third and fourth columns show the sequence and MS value
					// strings in place of the O2 indicator and MS readings.
					seqTextView.Text = spn.GetSeq();
					seqTextView.SetTextColor(grey);
				}

				var msValueTextView = holder.DetailText;
				if (msValueTextView != null)
				{
					msValueTextView.Text = spn.GetMSValue();
					msValueTextView.SetTextColor(grey);
				}

				var statusTextView = holder.NoteText;
				if (statusTextView != null)
				{
					if (string.IsNullOrEmpty(spn.GetStatus()))
					{
						statusTextView.Text = Strings.NotApplicable;
					}
					else
					{
						statusTextView.Text = spn.GetStatus();
					}
					statusTextView.SetTextColor(grey);
				}

				var icon = holder.IconImage;
				if (icon != null)
				{
					// An OnBoardMonitorResult that is not supported gets the na icon before
					// pass/fail is considered, so it never shows ok or warning; every other result
					// uses pass/fail alone.
					if (item is OnBoardMonitorResult cmtest)
					{
						if (!cmtest.IsSupported())
						{
							icon.SetImageResource(Resource.Drawable.na);
						}
						else if (spn.PassFailIndicator())
						{
							icon.SetImageResource(Resource.Drawable.ok);
						}
						else
						{
							icon.SetImageResource(Resource.Drawable.warning);
						}
					}
					else if (spn.PassFailIndicator())
					{
						icon.SetImageResource(Resource.Drawable.ok);
					}
					else
					{
						icon.SetImageResource(Resource.Drawable.warning);
					}
				}
			}

			// This is null when no view was recycled and the item matched neither type.
			return returnView;
		}
	}
}
