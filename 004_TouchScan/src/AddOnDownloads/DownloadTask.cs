/*
 * Tracks one add-on download for a list of product identifiers and reports each change to an
 * IDownloadObserver. UpdateProgress records progress reports, and HandleDownloadError ends the
 * transfer. A non-null exception there marks the task Failed or Canceled. A null exception counts
 * as success: the package is extracted in the background, then the task is marked Completed
 * through the UI-thread helper. StopDownload runs whatever cancel action CancelAction holds.
 * State, Progress and ErrorMessage form the shared state that FormattedDownloadStatusString turns
 * into display text.
 */
using Android.Util;

using App.Helpers;
using App.Localization;
using B;
using ItemModels;
using System;
using System.Collections.Generic;
using System.Net;

namespace AddOnDownloads
{
	abstract class DownloadTask : Entitlement
	{
		#region Member Variables

		/// <summary> Token that can cancel an active download. </summary>
		protected Action CancelAction;

		/// <summary> UI will be updated when download changes. </summary>
		protected IDownloadObserver Manager;

		/// <summary> Encapsulates the progress of the download. </summary>
		protected DownloadProgress Progress;

		/// <summary> Keeps track of the state of the download. </summary>
		DownloadState state;

		/// <summary> Product identifiers that this download object should unlock. </summary>
		List<String> productIdentifiers;

		/// <summary>
		/// Holds the message of the last failure from HandleDownloadError; the constructor and
		/// StopDownload reset it to empty.
		/// </summary>
		String errorMessage;

		/// <summary> Records the errors of the download. </summary>
		IErrorReporter errorReporter;

		#endregion // Member Variables

		#region Properties

		/// <summary>
		/// These are read straight from Progress, so they reflect the last UpdateProgress call and
		/// are zero before any call.
		/// </summary>
		public long BytesReceived => Progress.BytesDownloaded;
		public long TotalBytesToReceive => Progress.TotalBytes;
		public List<String> ProductIdentifiers { get => productIdentifiers; set => productIdentifiers = value; }
		/// <summary>
		/// Only this class and its subclasses change the state; other code can only read it.
		/// </summary>
		public DownloadState State { get => state; protected set => state = value; }
		public Single DownloadPercentage => Progress.Percentage;
		/// <summary>
		/// Always false, so StopDownload cancels rather than pauses; nothing in this class sets the
		/// Paused state.
		/// </summary>
		public bool SupportsPause => false;
		public String ErrorMessage { get => errorMessage; set => errorMessage = value; }

		/// <summary>
		/// Joins a progress part and an optional status part. Downloading has no case in the
		/// switch, so during a transfer the status text stays empty and only progress is shown.
		/// </summary>
		public String FormattedDownloadStatusString {
			get {
				var currentState = State;
				var statusText = String.Empty;
				switch (currentState) {

					case DownloadState.Paused:
						statusText = WelmeBex.Resources.General.Strings.DownloadPausedText;
						break;

					case DownloadState.Completed:
						statusText = WelmeBex.Resources.General.Strings.DownloadCompletedText;
						break;

					case DownloadState.Canceled:
						statusText = String.Empty;
						break;

					case DownloadState.Canceling:
						statusText = WelmeBex.Resources.General.Strings.CancelingText;
						break;

					case DownloadState.Failed:
						statusText = WelmeBex.Resources.General.Strings.DownloadFailedText;
						break;

					case DownloadState.NotStarted:
						statusText = String.Empty;
						break;
				}
				var progressText = String.Empty;
				// A TotalBytes of -1 picks the format that takes only the downloaded size; any
				// other total picks the format that takes downloaded size, total size and
				// percentage.
				progressText = (Progress.TotalBytes == -1)
					? String.Format(StringTable.DecodeText1702(), Progress.BytesDownloadedText)
					: String.Format(StringTable.DecodeText2352(), Progress.BytesDownloadedText, Progress.TotalBytesText, Progress.Percentage);
				// Canceled and NotStarted also leave the status empty, so those states show
				// progress alone, wrapped in the same one-argument format.
				if (String.IsNullOrEmpty(statusText))
					return String.Format(StringTable.DecodeText1702(), progressText);
				else
					return String.Format(StringTable.DecodeText1722(), progressText, statusText);
			}
		}
		#endregion // Properties

		/// <summary>
		/// Initializes the download object.
		/// </summary>
		internal DownloadTask(IErrorReporter errorReporter, List<String> identifiers, IDownloadObserver observer)
		{
			// Only the observer is checked, because every state change below reports to it.
			if (observer == null)
				throw new ArgumentNullException(StringTable.DecodeText2342());
			this.errorReporter = errorReporter;
			Manager = observer;
			ProductIdentifiers = identifiers;
			Progress = new DownloadProgress();
			State = DownloadState.NotStarted;
			ErrorMessage = String.Empty;
		}

		/// <summary>
		/// Has an effect only while a cancel action is held; without one the state is left as it
		/// is. The action is cleared and the message emptied even when the action throws, so a
		/// second call does nothing.
		/// </summary>
		public void StopDownload()
		{
			try {
				if (CancelAction != null) {
					CancelAction();
					// Set only after the cancel action returns; if it throws, the exception is
					// logged and the state stays unchanged.
					State = DownloadState.Canceled;
				}
			} catch (Exception ex) {
				this.errorReporter.LogException(ex);
			} finally {
				CancelAction = null;
				ErrorMessage = String.Empty;
			}
		}

		/// <summary>
		/// The productIdentifier argument is not used. Each call forces Downloading and stores both
		/// byte counts, but the observer is told only when the whole-number percentage changes.
		/// </summary>
		internal void UpdateProgress(string productIdentifier, int percentage, long bytesReceived, long totalBytes)
		{
			try {
				State = DownloadState.Downloading;
				Progress.BytesDownloaded = bytesReceived;
				Progress.TotalBytes = totalBytes;
				var previous = Progress.Percentage;
				Progress.Percentage = percentage;
				// Example: reports of 41, 41 and 42 percent after a fresh start notify on the
				// first and third only.
				if (percentage != previous)
					Manager.OnDownloadUpdated(this);
			} catch (Exception e) {
				this.errorReporter.LogException(e);
			}
		}

		/// <summary>
		/// Ends a transfer; CancelAction is cleared on every path, so StopDownload afterwards does
		/// nothing.
		/// </summary>
		internal void HandleDownloadError(string productIdentifier, Exception ex)
		{
			try {
				// Computed first so that the background extraction works on the formatted key, not
				// the raw identifier.
				var pid = AddOnStore.FormatProductKey(productIdentifier);

				if (ex != null) {
					State = DownloadState.Failed;
					var wex = ex as WebException;
					// A WebException with status UnknownError or RequestCanceled ends as Canceled;
					// any other exception, including other WebException statuses, ends as Failed.
					State = (wex != null && (wex.Status == WebExceptionStatus.UnknownError || wex.Status == WebExceptionStatus.RequestCanceled))
						? DownloadState.Canceled
						: DownloadState.Failed;
					this.errorReporter.LogException(ex);
					ErrorMessage = ex.Message;
					// The observer is notified once, after both the state and the message are set.
					Manager.OnDownloadUpdated(this);
				} else {
					// The connection service is started first, then the package is extracted, and
					// only then is completion posted. The surrounding try covers only the
					// scheduling of this work, not the work itself.
					ThreadHelper.RunInBackground(() => {
						ProductCatalog.EnsureLoaded();
						DownloadStorage.Instance.ExtractPackage(pid);
						ThreadHelper.PostToUiThreadGuarded(OnExtractionCompleted);
					});
				}
			} catch (Exception exc) {
				this.errorReporter.LogException(exc);
			} finally {
				CancelAction = null;
			}
		}

		/// <summary>
		/// Posted through ThreadHelper.PostToUiThreadGuarded after extraction; sets the final
		/// Completed state and notifies the observer.
		/// </summary>
		void OnExtractionCompleted()
		{
			State = DownloadState.Completed;
			Manager.OnDownloadUpdated(this);
		}
	}

	/// <summary>
	/// Helper for group of download-related values.
	/// </summary>
	internal class DownloadProgress
	{
		/// <summary>
		/// All three values start at zero; DownloadTask overwrites them on each UpdateProgress call
		/// without range checks.
		/// </summary>
		int percentage = 0;
		long bytesDownloaded = 0;
		long totalBytes = 0;

		/// <summary> Percentage done of download. </summary>
		internal int Percentage { get => this.percentage; set => this.percentage = value; }

		/// <summary> Number of bytes sent so far. </summary>
		internal long BytesDownloaded { get => bytesDownloaded; set => bytesDownloaded = value; }

		/// <summary> Number of bytes total to download. </summary>
		internal long TotalBytes { get => totalBytes; set => totalBytes = value; }

		/// <summary> String representation of bytes sent so far. </summary>
		internal string BytesDownloadedText => SizeFormatter.FormatBytes(BytesDownloaded);

		/// <summary> String representation of bytes total to download. </summary>
		internal string TotalBytesText => SizeFormatter.FormatBytes(TotalBytes);

		internal DownloadProgress()
		{
		}

		internal DownloadProgress(int percentageDone, long bytesSoFar, long bytesTotal)
		{
			Percentage = percentageDone;
			BytesDownloaded = bytesSoFar;
			TotalBytes = bytesTotal;
		}

	}
}
