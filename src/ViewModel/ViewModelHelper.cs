using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Print3dViewModel {
	public static class ViewModelHelper {
		public static void ExecuteOnItemPropertyChanged<T>(Action<T> action, INotifyCollectionChanged collection, string propertyName) where T : class, INotifyPropertyChanged {
			var watched = new List<T>();

			PropertyChangedEventHandler itemChanged = (sender, e) => {
				if (e.PropertyName == propertyName) {
					action((T)sender);
				}
			};

			// Watches what the collection holds after each change, since a Reset carries no OldItems.
			NotifyCollectionChangedEventHandler watchItems = (sender, e) => {
				foreach (var item in watched) {
					item.PropertyChanged -= itemChanged;
				}
				watched.Clear();

				foreach (var item in (IEnumerable)collection) {
					var watchedItem = item as T;

					if (watchedItem != null) {
						watchedItem.PropertyChanged += itemChanged;
						watched.Add(watchedItem);
					}
				}
			};

			watchItems(collection, null);
			collection.CollectionChanged += watchItems;
		}
	}
}
