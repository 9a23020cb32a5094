using System.Collections.Generic;
using System.Windows.Input;
using Consortium.Client.Core;

namespace Consortium.Controls.Core
{
	/// <summary>
	/// Picks one of a list of texts. Parameters: title, range (or rows), selected (or selectedRow),
	/// negativeButtonText. Done returns the row as "pickerResult" with "from" = PickerViewModel, and
	/// to an OnReturn(int, bool) of the view model below; Cancel returns nothing.
	/// </summary>
	public class PickerViewModel : ConsortiumViewModel
	{
		public string Title { get; private set; }

		public string NegativeButtonText { get; private set; }

		public List<string> Rows { get; private set; }

		public int SelectedRow { get; set; }

		public ICommand DoneCommand => new ConsortiumCommand(() =>
		{
			SetReturnParameters(new { from = nameof(PickerViewModel), pickerResult = SelectedRow });
			SetReturnParameters(new Params<int, bool>(SelectedRow, true));
			Close();
		});

		public ICommand CancelCommand => new ConsortiumCommand(() => Close());

		public override void OnViewInit(IConfiguration values)
		{
			Title = values.GetString("title");
			NegativeButtonText = values.GetString("negativeButtonText");
			Rows = values.GetObject<List<string>>("range") ?? values.GetObject<List<string>>("rows") ?? new List<string>();
			SelectedRow = values.GetInt("selected", values.GetInt("selectedRow"));
		}
	}
}
