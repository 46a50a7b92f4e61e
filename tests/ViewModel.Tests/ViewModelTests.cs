using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using GalaSoft.MvvmLight;
using Print3dViewModel;
using Xunit;

namespace Print3dMonitor.Tests {
	public class ViewModelTests {
		private class Job : JobViewModelBase {
		}

		private class JobList : JobCollectionViewModelBase {
			public void Raise(NotifyCollectionChangedEventArgs args) {
				RaiseCollectionChanged(args);
			}
		}

		private class JobTask : ViewModelBase, IJobTaskViewModel {
			public JobTask(double? progress) {
				ActualProgress = progress;
			}

			public JobTaskType Type { get { return JobTaskType.Build; } }
			public JobTaskStatus Status { get { return JobTaskStatus.Pending; } }
			public double? Progress { get { return ActualProgress; } }
			public double? ActualProgress { get; private set; }

			public void Report(double? progress, string propertyName) {
				ActualProgress = progress;
				RaisePropertyChanged(propertyName);
			}
		}

		[Fact]
		public void JobRaisesPropertyChangedForWhatIsSet() {
			var job = new Job();
			var raised = new List<string>();
			job.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

			job.Name = "part.stl";
			job.Priority = 2;
			job.Progress = 0.5;
			job.Status = JobStatus.Completed;

			Assert.Equal(new[] { "Name", "Priority", "Progress", "Status", "IsFinished" }, raised);
		}

		[Theory]
		[InlineData(JobStatus.Pending, false)]
		[InlineData(JobStatus.Completed, true)]
		[InlineData(JobStatus.Error, true)]
		[InlineData(JobStatus.Canceled, true)]
		public void JobIsFinishedOnlyWhenItEnded(JobStatus status, bool finished) {
			Assert.Equal(finished, new Job { Status = status }.IsFinished);
		}

		[Theory]
		[InlineData("Progress")]
		[InlineData("ActualProgress")]
		public void JobProgressFollowsItsTasks(string propertyName) {
			var job = new Job();
			var task = new JobTask(null);
			job.Tasks.Add(new JobTask(0.2));
			job.Tasks.Add(task);

			task.Report(0.6, propertyName);

			Assert.Equal(0.4, job.Progress.Value, 6);
		}

		[Fact]
		public void JobProgressCountsTasksWithoutProgressAndLetsRemovedTasksGo() {
			var job = new Job();
			var removed = new JobTask(0.9);
			var cleared = new JobTask(0.6);
			job.Tasks.Add(cleared);
			job.Tasks.Add(new JobTask(null));
			Assert.Equal(0.3, job.Progress.Value, 6);

			job.Tasks.Add(removed);
			job.Tasks.Remove(removed);
			Assert.Equal(0.3, job.Progress.Value, 6);

			job.Progress = 0.1;
			removed.Report(0.0, nameof(JobTask.ActualProgress));
			Assert.Equal(0.1, job.Progress);

			job.Tasks.Clear();
			Assert.Null(job.Progress);
			job.Progress = 0.1;
			cleared.Report(0.0, nameof(JobTask.ActualProgress));
			Assert.Equal(0.1, job.Progress);
		}

		[Fact]
		public void JobListSortsJobsByColumn() {
			var jobs = new[] { new Job { Name = "b" }, new Job { Name = "A" }, new Job { Name = "c" } };

			Array.Sort(jobs, new JobList().CreateItemPropertyComparer("Name"));

			Assert.Equal(new[] { "A", "b", "c" }, Array.ConvertAll(jobs, job => job.Name));
		}

		[Fact]
		public void JobListComparerPutsNullFirstAndRejectsUnknownColumns() {
			var started = new Job { PreprocessStartTime = DateTime.Now };
			var comparer = new JobList().CreateItemPropertyComparer("PreprocessStartTime");

			Assert.True(comparer.Compare(new Job(), started) < 0);
			Assert.Throws<ArgumentException>(() => new JobList().CreateItemPropertyComparer("Color"));
		}

		[Fact]
		public void JobListRaiseCollectionChangedReachesSubscribers() {
			var list = new JobList();
			var args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
			object received = null;
			list.CollectionChanged += (sender, e) => received = e;

			list.Raise(args);

			Assert.Same(args, received);
		}
	}
}
