// Stand-in for the host client's BrariVan.Core.Search, written from the add-in's calls.
namespace BrariVan.Core.Search
{
    public class SearchEventHandler
    {
        public SearchEventHandler(SearchHandler searchHandler) { }
        public bool IsCompleted { get; set; }
        public SearchEventHandler() { }
    }

    public class SearchHandler
    {
        public void AbortSearch() { throw new NotImplementedException(); }
        public void Search() { throw new NotImplementedException(); }
    }

}
