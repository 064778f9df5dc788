/*
 * Carries one site from a serialized project: its name plus a Site DataSet and a Model DataSet.
 * The formatter restores these fields and then calls OnDeserializedMethod. That method appends the
 * finished object to a List of SiteContainer passed as the streaming context, so the caller
 * collects every site read from the stream.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace AlroVex.SI.Convert.SI3X
{
    /// <summary>
	/// A site container to store a version 2.3 site, containing site name, Site DataSet and Model DataSet (the DataSet class hasn't changed
    /// in .NET v4; in .NET v2, v3.5 and v4 offers the possibility to "derive" the name of the serialized class, causing deserialization
    /// problems).
    /// </summary>
    [Serializable]
    class SiteContainer
    {
        // Version 2.3 SIContainer
        private string _sitename;
        /// <summary>
        /// The DataSets are serialized by field name as part of this object, so renaming these
        /// fields breaks matching against stored data.
        /// </summary>
        private DataSet _siteds;
        private DataSet _modelds;

        /// <summary>
        /// Name of site (project) asociated with the Site and Model DataSets.
        /// </summary>
        public string SiteName
        {
            get { return _sitename; }
            set { _sitename = value; }
        }

        /// <summary>
        /// Site DataSet for the site.
        /// </summary>
        public DataSet dsSite
        {
            get { return _siteds; }
            set { _siteds = value; }
        }

        /// <summary>
        /// Model DataSet for the site.
        /// </summary>
        public DataSet dsModel
        {
            get { return _modelds; }
            set { _modelds = value; }
        }

        /// <summary>
        /// Places a deserialized object in a Context for further processing
        /// http://stackoverflow.com/questions/585888/how-can-i-deserialize-a-list-of-objects-using-binaryformatter
        /// </summary>
        /// <param name="context"></param>
        [OnDeserialized()]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            // The callback runs after the object's fields are restored, so the added container
            // already holds its DataSets. With no context, or a context of another type, nothing
            // is added. Each restored container adds itself once.
            if (context.Context != null && context.Context is List<SiteContainer>)
                (context.Context as List<SiteContainer>).Add(this);
        }
    }
}
