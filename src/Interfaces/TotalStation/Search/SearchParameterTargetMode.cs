/*
 * Holds one target-mode value for a search, set first from the constructor argument and
 * replaceable afterwards, and reports its parameter type as TargetMode so it can be told apart
 * from other search parameters.
 */
using System;
using Brimeto.Ssi.Interfaces.TotalStation.Search;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Search
{
    public class SearchParameterTargetMode : ISearchParameterTargetMode
    {
        TargetMode targetMode;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="defaultTargetMode">Default target mode.</param>
        public SearchParameterTargetMode(TargetMode defaultTargetMode)
        {
            this.targetMode = defaultTargetMode;
        }

        /// <summary>
        /// <see cref="ISearchParameter.Type"/>.
        /// </summary>
        public SearchParameterType Type { get { return SearchParameterType.TargetMode; } }

        /// <summary>
        /// <see cref="ISearchParameterTargetMode.TargetMode"/>.
        /// </summary>
        public virtual TargetMode TargetMode
        {
            // Accepts any TargetMode value without a range check; the getter returns the value set
            // last.
            set
            {
                this.targetMode = value;
            }
            get
            {
                return this.targetMode;
            }
        }

    }
}
