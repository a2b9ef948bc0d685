using System;
using Brimeto.Ssi.Interfaces.TotalStation.Search;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Represents the search mode like normal or extended search.
    /// </summary>
    public class SearchParameterMode : ISearchParameterMode
    {
        SearchMode mode;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="defaultSearchMode">Default search mode.</param>
        public SearchParameterMode(SearchMode defaultSearchMode)
        {
            // The default is only the starting value; it can be replaced later through Mode.
            this.mode = defaultSearchMode;
        }

        /// <summary>
        /// <see cref="ISearchParameter.Type"/>.
        /// </summary>
        public SearchParameterType Type { get { return SearchParameterType.Mode; } }

        /// <summary>
        /// <see cref="ISearchParameterMode.Mode"/>.
        /// </summary>
        public virtual SearchMode Mode
        {
            set
            {
                // No check is made: any SearchMode value is stored as given, including a cast
                // number that names no defined member.
                this.mode = value;
            }
            get
            {
                return this.mode;
            }
        }
    }
}
