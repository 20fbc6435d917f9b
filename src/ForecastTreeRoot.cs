/*
 * Gives static, lazily loaded access to shared entities under the root node: the default forecast
 * template and the region, language, user and user group collections. Each getter looks its child
 * up under Node.ROOT on first use and keeps it in a static field shared by all callers. ClearCache
 * empties every field, so the next read of each property looks it up under Node.ROOT again.
 * Properties only see a changed root tree after that call.
 */
using Localization = Dalrilia.DataAccessLayer.Localization;

namespace Dalrilia.Model
{
    public static class ForecastTreeRoot
    {
        private static ForecastTemplate _defaultForecastTemplate;
        public static ForecastTemplate DefaultForecastTemplate
        {
            get
            {
                if (_defaultForecastTemplate == null) { _defaultForecastTemplate = Node.ROOT.GetChildEntityOfType<ForecastTemplate>(); }
                return _defaultForecastTemplate;
            }
        }

        private static RegionCollection _regionCollection;
        public static RegionCollection RegionCollection
        {
            get
            {
                if (_regionCollection == null) _regionCollection = Node.ROOT.GetChildEntityOfType<RegionCollection>();

                // Checked on every get, not only on first load. A collection of exactly four
                // regions gets the Scotland region added and is then fetched again from the root,
                // so the cached value reflects the addition.
                if (_regionCollection.Count == 4)
                {
                    _regionCollection.AddScotlandRegion();
                    _regionCollection = Node.ROOT.GetChildEntityOfType<RegionCollection>(); 
                }
                    
                return _regionCollection;
            }
        }

        private static LanguageCollection _languageCollection;
        public static LanguageCollection LanguageCollection
        {
            get
            {
                // Unlike the other getters, a missing root yields null here instead of a lookup,
                // and nothing is cached in that case.
                if (Node.ROOT == null)
                    return null;

                if (_languageCollection == null) 
                    _languageCollection = Node.ROOT.GetChildEntityOfType<LanguageCollection>();

                return _languageCollection;
            }
        }

        private static UserCollection _userCollection;
        public static UserCollection UserCollection
        {
            get
            {
                if (_userCollection == null) { _userCollection = Node.ROOT.GetChildEntityOfType<UserCollection>(); }
                return _userCollection;
            }
        }
        
        private static UserGroupCollection _userGroupCollection;
        public static UserGroupCollection UserGroupCollection
        {
            get
            {
                if (_userGroupCollection == null) { _userGroupCollection = Node.ROOT.GetChildEntityOfType<UserGroupCollection>(); }
                return _userGroupCollection;
            }
        }

        
        public static void ClearCache()
        {
            _defaultForecastTemplate = null;
            _regionCollection = null;
            _languageCollection = null;
            _userCollection = null;
            _userGroupCollection = null;
        }

    }
}
