using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Search;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Base implementation of a total station search interface
    /// </summary>
    public abstract class SsiSearchBase : ISsiSearch
    {
        #region Properties

        #region SearchState

        /// <summary>
        /// Starts as NotRunning, set in the constructor. Written only through the SearchState
        /// setter after that.
        /// </summary>
        SearchState _searchState;

        /// <summary>
        /// The current state of the search interface
        /// </summary>
        public virtual SearchState SearchState
        {
            get { return _searchState; }
            protected set
            {
                // Stored before the event fires, so handlers read the new state.
                _searchState = value;
                // Raised on every set, even when the value is unchanged. Handler exceptions reach
                // the setter's caller.
                OnSearchStateChanged(this, new SearchStateChangedEventArgs(value));
            }
        }

        #endregion

        #endregion

        #region Events

        #region SearchStateChanged

        /// <summary>
        /// Replaced only as a whole by the compare-exchange loops below, never changed in place.
        /// </summary>
        private EventHandler<SearchStateChangedEventArgs> _searchStateChanged;

        /// <summary>
        /// Event fired when the search progress has changed. The search progress indicates whether the search is in progress or has stopped.
        /// </summary>
        public virtual event EventHandler<SearchStateChangedEventArgs> SearchStateChanged
        {
            add
            {
                // Lock-free subscribe. If another thread changed the field after it was read,
                // CompareExchange returns the newer list and the loop combines again, so no
                // concurrent add or remove is lost.
                EventHandler<SearchStateChangedEventArgs> handler;
                EventHandler<SearchStateChangedEventArgs> current = _searchStateChanged;
                do
                {
					handler = current; 
					current = System.Threading.Interlocked.CompareExchange(ref _searchStateChanged, (EventHandler<SearchStateChangedEventArgs>)System.Delegate.Combine(handler, value), handler);
				}
                while (handler != current);
            }

            remove
            {
                // Lock-free unsubscribe with the same retry. Removing an absent handler leaves the
                // list unchanged, and removing the last one stores null.
                EventHandler<SearchStateChangedEventArgs> handler;
                EventHandler<SearchStateChangedEventArgs> current = _searchStateChanged;
                do
                {
					handler = current; 
					current = System.Threading.Interlocked.CompareExchange(ref _searchStateChanged, (EventHandler<SearchStateChangedEventArgs>)System.Delegate.Remove(handler, value), handler);
				}
                while (handler != current);
            }
        }

        /// <summary>
        /// Raises the SearchStateChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSearchStateChanged(object sender, SearchStateChangedEventArgs e)
        {
            // The local copy keeps a concurrent unsubscribe from nulling the field between the
            // null check and the call.
            var temp = _searchStateChanged;
            if (temp != null) temp(sender, e);
        }

        #endregion

        #region NewSearchObservations

        /// <summary>
        /// Changed only by the compare-exchange loops below.
        /// </summary>
        private EventHandler<SearchObservationsEventArgs> _newSearchObservations;

        /// <summary>
        /// Event fired when a search observation is received
        /// </summary>
        public virtual event EventHandler<SearchObservationsEventArgs> NewSearchObservations
        {
            add
            {
                // Retries until the combined list is stored against the same list it was built
                // from.
                EventHandler<SearchObservationsEventArgs> handler;
                EventHandler<SearchObservationsEventArgs> current = _newSearchObservations;
                do
                {
					handler = current; 
					current = System.Threading.Interlocked.CompareExchange(ref _newSearchObservations, (EventHandler<SearchObservationsEventArgs>)System.Delegate.Combine(handler, value), handler);
				}
                while (handler != current);
            }

            remove
            {
                // Retries the removal until no other thread has changed the list in between.
                EventHandler<SearchObservationsEventArgs> handler;
                EventHandler<SearchObservationsEventArgs> current = _newSearchObservations;
                do
                {
					handler = current; 
					current = System.Threading.Interlocked.CompareExchange(ref _newSearchObservations, (EventHandler<SearchObservationsEventArgs>)System.Delegate.Remove(handler, value), handler);
				}
                while (handler != current);
            }
        }

        /// <summary>
        /// Raises the NewSearchObservations event
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnNewSearchObservations(SearchObservationsEventArgs e)
        {
            // Local copy for the same null-race reason. The sender is always this instance.
            var temp = _newSearchObservations;
            if (temp != null) temp.Invoke(this, e);
        }

        #endregion

        #endregion

        #region Construction
        /// <summary>
		/// Default constructor sets SearchState to NotRunning
		/// </summary>
		protected SsiSearchBase() 
		{
			// Set through the field, so constructing the object raises no SearchStateChanged
			// event.
			_searchState = SearchState.NotRunning;
		}
		#endregion

        #region Public methods

        /// <summary>
        /// Check whether a search parameter type is supported by the device.
        /// </summary>
        /// <param name="type">Indicates the type of search to check</param>
        /// <returns></returns>
        public virtual bool IsSupported(SearchParameterType type)
        {
            // Calls the abstract list on every check, so the answer follows the derived class's
            // current list.
            return ListSupportedParameterTypes().Contains(type);

        }

        /// <summary>
        /// The list of support search parameter types
        /// </summary>
        /// <returns>List of SearchParameterTypes</returns>
        public abstract IEnumerable<SearchParameterType> ListSupportedParameterTypes();

        /// <summary>
        /// Create a search parameter for the supplied search parameter type.
        /// </summary>
        /// <param name="parameterType"></param>
        /// <returns></returns>
        public abstract ISearchParameter CreateParameter(SearchParameterType parameterType);

        /// <summary>
        /// Check whether a target is supported by the search feature.
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public abstract bool IsTargetSupported(ITarget target);

        /// <summary>
        /// Start a asynchronous search instruction that produces search observations.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="callback"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback, object state)
        {
            // The explicit type argument selects the one-argument Action overload, so Search runs
            // on a pool thread.
            return AsyncHelper.BeginMethod<ISearchParameter>(Search, parameter, callback, state);
        }

        /// <summary>
        /// Start a asynchronous search instruction that produces search observations.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback)
        {
            return BeginSearch(parameter, callback, null);
        }

        /// <summary>
        /// Create and start asynchronous search instruction that produces search observations.
        /// </summary>
        /// <param name="parameter"></param>
        public abstract void Search(ISearchParameter parameter);

        /// <summary>
        /// Blocks for asynchronous search instruction that produces search observations.
        /// </summary>
        /// <param name="asyncResult"></param>
        public virtual void EndSearch(IAsyncResult asyncResult)
        {
            // Blocks until Search returns, and rethrows its exception unchanged. The argument must
            // come from BeginSearch.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Cancel asynchronous search instruction.
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback, object state)
        {
            // CancelSearch runs on a pool thread. Nothing here orders it against a running search.
            return AsyncHelper.BeginMethod(CancelSearch, callback, state);
        }

        /// <summary>
        /// Cancel asynchronous search instruction.
        /// </summary>
        /// <param name="callback"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback)
        {
            return BeginCancelSearch(callback, null);
        }

        /// <summary>
        /// Blocks for asynchronous search instruction.
        /// </summary>
        /// <param name="asyncResult"></param>
        public virtual void EndCancelSearch(IAsyncResult asyncResult)
        {
            // Blocks until CancelSearch returns, and rethrows its exception.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Cancel search instruction
        /// </summary>
        public abstract void CancelSearch();

        #endregion

        #region Public properties
        /// <summary>
        /// The interface type
        /// </summary>
        public Ssi.InterfaceType InterfaceType
        {
            get { return InterfaceTypeTotalStation.Search; }
        }

        #endregion
        
    }
}
