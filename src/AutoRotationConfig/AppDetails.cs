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
        /// <summary>Backs GetFriendlyName and SetFriendlyName</summary>
        private String friendlyName;
        /// <summary>Backs GetDllNames</summary>
        private List<String> dllNames;
        /// <summary>Initializes a new instance of AppDetails</summary>
        public AppDetails()
        {
            // Starts with an empty list so GetDllNames never returns null and callers can Add to
            // it directly.
            this.SetDllNames(new List<String>());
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

        /// <summary>Gets the friendly name of the app</summary>
        public String GetFriendlyName()
        {
            return friendlyName;
        }

        /// <summary>Sets the friendly name of the app</summary>
        public void SetFriendlyName(String value)
        {
            friendlyName = value;
        }

        /// <summary>Gets the assemblies collection that makes up the app</summary>
        public List<String> GetDllNames()
        {
            // Returns the live list, so a caller's changes alter this record.
            return dllNames;
        }

        /// <summary>
        /// Private, so the list is set only by the constructor.
        /// </summary>
        private void SetDllNames(List<String> value)
        {
            dllNames = value;
        }
    }
}
