using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BrariVan.Core.Credential;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Core.Search
{
    /// <summary>
    /// One search: setting <see cref="SearchTerms"/> starts it on a background task; callers poll
    /// <see cref="IsCompleted"/> and then read <see cref="Results"/>, the keys of the matching rows.
    /// </summary>
    public class SearchHandler
    {
        private readonly SecurityCredentials _credentials;
        private string _searchName;
        private volatile List<int> _results;

        public SearchHandler(SecurityCredentials credentials)
        {
            _credentials = credentials;
        }

        /// <summary>
        /// The name of the search in config/Search.xml (User, Department, Location, Technician).
        /// </summary>
        public string SearchName
        {
            set { _searchName = value; }
        }

        /// <summary>
        /// The whitespace-separated terms; setting them starts the search.
        /// </summary>
        public string SearchTerms
        {
            set
            {
                string searchName = _searchName;
                Task.Run(delegate { Run(searchName, value); });
            }
        }

        public bool IsCompleted
        {
            get { return _results != null; }
        }

        /// <summary>
        /// The keys of the matching rows; null until the search is completed.
        /// </summary>
        public List<int> Results
        {
            get { return _results; }
        }

        private void Run(string searchName, string searchTerms)
        {
            try
            {
                using (Search search = SearchFactory.GetInstance(_credentials))
                {
                    _results = search.Find(searchName, searchTerms);
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Search {0} failed", searchName);
                _results = new List<int>();
            }
        }
    }
}
