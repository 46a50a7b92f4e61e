/*
 * Provides a base for job collections that views can bind to and sort. The class raises
 * collection-change notifications itself rather than passing them on from a wrapped collection. It
 * also hands out comparers that sort jobs by a named column. The chosen sort column and direction
 * are kept in two plain properties.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using GalaSoft.MvvmLight;
using Print3d;

namespace Print3dMonitor {
	public abstract class JobCollectionViewModelBase : ViewModelBase, INotifyCollectionChanged {
		public event NotifyCollectionChangedEventHandler CollectionChanged;

		/// <summary>
		/// Copies the event to a local first, so a handler removed between the null check and the
		/// call cannot cause a null invocation.
		/// </summary>
		protected void RaiseCollectionChanged(NotifyCollectionChangedEventArgs args) {
			var handler = CollectionChanged;

			if (handler != null) {
				handler(this, args);
			}
		}

		/// <summary>
		/// Maps a property name to a comparer over JobViewModelBase. File paths, directories and
		/// submitters compare ordinally ignoring case, Name uses the current culture, and unknown
		/// names throw ArgumentException.
		/// </summary>
		public virtual IComparer CreateItemPropertyComparer(string propertyName) {
			switch (propertyName) {
				case "FilePath": return new LambdaComparer<JobViewModelBase>((a, b) => StringComparer.OrdinalIgnoreCase.Compare(a.FilePath, b.FilePath));
				case "Name": return new LambdaComparer<JobViewModelBase>((a, b) => StringComparer.CurrentCultureIgnoreCase.Compare(a.Name, b.Name));
				case "OutputDirectory": return new LambdaComparer<JobViewModelBase>((a, b) => StringComparer.OrdinalIgnoreCase.Compare(a.OutputDirectory, b.OutputDirectory));
				// Nullable.Compare sorts jobs with no value before jobs that have one.
				case "PreprocessDuration": return new LambdaComparer<JobViewModelBase>((a, b) => Nullable.Compare(a.PreprocessDuration, b.PreprocessDuration));
				case "PreprocessEndTime": return new LambdaComparer<JobViewModelBase>((a, b) => Nullable.Compare(a.PreprocessEndTime, b.PreprocessEndTime));
				case "PreprocessStartTime": return new LambdaComparer<JobViewModelBase>((a, b) => Nullable.Compare(a.PreprocessStartTime, b.PreprocessStartTime));
				case "Priority": return new LambdaComparer<JobViewModelBase>((a, b) => a.Priority.CompareTo(b.Priority));
				case "Progress": return new LambdaComparer<JobViewModelBase>((a, b) => Nullable.Compare(a.Progress, b.Progress));
				// Compares Status by enum name, not by numeric value, so Canceled sorts before
				// Completed, which sorts before Error.
				case "Status": return new LambdaComparer<JobViewModelBase>((a, b) => StringComparer.Ordinal.Compare(a.Status.ToString(), b.Status.ToString()));
				case "Submitter": return new LambdaComparer<JobViewModelBase>((a, b) => StringComparer.OrdinalIgnoreCase.Compare(a.Submitter, b.Submitter));
				case "SubmitTime": return new LambdaComparer<JobViewModelBase>((a, b) => a.SubmitTime.CompareTo(b.SubmitTime));
				case "UploadEndTime": return new LambdaComparer<JobViewModelBase>((a, b) => Nullable.Compare(a.UploadEndTime, b.UploadEndTime));
				default: throw new ArgumentException($"Unknown property: {propertyName}", nameof(propertyName));
			}
		}

		/// <summary>
		/// Stored without change notification, unlike the job properties whose setters call
		/// RaisePropertyChanged.
		/// </summary>
		public string SortedByPropertyName { get; set; }

		public bool SortedAscending { get; set; }
	}
}
