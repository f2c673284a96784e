using System;
using System.Collections.Generic;

namespace AutoRotationConfig
{
    /// <summary>Provides a type describing an automatic orientation sysapp</summary>
    [Serializable]
    internal sealed class AppDetails
    {
        /// <summary>Backs GetName and SetName</summary>
        private String assemblyName;
        /// <summary>Backs GetPath and SetPath</summary>
        private String friendlyName;
        /// <summary>Backs GetCategories</summary>
        private List<String> dllNames;
        /// <summary>Initializes a new instance of AppDetails</summary>
        public AppDetails()
        {
            this.SetCategories(new List<String>());
        }

        /// <summary>Gets the assembly name description of the app</summary>
        public String GetName()
        {
            return assemblyName;
        }

        /// <summary>Sets the assembly name description of the app</summary>
        public void SetName(String value)
        {
            assemblyName = value;
        }

        /// <summary>Gets the full name description of the app</summary>
        public String GetPath()
        {
            return friendlyName;
        }

        /// <summary>Sets the full name description of the app</summary>
        public void SetPath(String value)
        {
            friendlyName = value;
        }

        /// <summary>Gets the assemblies collection that makes up the app</summary>
        public List<String> GetCategories()
        {
            return dllNames;
        }

        private void SetCategories(List<String> value)
        {
            dllNames = value;
        }
    }
}
