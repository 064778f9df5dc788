/*
 * Redirects type names found in a serialized project stream to types in this assembly, so stored
 * project, site container and DataSet objects load without the assemblies that wrote them. The
 * formatter calls BindToType once for each type name it meets.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace AlroVex.SI.Convert.SI3X
{
    /// <summary>
    /// This class allows the deserialization of any type of class that is defined in an external assembly. The type is bound to a local type.
    /// </summary>
    sealed class MIMEVIAProjectDeserializationBinder : SerializationBinder
    {
        /// <summary>
        /// Only typeName decides the result. The project and list names may appear anywhere in it,
        /// while the others must start it. The checks run in order, so a name that matches several
        /// of them gets the earliest type.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type typeToDeserialize = null;

            // Create a new Version 2.3 MIMEVIAProject
            if (typeName.IndexOf(Properties.Resources.FullClassNameMIMEVIAProject) >= 0)
            {
                return typeof(MIMEVIAProjectClass);
            }

            // Create a new Version 2.3 SIContainer
            if (typeName.IndexOf(Properties.Resources.FullClassNameSiteContainer) == 0)
            {
                return typeof(SiteContainer);
            }

            // In Versions 3.1, 3.2 and 3.4, Site DataSet
            if (typeName.IndexOf(Properties.Resources.FullClassNameDataSetSite) == 0)
            {
                return typeof(DataSet);
            }

            // In Versions 3.1, 3.2 and 3.4, Model DataSet
            if (typeName.IndexOf(Properties.Resources.FullClassNameModelData) == 0)
            {
                return typeof(DataSet);
            }

            // Create a new List of SIContainers
            if (typeName.IndexOf(Properties.Resources.FullClassNameSiteContainerList) >= 0)
            {
                // The bound type is a BindingList of SiteContainer, so each element also binds to
                // the local SiteContainer.
                return typeof(System.ComponentModel.BindingList<SiteContainer>);
            }

            // Returning null lets the formatter fall back to its own lookup for any name not
            // mapped above.
            return typeToDeserialize;

        }
    }
}
