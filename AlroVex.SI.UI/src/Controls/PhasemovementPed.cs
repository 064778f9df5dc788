/*
 * WPF control for a pedestrian movement within a phase, adding two boolean dependency properties
 * and four routed commands to the MovementPed base. The static constructor registers the
 * properties, points the default style at this type and creates the commands. Each command is
 * bound to MenuItem at class level, so its handler runs when the command's routed event passes
 * through a MenuItem. The handlers act on the sender's DataContext, a Phasemovement_ped record,
 * rather than on the control's own properties. Two of them flip one flag on that record, and two
 * set Undetected on every record for the same pedestrian movement across all phases of its
 * sequence.
 */
using AlroVex.SI;
using AlroVex.SI.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace AlroVex.SI.UI.Controls
{
	public class PhasemovementPed : MovementPed
	{
		#region FIELDS

		// PROPERTIES

		// *** START CACHED PROPERTIES ***

		// [PHASE - DETECTION] [PROPERTY UNDETECTED]
		public static readonly DependencyProperty UndetectedProperty;
		// [PED - TERMINATES] [PROPERTY TERMINATES]
		public static readonly DependencyProperty TerminatesProperty;

		// COMMANDS
		// :- local storage
		private static RoutedCommand _undetectedCommand;
		private static RoutedCommand _terminatesCommand;
		private static RoutedCommand _setUndetectedAllPhasesCommand;
		private static RoutedCommand _setDetectedAllPhasesCommand;
		// *** END CACHED PROPERTIES ***



		#endregion



		#region PROPERTIES
		// *** START CACHED PROPERTIES ***

		public static RoutedCommand UndetectedCommand
		{
			// Reading any of these static properties first runs the static constructor, which
			// creates the commands, so they are set by the time they are read.
			get
			{
				return _undetectedCommand;
			}
		}
		public static RoutedCommand TerminatesCommand
		{
			get
			{
				return _terminatesCommand;
			}
		}
		public static RoutedCommand SetUndetectedAllPhasesCommand
		{
			get
			{
				return _setUndetectedAllPhasesCommand;
			}
		}
		public static RoutedCommand SetDetectedAllPhasesCommand
		{
			get
			{
				return _setDetectedAllPhasesCommand;
			}
		}

		// *** END CACHED PROPERTIES ***
		#endregion


		#region FUNCTIONS

		#region CACHED PROPERTIES

		private static void OnUndetectedExecuted(object sender, ExecutedRoutedEventArgs args)
		{
			// Does nothing when the sender is not a FrameworkElement or when its DataContext is
			// not a Phasemovement_ped.
			if ((sender as FrameworkElement) == null
				|| !((sender as FrameworkElement).DataContext is Phasemovement_ped))
				return;

			Phasemovement_ped phasemov = (sender as FrameworkElement).DataContext as Phasemovement_ped;
			// Toggles the flag on the data record; the control's Undetected property follows only
			// where it is bound to that record.
			phasemov.Undetected = !phasemov.Undetected;
		}
		private static void OnTerminatesExecuted(object sender, ExecutedRoutedEventArgs args)
		{
			if ((sender as FrameworkElement) == null
				|| !((sender as FrameworkElement).DataContext is Phasemovement_ped))
				return;

			Phasemovement_ped phasemov = (sender as FrameworkElement).DataContext as Phasemovement_ped;
			phasemov.Terminates = !phasemov.Terminates;
		}

		private static void OnSetUndetectedAllPhasesExecuted(object sender, ExecutedRoutedEventArgs args)
		{
            if ((sender as FrameworkElement) == null
                || !((sender as FrameworkElement).DataContext is Phasemovement_ped))
                return;
			
            Phasemovement_ped phasemov = (sender as FrameworkElement).DataContext as Phasemovement_ped;
			// Walks every phase through Phase.Sequence, so the record must belong to a phase that
			// has a sequence. Example: in a sequence of three phases, each holding one entry for
			// this Movement_ped, all three get Undetected set to true, including the clicked one.
			foreach (Phase phase in phasemov.Phase.Sequence.Phases)
			{
				// Entries are matched to the clicked record's Movement_ped with ==.
				foreach (Phasemovement_ped allphasesmov in from i in phase.Phasemovement_peds where i.Movement_ped == phasemov.Movement_ped select i)
				{
					allphasesmov.Undetected = true;
				}
			}
		}
		/// <summary>
		/// Same walk as the set-undetected handler, but it clears the flag on every match.
		/// </summary>
		private static void OnSetDetectedAllPhasesExecuted(object sender, ExecutedRoutedEventArgs args)
		{
            if ((sender as FrameworkElement) == null
                || !((sender as FrameworkElement).DataContext is Phasemovement_ped))
                return;
			
            Phasemovement_ped phasemov = (sender as FrameworkElement).DataContext as Phasemovement_ped;
			foreach (Phase phase in phasemov.Phase.Sequence.Phases)
			{
				foreach (Phasemovement_ped allphasesmov in from i in phase.Phasemovement_peds where i.Movement_ped == phasemov.Movement_ped select i)
				{
					allphasesmov.Undetected = false;
				}
			}
		}

		static PhasemovementPed()
		{

			// *** START CACHED PROPERTIES ***

			// [PHASE - DETECTION] [PROPERTY UNDETECTED]
			UndetectedProperty = DependencyProperty.Register("Undetected", typeof(bool), typeof(PhasemovementPed), new UIPropertyMetadata(false));
			// [PED - TERMINATES] [PROPERTY TERMINATES]
			TerminatesProperty = DependencyProperty.Register("Terminates", typeof(bool), typeof(PhasemovementPed), new UIPropertyMetadata(false));


			// Makes WPF look up the default style keyed by PhasemovementPed instead of the base
			// type.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(PhasemovementPed), new FrameworkPropertyMetadata(typeof(PhasemovementPed)));
			// Runs once when the type is initialised, so the class bindings below are registered
			// only once.
			InitialiseCommands();

			// *** END CACHED PROPERTIES ***
		}

		/// <summary>
		/// The bindings are registered on MenuItem rather than on this control, so they apply to
		/// menu items anywhere in the application that raise these commands.
		/// </summary>
		private static void InitialiseCommands()
		{
			_setUndetectedAllPhasesCommand = new RoutedCommand("SetUndetectedAllPhases", typeof(PhasemovementPed));
			CommandManager.RegisterClassCommandBinding(typeof(MenuItem), new CommandBinding(_setUndetectedAllPhasesCommand, OnSetUndetectedAllPhasesExecuted));

			_setDetectedAllPhasesCommand = new RoutedCommand("SetDetectedAllPhases", typeof(PhasemovementPed));
			CommandManager.RegisterClassCommandBinding(typeof(MenuItem), new CommandBinding(_setDetectedAllPhasesCommand, OnSetDetectedAllPhasesExecuted));

			_undetectedCommand = new RoutedCommand("Undetected", typeof(PhasemovementPed));
			CommandManager.RegisterClassCommandBinding(typeof(MenuItem), new CommandBinding(_undetectedCommand, OnUndetectedExecuted));

			_terminatesCommand = new RoutedCommand("Terminates", typeof(PhasemovementPed));
			CommandManager.RegisterClassCommandBinding(typeof(MenuItem), new CommandBinding(_terminatesCommand, OnTerminatesExecuted));
		}

		#endregion


		/// <summary>
		/// Registered without a change callback, so unlike Stage in the base class, setting it does
		/// not redraw the control.
		/// </summary>
		public bool Undetected
		{
			get
			{
				return (bool)GetValue(UndetectedProperty);
			}
			set
			{
				SetValue(UndetectedProperty, value);
			}
		}
		public bool Terminates
		{
			get
			{
				return (bool)GetValue(TerminatesProperty);
			}
			set
			{
				SetValue(TerminatesProperty, value);
			}
		}



		#region CONSTRUCTORS

		public PhasemovementPed()
			: base()
		{
		}

		#endregion


		#endregion // FUNCTIONS

	}
}
