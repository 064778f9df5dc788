using System;
using System.Collections.Generic;
using System.Windows;

namespace AlroVex.SI.UI.Classes
{
    /// <summary>
    /// Hands out one shared copy of each resource dictionary, by its Source, so that dictionaries
    /// merged in many places are loaded once. Each GetSharedResource is matched by a
    /// ReleaseResourceDictionary; the copy is forgotten when its last user releases it.
    /// </summary>
    public static class SharedResourcesManager
    {
        private static readonly Dictionary<Uri, ResourceDictionary> _shared = new Dictionary<Uri, ResourceDictionary>();
        private static readonly Dictionary<ResourceDictionary, int> _users = new Dictionary<ResourceDictionary, int>();

        public static ResourceDictionary GetSharedResource(ResourceDictionary dictionary)
        {
            ResourceDictionary shared;
            if (!_shared.TryGetValue(dictionary.Source, out shared))
            {
                shared = dictionary;
                _shared.Add(dictionary.Source, shared);
                _users.Add(shared, 0);
            }
            _users[shared]++;
            return shared;
        }

        public static void ReleaseResourceDictionary(ResourceDictionary dictionary)
        {
            int users;
            if (!_users.TryGetValue(dictionary, out users))
                return;

            if (users > 1)
            {
                _users[dictionary] = users - 1;
            }
            else
            {
                _users.Remove(dictionary);
                _shared.Remove(dictionary.Source);
            }
        }
    }
}
