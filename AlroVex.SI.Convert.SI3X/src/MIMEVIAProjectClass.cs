/*
 * Holds the project metadata read from a serialized project stream. This covers the title, the
 * description, the creation and modification stamps with their users, and the project and site
 * Version values. The deserialization binder maps the stored project type name onto this class,
 * and the formatter then fills the private fields directly.
 */
using System;

namespace AlroVex.SI.Convert.SI3X
{
    /// <summary>
    /// A class that holds the definition of project file, to be referenced when deserializing project files
    /// </summary>
    [Serializable]
    class MIMEVIAProjectClass
    {
        /// <summary>
        /// Under [Serializable], the runtime formatter matches stored data to these private fields
        /// by name, so renaming or retyping a field stops its value from being restored.
        /// </summary>
        private string _projecttitle;
        private string _description;
        private DateTime _creationdatetime;
        private string _createdbyuser;
        private string _createdbyorganization;
        private DateTime _modifieddatetime;
        private string _modifiedbyuser;

        private Version _projectversion;
        private Version _siteversion;

        /// <summary>
        /// Every accessor stores and returns its value unchanged, with no checks. DateTime fields
        /// that are never set stay at DateTime.MinValue, and the others stay null.
        /// </summary>
        public Version ProjectVersion
        {
            get { return _projectversion; }
            set { _projectversion = value; }
        }
        public Version SiteVersion
        {
            get { return _siteversion; }
            set { _siteversion = value; }
        }
        public string ProjectTitle
        {
            get { return _projecttitle; }
            set { _projecttitle = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public DateTime CreationDateTime
        {
            get { return _creationdatetime; }
            set { _creationdatetime = value; }
        }

        public string CreatedByUser
        {
            get { return _createdbyuser; }
            set { _createdbyuser = value; }
        }

        public string CreatedByOrganization
        {
            get { return _createdbyorganization; }
            set { _createdbyorganization = value; }
        }

        public DateTime ModifiedDateTime
        {
            get { return _modifieddatetime; }
            set { _modifieddatetime = value; }
        }

        public string ModifiedByUser
        {
            get { return _modifiedbyuser; }
            set { _modifiedbyuser = value; }
        }
    }
}
