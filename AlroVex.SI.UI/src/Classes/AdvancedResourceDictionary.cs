/*
 * Lets dictionaries be added through StaticDictionaries as an inbox. Each added dictionary with a
 * Source is replaced by the dictionary that SharedResourcesManager.GetSharedResource returns,
 * which is appended to MergedDictionaries. Every added item is then removed from the inbox.
 * ReleaseResources hands each merged dictionary to
 * SharedResourcesManager.ReleaseResourceDictionary, clears the list and detaches the collection.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;

namespace AlroVex.SI.UI.Classes
{
    public class AdvancedResourceDictionary : ResourceDictionary
    {
        protected ObservableCollection<ResourceDictionary> _StaticDictionaries;

        public ObservableCollection<ResourceDictionary> StaticDictionaries
        {
            get { return _StaticDictionaries; }
            set
            {
                if (value != _StaticDictionaries)
                {
                    if (_StaticDictionaries != null)
                        _StaticDictionaries.CollectionChanged -= StaticDictionaries_CollectionChanged;

                    _StaticDictionaries = value;

                    if (StaticDictionaries != null)
                        StaticDictionaries.CollectionChanged += StaticDictionaries_CollectionChanged;
                }
            }
        }

        private void StaticDictionaries_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Removing an item raises this event again with no NewItems, and returning here ends
            // that nested call. A dictionary without a Source is removed without being merged.
            if (e.NewItems == null) return;

            foreach (ResourceDictionary item in e.NewItems)
            {
                if (item.Source != null)
                    MergedDictionaries.Add(SharedResourcesManager.GetSharedResource(item));

                StaticDictionaries.Remove(item);
            }
        }

        public AdvancedResourceDictionary()
          : base()
        {
            StaticDictionaries = new ObservableCollection<ResourceDictionary>();
        }

 
 
        public void ReleaseResources()
        {
            foreach (var r in this.MergedDictionaries)
                SharedResourcesManager.ReleaseResourceDictionary(r);

            this.MergedDictionaries.Clear();
            // Setting null goes through the property setter, which unsubscribes the handler.
            StaticDictionaries = null;
        }
    }
}
