/*
 * Lets a manager pick values of one column to filter a list by. OnViewInit reads the title, the
 * options and the current choice from the navigation values, each list sent as one '|'-separated
 * string. Toggle adds or removes one option, ClearFilters empties the choice and applies it, and
 * Apply closes the screen with a FilterSelection for the screen that opened it.
 */
using System.Linq;
using Consortium.App.Core;
using Consortium.Client.Core;

namespace CalnoTec.Core.ViewModels
{
    /// <summary>The values chosen to filter a list by.</summary>
    public class FilterSelection
    {
        /// <summary>
        /// Starts empty, so a reader never meets null when nothing was picked.
        /// </summary>
        public string[] Selected { get; set; } = new string[0];
    }

    /// <summary>Picks values of one column to filter a manager list by; closing hands the choice back.</summary>
    public class FilterSelectionViewModel : WFMViewModel
    {
        protected override string AnalyticsViewModelName => "MGR: Filter";

        public string GroupTitle { get; private set; }
        public string[] Options { get; private set; } = new string[0];
        public string[] Selected { get; private set; } = new string[0];

        public FilterSelectionViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService) { }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            GroupTitle = values.GetString("title");
            Options = Split(values.GetString("options"));
            Selected = Split(values.GetString("selected"));
        }

        /// <summary>
        /// An absent or empty string gives no values; "a|b" gives ["a", "b"].
        /// </summary>
        static string[] Split(string text) => string.IsNullOrEmpty(text) ? new string[0] : text.Split('|');

        public void Toggle(string option)
        {
            Selected = Selected.Contains(option) ? Selected.Where(x => x != option).ToArray() : Selected.Concat(new[] { option }).ToArray();
            RaisePropertyChanged(() => Selected);
        }

        public void ClearFilters()
        {
            Selected = new string[0];
            Apply();
        }

        public void Apply()
        {
            Close(new FilterSelection { Selected = Selected });
        }
    }
}
