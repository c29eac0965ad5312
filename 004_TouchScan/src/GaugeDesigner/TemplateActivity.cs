/*
 * Hosts a gauge style editor that receives its state as XML, lets the user load or save named
 * templates, and hands the edited state back when the user presses Back. A caller packs the state
 * with PutStateInIntent, OnCreate parses it from the intent (or from the saved-instance bundle
 * after recreation), and subclasses apply it through ReadState. On Back, SetStateResult serializes
 * WriteState output into the result intent, which the caller unpacks with RestoreFromIntent.
 * TemplateAdapter lists built-in and user templates under section labels and reports deletions
 * back to the activity through its ItemSelected event.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Android.Widget;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using WelmeBex.Mobile.Applications.Components;
using WelmeBex.Resources;
using System.IO;
using System.Globalization;
using System.Text;
using Adapters;
using App.Gauges;
using App.Helpers;
using App.Localization;
using Dashboards;
using Resource = WelmeBex.Mobile.Applications.Resource;
using Dashboard = WelmeBex.Resources.Dashboard;
using General = WelmeBex.Resources.General;

namespace GaugeDesigner
{
  /// <summary>
  /// Subclasses supply the concrete state: reading and writing it as XML, taking a snapshot for
  /// saving, and listing, loading, saving and removing templates.
  /// </summary>
  internal abstract class TemplateActivity : CommonActivity
  {
    /// <summary>
    /// Created in OnCreate, attached to the error reporter in OnStart, detached in OnStop and
    /// disposed in OnDestroy.
    /// </summary>
    private DialogManager mAnalyticsTracker;
    /// <summary>
    /// Name of the last template loaded or saved, used to prefill the save dialog; it stays null
    /// until one of those succeeds.
    /// </summary>
    private string mSelectedTemplateName;

    internal abstract StyleDefinition GetState();
    protected abstract void OnTemplateRemoved(string name);
    protected abstract void SaveTemplate(string name);
    internal abstract void LoadTemplate(SettingsBase template);
    protected abstract void WriteState(XmlWriter writer, CultureInfo culture);
    protected abstract void ReadState(XmlNode node, CultureInfo culture);
    protected abstract IList<TemplateItem> GetUserTemplates();
    protected abstract IList<TemplateItem> GetBuiltInTemplates();

    /// <summary>
    /// A null bundle means a first launch, so the XML comes from the intent extra written by
    /// PutStateInIntent; otherwise it comes from OnSaveInstanceState, which uses the same
    /// byte-array key.
    /// </summary>
    protected override void OnCreate(Bundle bundle)
    {
      base.OnCreate(bundle);
      WindowHelper.KeepScreenOn(Window);

      mAnalyticsTracker = new DialogManager(this);

      // Read sent XML
      XmlDocument doc = new XmlDocument();
      // With no resolver, Load fetches no external DTDs or entities referenced by the incoming
      // XML.
      doc.XmlResolver = null;
      using (var stream = bundle == null ? new MemoryStream(Intent.GetBundleExtra(StringTable.DecodeText040()).GetByteArray(StringTable.ReadTextBlock187()), false) : new MemoryStream(bundle.GetByteArray(StringTable.ReadTextBlock187()), false))
        {
          // No XML declaration is written by PutStateInBundle, so FirstChild is the single root
          // element it wrote.
          doc.Load(stream);
          // assume first child is root node
          ReadState(doc.FirstChild, CultureInfo.InvariantCulture);
      }
    }

    protected override void OnStart()
    {
      base.OnStart();
      AppCore.ErrorReporter.Attach(mAnalyticsTracker);
      TroubleCodeReporter.StartSync(TroubleCodeReporter.ReportLabels.ShareLabels.ShareText);
    }

    /// <summary>
    /// The result must be set before base.OnBackPressed finishes the activity; the finally block
    /// still closes the screen when serialization throws, and the caller then gets no result extra.
    /// </summary>
    public override void OnBackPressed()
    {
      try
      {
        SetStateResult();
      }
      catch (Exception ex)
      {
        AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
      }
      finally
      {
        base.OnBackPressed();
      }
    }

    /// <summary>
    /// Wraps WriteState output in one root element and returns it as an Ok result under the key
    /// that RestoreFromIntent reads.
    /// </summary>
    private void SetStateResult()
    {
      using (var stream = new MemoryStream())
      {
          // The writer is disposed before stream.ToArray so its buffered output reaches the
          // stream; ToArray still works after the MemoryStream is closed.
          using (XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8))
          {
              writer.Indentation = 0;
              writer.WriteStartElement(StringTable.DecodeText0862());
              WriteState(writer, CultureInfo.InvariantCulture);
              writer.WriteEndElement();
          }

          // Set the default result
          Intent returnIntent = new Intent();
          Bundle extras = new Bundle();
          extras.PutByteArray(StringTable.ReadTextBlock188(), stream.ToArray());
          returnIntent.PutExtra(StringTable.DecodeText040(), extras);
          SetResult(Result.Ok, returnIntent);
      }
    }

    protected override void OnStop()
    {
      base.OnStop();
      AppCore.ErrorReporter.Detach(mAnalyticsTracker);
    }

    protected override void OnDestroy()
    {
      try
      {
        mAnalyticsTracker.Dispose();
        mAnalyticsTracker = null;
      }
      catch (Exception excp)
      {
        AppCore.ErrorReporter.LogException(excp);
      }
      finally
      {
        base.OnDestroy();
      }
    }

    protected override void OnSaveInstanceState(Bundle outState)
    {
      // Writes the current snapshot in the same format OnCreate parses, so recreation restores all
      // editor state from this bundle.
      PutStateInBundle(outState, GetState());
    }

    /// <summary>
    /// State is already re-read in OnCreate; calling nothing here also skips the base restore of
    /// view state.
    /// </summary>
    protected override void OnRestoreInstanceState(Bundle savedInstanceState)
    {
      // Do nothing as fields are restored
    }

    public override bool OnCreateOptionsMenu(IMenu menu)
    {
      base.OnCreateOptionsMenu(menu);

      // Inflate the menu; this adds items to the action bar if it is present.
      MenuInflater.Inflate(Resource.Menu.GaugeDesignerMenu, menu);
      return true;
    }

    public override bool OnOptionsItemSelected(IMenuItem item)
    {
      try
      {
        switch (item.ItemId)
        {
          case Resource.Id.GaugeDesignerMenu_LoadTemplate:
            AddGauge();
            return true;
          case Resource.Id.GaugeDesignerMenu_SaveTemplate:
            SaveCurrentGauge();
            return true;
          // Cancel finishes without calling SetResult, so the caller sees the default canceled
          // result and no state extra.
          case Resource.Id.GaugeDesignerMenu_Cancel:
            Finish();
            return true;
          default:
            return base.OnOptionsItemSelected(item);
        }
      }
      catch (Exception excp)
      {
        AppCore.ErrorReporter.LogException(excp);
      }

      return false;
    }

    private void SaveCurrentGauge()
    {
      var input = new EditText(this);
      input.Text = mSelectedTemplateName;
      var alert = new AlertDialog.Builder(this);
      alert.SetTitle(Dashboard.Strings.SaveTemplateText);
      alert.SetMessage(General.Strings.EnterFileNameText);
      alert.SetView(input);

      alert.SetPositiveButton(General.Strings.OKText, (o, e) =>
      {
        try
        {
          string fileName = input.Text;
          // An invalid name only shows a toast; the dialog still closes, and the user has to
          // reopen it to retry.
          if (!ProfileStore.IsValidFileName(fileName))
          {
            Toast.MakeText(this, General.Strings.InvalidFileNameText, ToastLength.Long).Show();
            return;
          }

          SaveTemplate(fileName);
          // Updated only after SaveTemplate returns, so a failed save leaves the previous name in
          // the dialog's prefill.
          mSelectedTemplateName = fileName;
        }
        catch (Exception excp)
        {
          AppCore.ErrorReporter.ShowErrorOnActivity(this, excp);
        }
      });

      alert.SetNegativeButton(General.Strings.CancelText, (o, e) =>
      {
      });

      alert.Show();
    }

    /// <summary>
    /// Builds one flat list: a section label, the built-in templates, then a second label and the
    /// user templates only when there are any. Click positions are mapped back into the two source
    /// lists by subtracting these labels.
    /// </summary>
    private void AddGauge()
    {
      List<Object> items = new List<Object>();
      IList<TemplateItem> builtInTemplates = GetBuiltInTemplates();
      items.Add(StringTable.DecodeText050());
      items.AddRange(builtInTemplates);

      IList<TemplateItem> userTemplates = GetUserTemplates();
      if (userTemplates.Count > 0)
      {
        items.Add(StringTable.DecodeText051());
        items.AddRange(userTemplates);
      }

      AlertDialog.Builder builder = new AlertDialog.Builder(this);
      builder.SetTitle(General.Strings.SelectItemText);

      TemplateAdapter arrayAdapter = new TemplateAdapter(this, Resource.Layout.GaugeTemplateRow, items);
      // The adapter has already removed the row from its own list; removing it here too keeps
      // userTemplates in step with the rows, so the index arithmetic below stays correct after a
      // deletion.
      arrayAdapter.ItemSelected += (o, e) =>
      {
        userTemplates.Remove(e.Item);
        OnTemplateRemoved(e.Item.Template.Name);
      };

      builder.SetAdapter(arrayAdapter, (o, e) =>
      {
        try
        {
          // Ignore top entry as it is name label
          AlertDialog dlg = (AlertDialog)o;
          try
          {
            int selected = e.Which;
            // Subtracting one skips the leading label: with three built-ins, positions 1 to 3 map
            // to built-in indexes 0 to 2.
            selected -= 1;
            if (selected >= 0)
            {
              ProfileEntry template;

              if (selected < builtInTemplates.Count)
              {
                template = builtInTemplates[selected].Template;
              }
              else
              {
                // Skips the second label: with three built-ins, position 5 becomes 4, then 3, and
                // 3 - 3 selects user template 0.
                selected -= 1;
                template = userTemplates[selected - builtInTemplates.Count].Template;
              }

              LoadTemplate(template.Value);
              mSelectedTemplateName = template.Name;
            }
          }
          finally
          {
            // Runs whether or not loading throws, so the picker always closes; LoadTemplate errors
            // are then shown by the outer catch.
            dlg.Dismiss();
            dlg.Dispose();
          }
        }
        catch (Exception excp)
        {
          AppCore.ErrorReporter.ShowErrorOnActivity(this, excp);
        }
      });
     
      var dlg2 = builder.Show();
      // Sets the fullscreen flag on the picker dialog's own window once it is shown.
      dlg2.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
    }

    /// <summary>
    /// Reads the result written by SetStateResult under the same outer and inner keys and hands its
    /// root element to editControls.
    /// </summary>
    internal static void RestoreFromIntent(Intent intent, SettingsBase editControls)
    {
        using (var stream = new MemoryStream(intent.GetBundleExtra(StringTable.DecodeText040()).GetByteArray(StringTable.ReadTextBlock188()), false))
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(stream);
            editControls.ReadContent(doc.FirstChild, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Prepares the launch intent that OnCreate reads when there is no saved bundle.
    /// </summary>
    internal static void PutStateInIntent(Intent intent, StyleDefinition editControls)
    {
      Bundle extras = new Bundle();
      PutStateInBundle(extras, editControls);
      intent.PutExtra(StringTable.DecodeText040(), extras);
    }

    private static void PutStateInBundle(Bundle extras, StyleDefinition editControls)
    {
        using (var stream = new MemoryStream())
        {
            using (XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8))
            {
                writer.Indentation = 0;
                writer.WriteStartElement(StringTable.DecodeText0862());
                editControls.ToXml(writer, CultureInfo.InvariantCulture);
                writer.WriteEndElement();
            }
            // Must follow disposal of the writer so the closing root tag is included in the bytes.
            extras.PutByteArray(StringTable.ReadTextBlock187(), stream.ToArray());
        }
    }

    /// <summary>
    /// Row model for the picker: a profile entry, whether the row shows a delete button, and how to
    /// create or refill its preview view.
    /// </summary>
    internal abstract class TemplateItem
    {
      internal abstract EditableView CreateView(Context context);
      internal abstract void BindView(EditableView view);

      /// <summary>
      /// Supplies the display name and the settings value passed to LoadTemplate.
      /// </summary>
      internal ProfileEntry Template { get; set; }

      internal bool IsRemovable { get; set; }
    }

    /// <summary>
    /// Serves as the click listener for every row's delete button, finding the row's item through
    /// the button's Tag.
    /// </summary>
    internal class TemplateAdapter : SectionedListAdapter, View.IOnClickListener
    {
      public TemplateAdapter(Context context, int textViewResourceId, IList<object> items) : base(context, textViewResourceId, items)
      {
      }

      internal event EventHandler<SelectedItemArgs> ItemSelected;

      protected override View GetRowView(View convertView, object item)
      {
        View view = convertView;
        if (item is TemplateItem)
        {
          TemplateItem templateItem = (TemplateItem)item;
          SGaugeTemplateViewHolder holder;
          // A recycled view is reused only if it carries this holder; header rows produced by the
          // base class are inflated afresh.
          if (view == null || !(view.Tag is SGaugeTemplateViewHolder))
          {
            view = ((LayoutInflater)Context.GetSystemService(StringTable.DecodeText013())).Inflate(Resource.Layout.GaugeTemplateRow, null);
            holder = new SGaugeTemplateViewHolder
            {
              GaugeContainerLayout = view.FindViewById<LinearLayout>(Resource.Id.GaugeTemplateRow_GaugeContainer),
              NameTextView = view.FindViewById<TextView>(Resource.Id.GaugeTemplateRow_NameText),
              DeleteButton = view.FindViewById<Button>(Resource.Id.GaugeTemplateRow_DeleteButton)
            };
            view.Tag = holder;
            holder.DeleteButton.SetOnClickListener(this);
          }
          else
          {
            holder = view.Tag as SGaugeTemplateViewHolder;
          }

          LinearLayout container = holder.GaugeContainerLayout;
          // A new row gets its preview view created once; a recycled row keeps that view and only
          // rebinds it to the new item.
          if (container.ChildCount == 0)
          {
            EditableView gaugeView = templateItem.CreateView(Context);
            gaugeView.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);
            container.AddView(gaugeView);
          }
          else
          {
            EditableView gaugeView = (EditableView)container.GetChildAt(0);
            templateItem.BindView(gaugeView);
          }

          holder.NameTextView.Text = templateItem.Template.Name;
          Button deleteButton = holder.DeleteButton;
          deleteButton.Visibility = templateItem.IsRemovable ? ViewStates.Visible : ViewStates.Gone;
          // View.Tag needs a Java object, so the managed item is wrapped; OnClick unwraps it to
          // know which row's button was pressed.
          deleteButton.Tag = new JavaObjectWrapper<TemplateItem>(templateItem);
        }
        return view;
      }

      public override bool IsEnabled(int position)
      {
        // Only template rows can be clicked; the section label strings are disabled, so they
        // cannot be picked in the dialog.
        return items[position] is TemplateItem;
      }

      public void OnClick(View v)
      {
        try
        {
          var wrapper = v.Tag as JavaObjectWrapper<TemplateItem>;
          if (wrapper != null)
          {
            TemplateItem itemToRemove = wrapper.Value;
            string message = string.Format(General.Strings.ConfirmDeleteItemFormatString, itemToRemove.Template.Name);
            DialogHelper.ShowYesNoDialog(Context, message, General.Strings.DeleteText, (o, e) =>
            {
              try
              {
                // Only a positive answer deletes; any other button leaves the list unchanged.
                if (e.Which == (int)DialogButtonType.Positive)
                {
                  Remove(itemToRemove);
                  items.Remove(itemToRemove);
                  // Raised after the row leaves the adapter list and before the refresh, so the
                  // activity can drop it from userTemplates and delete the stored template.
                  OnItemSelected(new SelectedItemArgs(itemToRemove));
                  NotifyDataSetChanged();
                }
              }
              catch (Exception excp)
              {
                AppCore.ErrorReporter.LogException(excp);
              }
            });
          }
        }
        catch (Exception excp)
        {
          AppCore.ErrorReporter.LogException(excp);
        }
      }

      /// <summary>
      /// Copies the handler to a local first, so a subscriber removed between the null check and
      /// the call cannot cause a null invocation.
      /// </summary>
      private void OnItemSelected(SelectedItemArgs args)
      {
        EventHandler<SelectedItemArgs> handler = ItemSelected;
        if (handler != null)
        {
          handler(this, args);
        }
      }

      internal class SelectedItemArgs
      {
        public SelectedItemArgs(TemplateItem item)
        {
          Item = item;
        }

        public TemplateItem Item { get; private set; }
      }

      /// <summary>
      /// Derives from Java.Lang.Object so it can be stored in View.Tag; it holds the row's child
      /// views so recycled rows need no repeated FindViewById lookups.
      /// </summary>
      private class SGaugeTemplateViewHolder : Java.Lang.Object
      {
        public LinearLayout GaugeContainerLayout { get; set; }

        public TextView NameTextView { get; set; }

        public Button DeleteButton { get; set; }
      }
    }
  }

  /// <summary>
  /// Adapts a managed Action&lt;bool&gt; to Android's checked-change callback, passing only the new
  /// checked state.
  /// </summary>
  class CheckedChangeListener : Java.Lang.Object, CompoundButton.IOnCheckedChangeListener
  {
    private Action<bool> mCheckChangedHandler;

    /// <summary>
    /// The handle constructor lets the Xamarin runtime create a managed peer for an existing Java
    /// instance; it sets no handler.
    /// </summary>
    public CheckedChangeListener(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
    {
    }

    public CheckedChangeListener(Action<bool> checkChangedHandler)
    {
      mCheckChangedHandler = checkChangedHandler;
    }

    #region IOnCheckedChangeListener
    public void OnCheckedChanged(CompoundButton buttonView, bool isChecked)
    {
      try
      {
        // Exceptions from the handler are logged here rather than passed back into the Android
        // callback.
        mCheckChangedHandler(isChecked);
      }
      catch (Exception excp)
      {
        AppCore.ErrorReporter.LogException(excp);
      }
    }
    #endregion
  }
}
