using System.Collections.Generic;
using Consortium.App.Core;
using Consortium.Client.Core;
using CalnoTec.Core.Models;

namespace CalnoTec.Core.ViewModels
{
    /// <summary>
    /// Lets the user switch each of a list of choices on or off; opened with "title" and
    /// "range", it returns the choices as "multipleSelectionPickerResult".
    /// </summary>
    public class MultipleSelectionPickerViewModel : WFMViewModel
    {
        protected override string AnalyticsViewModelName => "Multiple Selection Picker";

        public List<MultipleSelectionPickerModel> Items { get; private set; } = new List<MultipleSelectionPickerModel>();

        public MultipleSelectionPickerViewModel(IConfigurationService config, IStringService localiser) : base(config, localiser)
        {
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            Title = values.GetString("title");
            Items = values.GetObject<List<MultipleSelectionPickerModel>>("range") ?? Items;
            RaisePropertyChanged(() => Items);
        }

        public void OnDone()
        {
            Close(new { from = nameof(MultipleSelectionPickerViewModel), multipleSelectionPickerResult = Items.ToArray() });
        }
    }
}
