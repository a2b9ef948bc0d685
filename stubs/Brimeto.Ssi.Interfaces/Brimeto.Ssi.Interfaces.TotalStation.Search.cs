// Stand-in for the SSI interfaces assembly (namespace Brimeto.Ssi.Interfaces.TotalStation.Search): declarations and
// value carriers only, written from their callers in src/.
using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.Interfaces.TotalStation.Search
{
    #region States and events

    /// <summary>
    /// State of a search.
    /// </summary>
    public enum SearchState
    {
        /// <summary>No search is running.</summary>
        NotRunning,

        /// <summary>The search is stopped.</summary>
        Stopped,

        /// <summary>A search is running.</summary>
        Running
    }

    /// <summary>
    /// Carries the new search state.
    /// </summary>
    public class SearchStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the event data.
        /// </summary>
        /// <param name="state">The new search state.</param>
        public SearchStateChangedEventArgs(SearchState state)
        {
            State = state;
        }

        /// <summary>
        /// The new search state.
        /// </summary>
        public SearchState State { get; private set; }
    }

    /// <summary>
    /// Carries the observations of a found target.
    /// </summary>
    public class SearchObservationsEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the event data.
        /// </summary>
        /// <param name="observations">The observations.</param>
        public SearchObservationsEventArgs(IObservationContainer observations)
        {
            Observations = observations;
        }

        /// <summary>
        /// The observations.
        /// </summary>
        public IObservationContainer Observations { get; private set; }
    }

    /// <summary>
    /// Carries the progress of a search.
    /// </summary>
    public class SearchProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the event data.
        /// </summary>
        /// <param name="progress">The progress in percent.</param>
        public SearchProgressEventArgs(double progress)
        {
            Progress = progress;
        }

        /// <summary>
        /// The progress in percent.
        /// </summary>
        public double Progress { get; private set; }
    }

    #endregion

    #region Parameters

    /// <summary>
    /// Type of a search parameter.
    /// </summary>
    public enum SearchParameterType
    {
        /// <summary>A horizontal angle window.</summary>
        HorizontalAngle,

        /// <summary>A relative angle window.</summary>
        RelativeAngles,

        /// <summary>Absolute angles.</summary>
        AbsoluteAngles,

        /// <summary>The search mode.</summary>
        Mode,

        /// <summary>The target mode.</summary>
        TargetMode,

        /// <summary>The search view.</summary>
        View
    }

    /// <summary>
    /// Mode of a search.
    /// </summary>
    public enum SearchMode
    {
        /// <summary>Normal search.</summary>
        Normal,

        /// <summary>Extended search.</summary>
        Extended
    }

    /// <summary>
    /// Kind of target searched for.
    /// </summary>
    public enum TargetMode
    {
        /// <summary>Passive targets.</summary>
        Passive,

        /// <summary>Active targets.</summary>
        Active
    }

    /// <summary>
    /// View of a search.
    /// </summary>
    public enum SearchView
    {
        /// <summary>Narrow view.</summary>
        Narrow,

        /// <summary>Wide view.</summary>
        Wide
    }

    /// <summary>
    /// A search parameter.
    /// </summary>
    public interface ISearchParameter
    {
        /// <summary>Type of the parameter.</summary>
        SearchParameterType Type { get; }
    }

    /// <summary>
    /// A horizontal angle window.
    /// </summary>
    public interface ISearchParameterHorizontalAngle : ISearchParameter
    {
        /// <summary>Horizontal angle in radians.</summary>
        double HorizontalAngle { get; set; }

        /// <summary>Minimum horizontal angle in radians.</summary>
        double HorizontalAngleMinimum { get; }

        /// <summary>Maximum horizontal angle in radians.</summary>
        double HorizontalAngleMaximum { get; }
    }

    /// <summary>
    /// A relative angle window.
    /// </summary>
    public interface ISearchParameterRelativeAngles : ISearchParameter
    {
        /// <summary>Horizontal angle in radians.</summary>
        double HorizontalAngle { get; set; }

        /// <summary>Vertical angle in radians.</summary>
        double VerticalAngle { get; set; }

        /// <summary>Minimum vertical angle in radians.</summary>
        double VerticalAngleMinimum { get; }

        /// <summary>Maximum vertical angle in radians.</summary>
        double VerticalAngleMaximum { get; }

        /// <summary>Minimum horizontal angle in radians.</summary>
        double HorizontalAngleMinimum { get; }

        /// <summary>Maximum horizontal angle in radians.</summary>
        double HorizontalAngleMaximum { get; }
    }

    /// <summary>
    /// Absolute search angles.
    /// </summary>
    public interface ISearchParameterAbsoluteAngles : ISearchParameter
    {
        /// <summary>Horizontal start angle in radians.</summary>
        double HorizontalStartAngle { get; set; }

        /// <summary>Horizontal stop angle in radians.</summary>
        double HorizontalStopAngle { get; set; }

        /// <summary>Vertical angle in radians.</summary>
        double VerticalAngle { get; set; }
    }

    /// <summary>
    /// The search mode.
    /// </summary>
    public interface ISearchParameterMode : ISearchParameter
    {
        /// <summary>The search mode.</summary>
        SearchMode Mode { get; set; }
    }

    /// <summary>
    /// The target mode.
    /// </summary>
    public interface ISearchParameterTargetMode : ISearchParameter
    {
        /// <summary>The target mode.</summary>
        TargetMode TargetMode { get; set; }
    }

    /// <summary>
    /// The search view.
    /// </summary>
    public interface ISearchParameterView : ISearchParameter
    {
        /// <summary>The search view.</summary>
        SearchView View { get; set; }
    }

    #endregion

    #region Interfaces

    /// <summary>
    /// Search for a target.
    /// </summary>
    public interface ISsiSearch : ISsiInterface
    {
        /// <summary>Fired when the search state changes.</summary>
        event EventHandler<SearchStateChangedEventArgs> SearchStateChanged;

        /// <summary>Fired when a search observation is received.</summary>
        event EventHandler<SearchObservationsEventArgs> NewSearchObservations;

        /// <summary>The current search state.</summary>
        SearchState SearchState { get; }

        /// <summary>Lists the supported parameter types.</summary>
        IEnumerable<SearchParameterType> ListSupportedParameterTypes();

        /// <summary>Determines whether the parameter type is supported.</summary>
        bool IsSupported(SearchParameterType type);

        /// <summary>Creates a parameter of the type.</summary>
        ISearchParameter CreateParameter(SearchParameterType parameterType);

        /// <summary>Determines whether the target is supported by the search.</summary>
        bool IsTargetSupported(ITarget target);

        /// <summary>Searches with the parameter.</summary>
        void Search(ISearchParameter parameter);

        /// <summary>Begins <see cref="Search"/>.</summary>
        IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback, object state);

        /// <summary>Begins <see cref="Search"/>.</summary>
        IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback);

        /// <summary>Ends <see cref="Search"/>.</summary>
        void EndSearch(IAsyncResult asyncResult);

        /// <summary>Cancels the search.</summary>
        void CancelSearch();

        /// <summary>Begins <see cref="CancelSearch"/>.</summary>
        IAsyncResult BeginCancelSearch(AsyncCallback callback, object state);

        /// <summary>Begins <see cref="CancelSearch"/>.</summary>
        IAsyncResult BeginCancelSearch(AsyncCallback callback);

        /// <summary>Ends <see cref="CancelSearch"/>.</summary>
        void EndCancelSearch(IAsyncResult asyncResult);
    }

    /// <summary>
    /// Search for several targets.
    /// </summary>
    public interface ISsiMultiTargetSearch : ISsiInterface
    {
        /// <summary>Fired when the search state changes.</summary>
        event EventHandler<SearchStateChangedEventArgs> SearchStateChanged;

        /// <summary>Fired when a search observation is received.</summary>
        event EventHandler<SearchObservationsEventArgs> NewSearchObservations;

        /// <summary>Fired when the search progresses.</summary>
        event EventHandler<SearchProgressEventArgs> NewSearchProgress;

        /// <summary>The current search state.</summary>
        SearchState SearchState { get; }

        /// <summary>Lists the supported parameter types.</summary>
        IEnumerable<SearchParameterType> ListSupportedParameterTypes();

        /// <summary>Determines whether the parameter type is supported.</summary>
        bool IsSupported(SearchParameterType type);

        /// <summary>Creates a parameter of the type.</summary>
        ISearchParameter CreateParameter(SearchParameterType parameterType);

        /// <summary>Searches with the parameters.</summary>
        void Search(IEnumerable<ISearchParameter> parameter);

        /// <summary>Begins <see cref="Search"/>.</summary>
        IAsyncResult BeginSearch(IEnumerable<ISearchParameter> parameter, AsyncCallback callback, object state);

        /// <summary>Begins <see cref="Search"/>.</summary>
        IAsyncResult BeginSearch(IEnumerable<ISearchParameter> parameter, AsyncCallback callback);

        /// <summary>Ends <see cref="Search"/>.</summary>
        void EndSearch(IAsyncResult asyncResult);

        /// <summary>Cancels the search.</summary>
        void CancelSearch();

        /// <summary>Begins <see cref="CancelSearch"/>.</summary>
        IAsyncResult BeginCancelSearch(AsyncCallback callback, object state);

        /// <summary>Begins <see cref="CancelSearch"/>.</summary>
        IAsyncResult BeginCancelSearch(AsyncCallback callback);

        /// <summary>Ends <see cref="CancelSearch"/>.</summary>
        void EndCancelSearch(IAsyncResult asyncResult);
    }

    #endregion
}
