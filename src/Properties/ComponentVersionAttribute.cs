using System;

namespace Brimeto.Ssi
{
    /// <summary>
    /// Specifies the version of a component.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class ComponentVersionAttribute : Attribute
    {
        private string version;

        /// <summary>
        /// Initializes a new instance of the <see cref="Brimeto.Ssi.ComponentVersionAttribute"/> class.
        /// </summary>
        /// <param name="version">
        ///  A version of the format MAJOR.MINOR.PATCH.REVISION where MAJOR, MINOR, PATCH, and REVISION are non-negative
        ///  integers.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown if the <paramref name="version"/> is null.
        /// </exception>
        public ComponentVersionAttribute(string version)
        {
            // Only null is rejected. The MAJOR.MINOR.PATCH.REVISION format is not checked, so an
            // empty or malformed string is stored as given.
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }

            Version = version;
        }

        public string Version
        {
            get { return version; }
            // Private, so the version cannot change after construction.
            private set { version = value; }
        }
    }
}
