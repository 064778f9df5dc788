/*
 * Code-behind for the pedestrian movement timing dialog, based on a sequence rather than a site.
 * Shift+F2 and F2 step selectorPedMovement forward and back. Both stepping and accepting changes
 * are blocked while HasInputError reports an error in the dialog.
 */
using System;
using System.Data.Linq;
using System.Windows;
using System.Windows.Input;
using AlroVex.SI.Resources;
using AlroVex.SI.UI.Classes;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows
{
  /// <summary>
  /// Interaction logic for PedMovementTimingDialog.xaml
  /// </summary>
  public partial class PedMovementTimingDialog : MasterSequenceBasedDialog
  {
    #region Constructors.. .........................................................................
    public PedMovementTimingDialog()
    {
      InitializeComponent();
    }
    #endregion


    #region Shortcut keys ..........................................................................
    private void dialog_KeyDown(object sender, KeyEventArgs e)
    {
      // Tested before plain F2 because that check ignores modifiers and would also match Shift+F2.
      if (Keyboard.Modifiers == ModifierKeys.Shift && (e.Key == Key.F2))
      {
        if (HasInputError(this)) return;
        selectorPedMovement.MoveToNext();
        return;
      }
      if (e.Key == Key.F2)
      {
        // Any F2 without only Shift, including Ctrl+F2, lands here and steps backward.
        if (HasInputError(this)) return;
        selectorPedMovement.MoveToPrevious();
        return;
      }
    }
    #endregion


    #region Validation .............................................................................
    /// <summary>
    /// Any input error in the dialog makes this return false.
    /// </summary>
    protected override Boolean DoValidateChanges()
    {
      return (!HasInputError(this));
    }
    #endregion

  }
}
