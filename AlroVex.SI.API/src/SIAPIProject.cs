using System;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
	/// <summary>
	/// SIAPIProject class encapsulates a project
	/// 
	/// Projects are the key items in the application.  All sites or movement data is stored within a project.
	/// SIAPIProject keeps track of the project name, the project database and site data.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("DB9E78DB-BA26-4a80-A831-2B6FE0B85891")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class SIAPIProject : ISIAPIProject
	{
		/// <summary>
		/// Kept out of the COM type library; only the interface members are visible to automation
		/// clients.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		internal Project _internalproject = null;

		internal Project InternalProject
		{
			get { return _internalproject; }
			// Setting a project also points the shared site collection back at this wrapper, and
			// clearing it detaches that collection.
			set 
			{ 
				_internalproject = value;
				if (_internalproject != null)
				{
					_apiSites.APIProject = this;
				} 
				else 
				{
					_apiSites.APIProject = null;
				}
			}
		} 

        [System.Runtime.InteropServices.ComVisible(false)]
        internal SIProjectDB _internalcontext;

        internal SIProjectDB InternalContext
        {
            get { return _internalcontext; }
            set { _internalcontext = value; }
        }

		#region ISIAPIProject Members

		/// <summary>
		/// Throws if no internal project has been assigned yet, because the name is read straight
		/// from it.
		/// </summary>
		public string Name
		{
			get
			{
				return _internalproject.Name;
			}
		}
        /// <summary>
        /// Created once per wrapper, so callers always get the same site collection even when the
        /// project is swapped.
        /// </summary>
        private SIAPISites _apiSites = new SIAPISites();
        public ISIAPISites Sites
        {
            get
            {
                return _apiSites;
            }
        }

		#endregion
	}
}
