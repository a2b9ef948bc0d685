/*
 * Supplies the shared plumbing for a multi-target search, which derived classes complete by
 * providing the supported parameter types, parameter creation, the search itself and its
 * cancellation. Search state lives in one field, and setting it through the protected setter
 * immediately raises SearchStateChanged. The protected OnNewSearchObservations and
 * OnNewSearchProgress methods let a derived search publish results and progress. The Begin/End
 * pairs wrap Search and CancelSearch through AsyncHelper, and each Begin call is paired with its
 * matching End call on the returned IAsyncResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Search;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Searches for targets.
    /// </summary>
    /// <remarks><seealso cref="Brimeto.Ssi.Interfaces.TotalStation.InterfaceTypeTotalStation.MultiTargetSearch"/></remarks>
    public abstract class SsiMultiTargetSearchBase : ISsiMultiTargetSearch
    {
        #region fields
        /// <summary>
        /// Starts as Stopped, and keeps that value until a derived class assigns the state through
        /// the SearchState setter.
        /// </summary>
        SearchState searchState = SearchState.Stopped;
        #endregion
        /// <summary>
        /// Constructor.
        /// </summary>
        protected SsiMultiTargetSearchBase()
        {
        }
        #region searchstates
        /// <summary>
        /// <see cref="ISsiMultiTargetSearch.SearchStateChanged"/>.
        /// </summary>
        public virtual event EventHandler<SearchStateChangedEventArgs> SearchStateChanged = null;
        #endregion
        #region searchevents
        /// <summary>
        /// <see cref="ISsiMultiTargetSearch.NewSearchObservations"/>.
        /// </summary>
        public virtual event EventHandler<SearchObservationsEventArgs> NewSearchObservations = null;
        #endregion
        #region progress

        /// <summary>
        /// <see cref="ISsiMultiTargetSearch.NewSearchProgress"/>.
        /// </summary>
        public virtual event EventHandler<SearchProgressEventArgs> NewSearchProgress = null;
        #endregion
        #region searchstates
        /// <summary>
        /// <see cref="ISsiMultiTargetSearch.SearchState"/>.
        /// </summary>
        public SearchState SearchState
        {
            get { return this.searchState; }
            // Raises SearchStateChanged on every assignment, even when the value is unchanged, and
            // runs subscribers before the setter returns; a throwing handler propagates out of the
            // setter after the field is already updated.
            protected set
            {
                this.searchState = value;
                this.OnSearchStateChanged(this, new SearchStateChangedEventArgs(value));
            }

        }
        void OnSearchStateChanged(object sender, SearchStateChangedEventArgs e)
        {
            // Copies the delegate into a local before the null check, so a subscriber removed
            // between the check and the call cannot leave a null delegate to invoke; the two event
            // methods below do the same.
            EventHandler<SearchStateChangedEventArgs> handler = this.SearchStateChanged;

            if (handler != null)
            {
                handler(sender, e);
            }
        }
        #endregion

        #region eventtriggering
        /// <summary>
        /// Event method for the <see cref="ISsiMultiTargetSearch.NewSearchObservations"/> event.
        /// </summary>
        /// <param name="e">Search observations.</param>
        protected virtual void OnNewSearchObservations(SearchObservationsEventArgs e)
        {
            // Because this method is virtual, an override that neither calls the base method nor
            // raises the event leaves subscribers without observations.
            EventHandler<SearchObservationsEventArgs> handler = this.NewSearchObservations;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Event method for the <see cref="ISsiMultiTargetSearch.NewSearchProgress"/> event.
        /// </summary>
        /// <param name="e">The search progress.</param>
        protected virtual void OnNewSearchProgress(SearchProgressEventArgs e)
        {
            EventHandler<SearchProgressEventArgs> handler = this.NewSearchProgress;

            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion
        #region general
        /// <summary>
        /// <see cref="ISsiMultiTargetSearch.ListSupportedParameterTypes"/>.
        /// </summary>
        public virtual IEnumerable<SearchParameterType> ListSupportedParameterTypes()
        {
            // Returns the sequence from SupportedTypes directly, so callers get exactly what the
            // derived class supplies.
            return this.SupportedTypes;
        }

        /// <summary>
        /// <see cref="ISsiMultiTargetSearch.IsSupported"/>.
        /// </summary>
        public virtual bool IsSupported(SearchParameterType type)
        {
            // Enumerates SupportedTypes with LINQ Contains on each call. For example, if
            // SupportedTypes yields HorizontalAngle and Mode, asking for View returns false.
            return this.SupportedTypes.Contains(type);
        }

        /// <summary>
        /// List of supported types like horizontal angle, vertical angle etc.
        /// </summary>
        /// <remarks><see cref="ISsiMultiTargetSearch.IsSupported"/></remarks>
        protected abstract IEnumerable<SearchParameterType> SupportedTypes { get; }

        /// <summary>
        /// <see cref="ISsiMultiTargetSearch.CreateParameter"/>.
        /// </summary>
        public abstract ISearchParameter CreateParameter(SearchParameterType parameterType);
        #endregion
        #region searching
        /// <summary>
        /// <see cref="Search"/>.
        /// </summary>
        public virtual IAsyncResult BeginSearch(IEnumerable<ISearchParameter> parameter, AsyncCallback callback, object state)
        {
            // Passes Search as the work method together with the parameters, callback and caller
            // state.
            return AsyncHelper.BeginMethod<IEnumerable<ISearchParameter>>(Search, parameter, callback, state);
        }

        /// <summary>
        /// <see cref="Search"/>.
        /// </summary>
        public virtual IAsyncResult BeginSearch(IEnumerable<ISearchParameter> parameter, AsyncCallback callback)
        {
            // Forwards a null state object, so the result carries no caller state.
            return this.BeginSearch(parameter, callback, null);
        }

        /// <summary>
        /// <see cref="Search"/>.
        /// </summary>
        public virtual void EndSearch(IAsyncResult asyncResult)
        {
            // Expects the IAsyncResult returned by BeginSearch.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// <see cref="ISsiMultiTargetSearch.Search"/>.
        /// </summary>
        public abstract void Search(IEnumerable<ISearchParameter> parameter);
        #endregion
        #region cancel
        /// <summary>
        /// <see cref="CancelSearch"/>.
        /// </summary>
        public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback, object state)
        {
            // Follows the same pattern as BeginSearch, but with the parameterless CancelSearch, so
            // no argument travels with the call.
            return AsyncHelper.BeginMethod(CancelSearch, callback, state);
        }

        /// <summary>
        /// <see cref="CancelSearch"/>.
        /// </summary>
        public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback)
        {
            return this.BeginCancelSearch(callback, null);
        }

        /// <summary>
        /// <see cref="CancelSearch"/>.
        /// </summary>
        public virtual void EndCancelSearch(IAsyncResult asyncResult)
        {
            // Completes a BeginCancelSearch call by passing its IAsyncResult to
            // AsyncHelper.EndMethod.
            AsyncHelper.EndMethod(asyncResult);
        }
        /// <summary>
        /// <see cref="ISsiMultiTargetSearch.CancelSearch"/>.
        /// </summary>
        public abstract void CancelSearch();
        #endregion

        #region ssiinterface
        /// <summary>
        /// Interface type of this interface.
        /// </summary>
        public InterfaceType InterfaceType { get { return Brimeto.Ssi.Interfaces.TotalStation.InterfaceTypeTotalStation.MultiTargetSearch; } }
        #endregion
    }
}
