/*
 * Presents a project's sites to COM clients as wrappers, looked up by name, position or id.
 * Setting APIProject rebuilds the list from the project's sorted sites, giving each new site
 * wrapper the project's context before its site record. With no project, or no internal project,
 * the list stays empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2DDBB048-C581-4efd-97AA-F12B131777BE")]
    public sealed class SIAPISites : ISIAPISites
    {
        private readonly List<SIAPISite> _apiSites = new List<SIAPISite>();
        private SIAPIProject _apiProject;

        private void CreateAPISiteList()
        {
            _apiSites.Clear();
            // Clear runs first, so setting a null project still discards the sites of a previous
            // one.
            if (_apiProject == null || _apiProject.InternalProject == null)
            {
                return;
            }
            SIAPISite apiSite;
            foreach (var site in _apiProject.InternalProject.SortedSites)
            {
                apiSite = new SIAPISite();
                apiSite.InternalContext = _apiProject.InternalContext;
                apiSite.InternalSite = site;
                _apiSites.Add(apiSite);
            }
        }

        internal SIAPIProject APIProject
        {
            get { return _apiProject; }
            set
            {
                _apiProject = value;
                CreateAPISiteList();
            }
        }

        public ISIAPISite this[string sitename]
        {
            get
            {
                if (_apiProject == null)
                {
                    throw new Exception();
                }
                // The name comparison uses ==, so it is ordinal and case-sensitive. A missing name
                // gives null.
                return _apiSites.FirstOrDefault(i => i.InternalSite.Name == sitename);
            }
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for a position outside 0..Count-1.
        /// </summary>
        public ISIAPISite this[int siteindex] { get { return _apiSites[siteindex]; } }

        public bool SiteExists(string sitename) { return _apiSites.Count(i => i.InternalSite.Name == sitename) > 0; }

        /// <summary>
        /// Null when no site has that id.
        /// </summary>
        public ISIAPISite GetSiteByID(int site_id) { return _apiSites.FirstOrDefault(i => i.Site_id == site_id); }

        public int Count { get { return _apiSites.Count; } }

        public IEnumerator GetEnumerator() { return _apiSites.GetEnumerator(); }
    }
}
