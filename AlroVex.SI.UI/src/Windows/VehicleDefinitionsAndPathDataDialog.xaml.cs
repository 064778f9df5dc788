using System.Windows;
using System.Windows.Input;
using AlroVex.SI.Data;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Interaction logic for VehicleDefinitionsAndPathDataDialog.xaml
    /// </summary>
	public partial class VehicleDefinitionsAndPathDataDialog :
		MasterSiteBasedDialog
    {
		/// <summary>
		/// Constructor.
		/// </summary>
		public VehicleDefinitionsAndPathDataDialog()
        {
			InitializeComponent();
		}

		/// <summary>
		/// The Shift+F2 test must come before the plain F2 test, because the plain test ignores
		/// modifiers and would also match Shift+F2.
		/// </summary>
		private void dialog_KeyDown(object sender, KeyEventArgs e)
		{
			// Control events triggered by keyboard. Moves the movement selector
			if (Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.F2)
			{	//shift-F2
				// The movement stays put while any input is invalid, so bad values cannot be left
				// behind on another movement.
				if (HasInputError(this)) { return; }
				selectorMovement.MoveToNext();
			}
			else if (e.Key == Key.F2)
			{	//F2
				if (HasInputError(this)) { return; }
				selectorMovement.MoveToPrevious();
			}
		}

		#region Validation rules ................................................................

		/// <summary>
		/// Validates inputs. Executes before OK code.
		/// </summary>
		protected override bool DoValidateChanges()
		{
			// OK is refused while any field in the dialog reports an input error.
			return (!HasInputError(this));
		}

        #endregion

    }
}
