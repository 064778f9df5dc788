using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace AlroVex.SI.Convert.SI3X
{
    /// <summary>
    /// This class allows the deserialization of any type of class that is defined in an external assembly. The type is bound to a local type.
    /// Types that an old project does not hold are refused.
    /// </summary>
    sealed class MIMEVIAProjectDeserializationBinder : SerializationBinder
    {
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

            // Create a new List of SIContainers (the resource names the type with its assembly)
            if ((typeName + ", " + assemblyName).IndexOf(Properties.Resources.FullClassNameSiteContainerList) >= 0)
            {
                return typeof(System.ComponentModel.BindingList<SiteContainer>);
            }

            // Otherwise only the types that the classes above hold are read, whatever assembly
            // version the file names: a DataSet, the project's Version fields and the list
            // inside the BindingList.
            foreach (Type type in new[] { typeof(DataSet), typeof(Version), typeof(List<SiteContainer>) })
                if (typeName.Split(',')[0] == type.FullName.Split(',')[0])
                    typeToDeserialize = type;
            if (typeToDeserialize == null)
                throw new SerializationException("Type not allowed: " + typeName);
            return typeToDeserialize;

        }
    }
}
