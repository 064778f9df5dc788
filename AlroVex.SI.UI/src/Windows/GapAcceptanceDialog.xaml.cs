/*
 * Code-behind for the gap acceptance dialog, where F2 steps selectorMovement backward and Shift+F2
 * forward. Stepping and accepting changes are both refused while HasInputError reports an error in
 * the dialog, so a bad value can't be left behind.
 */
using System;
using System.Data.Linq;
using System.Windows;
using System.Windows.Input;
using AlroVex.SI.Resources;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.Classes;

namespace AlroVex.SI.UI.Windows
{
  /// <summary>
  /// Interaction logic for GapAcceptanceDialog.xaml
  /// </summary>
  public partial class GapAcceptanceDialog : MasterSiteBasedDialog
  {
    public GapAcceptanceDialog()
    {
      InitializeComponent();
    }

    #region Shortcut keys ..........................................................................
    private void dialog_KeyDown(object sender, KeyEventArgs e)
    {
      // Shift+F2 must be tested first: the plain F2 test below ignores modifiers and would catch
      // it too, so Shift+F2 would step backward.
      if (Keyboard.Modifiers == ModifierKeys.Shift && (e.Key == Key.F2))
      {
        if (HasInputError(this)) return;
        selectorMovement.MoveToNext();
        return;
      }
      if (e.Key == Key.F2)
      {
        if (HasInputError(this)) return;
        selectorMovement.MoveToPrevious();
        return;
      }
    }
    #endregion

    #region Validation .............................................................................
    /// <summary>
    /// Changes count as valid only when no input error is found anywhere in this dialog.
    /// </summary>
    protected override Boolean DoValidateChanges()
    {
      return (!HasInputError(this));
    }
    #endregion
  }
}
