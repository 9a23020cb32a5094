/*
 * A list cell hosting a SearchView that copies each query change into the bound ISearchViewModel's
 * SearchText. The SearchView is looked up and its handler attached in OnFinishInflate, so
 * SearchText must not be read or set before inflation finishes.
 */
using Android.Content;
using Android.Widget;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR.Interfaces;

namespace CalnoTec.Droid.MGR.Cells.Schedule
{
    public class ScheduleSearchViewCell : CollectionItemView
    {
        private SearchView _searchView;
        public ISearchViewModel VM => BindContext as ISearchViewModel;

        public ScheduleSearchViewCell(Context context, object bindContext) : base(context, bindContext)
        {

        }

        public string SearchText
        {
            get
            {
                return _searchView.Query;
            }
            // Passing true also submits the query, and the new text raises QueryTextChange, which
            // copies it to the view model.
            set { _searchView.SetQuery(value, true); }
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();
            _searchView = FindViewById<SearchView>(Resource.Id.scheduleSearchView);
            _searchView.QueryTextChange += SearchViewQueryTextChange;
        }

        private void SearchViewQueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            // Text typed before a view model is bound is dropped rather than stored.
            if(VM != null)
            {
                VM.SearchText = e.NewText;
            }
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (_searchView != null)
                _searchView.QueryTextChange -= SearchViewQueryTextChange;
        }
    }
}
