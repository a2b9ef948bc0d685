using System;
using Brimeto.Ssi.Interfaces.TotalStation.Search;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Represents the search view parameter.
    /// </summary>
    public class SearchParameterView : ISearchParameterView
    {
        /// <summary>
        /// Holds the current view; the constructor's default is only the starting value.
        /// </summary>
        SearchView view;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="defaultView">Default view.</param>
        public SearchParameterView(SearchView defaultView)
        {
            this.view = defaultView;
        }

        /// <summary>
        /// <see cref="ISearchParameter.Type"/>.
        /// </summary>
        public SearchParameterType Type { get { return SearchParameterType.View; } }

        /// <summary>
        /// <see cref="ISearchParameterView.View"/>.
        /// </summary>
        public virtual SearchView View
        {
            set
            {
                // No check is made, so any SearchView value is stored as given, including a cast
                // number outside the defined members.
                this.view = value;
            }
            get
            {
                return this.view;
            }
        }
    }
}
