using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// An extension of the base class for a control that allows the user to make a phasing management strategy and 
    /// edit the parameters of the selected phase management movement times
    /// </summary>
    public class PhasemovementVehicle : MovementVehicleLTR
    {
        #region Private ICommands

        /// <summary>
        /// The four commands are static and shared by every instance of the control; the static
        /// constructor creates them once.
        /// </summary>
        private static RoutedCommand _undetectedCommand;
        private static RoutedCommand _terminatesCommand;
        private static RoutedCommand _setUndetectedAllPhasesCommand;
        private static RoutedCommand _setDetectedAllPhasesCommand;

        #endregion

        #region Undetected Property

        /// <summary>
        /// define the Dependency Property
        /// </summary>
        public static readonly DependencyProperty UndetectedProperty =
            DependencyProperty.Register("Undetected", typeof(bool), typeof(PhasemovementVehicle), new UIPropertyMetadata(false));

        /// <summary>
        /// Gets or sets the boolean for whether the phase is to be undetected for this movement
        /// When the box is marked, the phase structure will be altered 
        /// </summary>
        public bool Undetected
        {
            get
            {
                // The value is read as a nullable bool, so an unset or null value reads as false
                // instead of throwing on the cast.
                bool? value2 = (bool?)GetValue(UndetectedProperty);
                return value2 == true;
            }

            set
            {
                SetValue(UndetectedProperty, value);
            }
        }

        #endregion

        #region Terminates Property

        /// <summary>
        /// define the Dependency Property
        /// </summary>
        public static readonly DependencyProperty TerminatesProperty =
            DependencyProperty.Register("Terminates", typeof(bool), typeof(PhasemovementVehicle), new UIPropertyMetadata(false));

        /// <summary>
        /// Gets or sets the boolean for whether the phase will only be active while the movement is active
        /// </summary>
        public bool Terminates
        {
            get
            {
                bool? value2 = (bool?)GetValue(TerminatesProperty);
                return value2 == true ;
            }

            set
            {
                SetValue(TerminatesProperty, value);
            }
        }

        #endregion

        #region Static Constructor

        /// <summary>
        /// Initialises the PhasemovementVehicle class
        /// </summary>
        static PhasemovementVehicle()
        {
            // Overriding the default style key makes WPF look up this type's own template and not
            // the one for MovementVehicleLTR.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(PhasemovementVehicle),
                                                                      new FrameworkPropertyMetadata(typeof(
                                                                          PhasemovementVehicle)));
            // The commands are created in the static constructor so they exist before any instance
            // or template reads the public command getters.
            InitialiseCommands();
        }

        #endregion

        #region Initialization of ICommands

        /// <summary>
        /// Command Binding between UI and DataModel
        /// </summary>
        private static void InitialiseCommands()
        {
            // "SetUndetectedAllPhases" //

            _setUndetectedAllPhasesCommand = new RoutedCommand("SetUndetectedAllPhases", typeof(PhasemovementVehicle));
            // The binding is registered on the MenuItem class, not on this control, so the command
            // runs when a menu item invokes it. The sender is then the menu item, and its
            // DataContext has to be a Phasemovement_vehicle for anything to happen.
            CommandManager.RegisterClassCommandBinding(typeof(MenuItem),
                                                       new CommandBinding(_setUndetectedAllPhasesCommand,
                                                                          OnSetUndetectedAllPhasesExecuted));

            // "SetDetectedAllPhases" //

            _setDetectedAllPhasesCommand = new RoutedCommand("SetDetectedAllPhases", typeof(PhasemovementVehicle));
            CommandManager.RegisterClassCommandBinding(typeof(MenuItem),
                                                       new CommandBinding(_setDetectedAllPhasesCommand,
                                                                          OnSetDetectedAllPhasesExecuted));

            // "Undetected" //

            _undetectedCommand = new RoutedCommand("Undetected", typeof(PhasemovementVehicle));
            CommandManager.RegisterClassCommandBinding(typeof(MenuItem),
                                                       new CommandBinding(_undetectedCommand,
                                                                          OnUndetectedExecuted));

            // "Terminates" //

            _terminatesCommand = new RoutedCommand("Terminates", typeof(PhasemovementVehicle));
            CommandManager.RegisterClassCommandBinding(typeof(MenuItem),
                                                       new CommandBinding(_terminatesCommand,
                                                                          OnTerminatesExecuted));
        }

        #endregion

        #region ICommands

        /// <summary>
        /// Gets the Undetected command.
        /// </summary>
        public static RoutedCommand UndetectedCommand
        {
            // Returns null only if read before the static constructor has run.
            get { return _undetectedCommand; }
        }


        /// <summary>
        /// Gets the Terminates command.
        /// </summary>
        public static RoutedCommand TerminatesCommand
        {
            get { return _terminatesCommand; }
        }


        ///<summary>
        /// Gets the Set Undetected for all phases command.
        /// This is used by the context menu
        /// </summary>
        public static RoutedCommand SetUndetectedAllPhasesCommand
        {
            get { return _setUndetectedAllPhasesCommand; }
        }


        ///<summary>
        /// Gets the Set Detected for all phases command.
        /// This is used by the context menu
        /// </summary>
        public static RoutedCommand SetDetectedAllPhasesCommand
        {
            get { return _setDetectedAllPhasesCommand; }
        }
        #endregion

        #region Command Methods

        /// <summary>
        /// Set the Undetected property
        /// </summary>
        /// <param name="sender">The object on which this method executes</param>
        /// <param name="args">Command event arguments</param>
        private static void OnUndetectedExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            // Invocations from elements whose DataContext is not a phase movement are ignored. The
            // handler changes the data object, not this control's dependency property.
            if (!(sender is FrameworkElement) ||
                !((sender as FrameworkElement).DataContext is Phasemovement_vehicle   ))
                return;
            var phasemovement = (sender as FrameworkElement).DataContext as Phasemovement_vehicle;
            // This toggles the value, so each execution flips it and a second execution restores
            // it.
            phasemovement.Undetected = !phasemovement.Undetected;
        }

        /// <summary>
        /// Sets the Terminates property
        /// </summary>
        /// <param name="sender">The object on which this method executes</param>
        /// <param name="args">Command event arguments</param>
        private static void OnTerminatesExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            // Same guard as the Undetected handler; only a Phasemovement_vehicle DataContext is
            // acted on.
            if (!(sender is FrameworkElement) ||
                !((sender as FrameworkElement).DataContext is Phasemovement_vehicle   ))
                return;
            var phasemovement = (sender as FrameworkElement).DataContext as Phasemovement_vehicle;
            // This toggles as well, so repeated executions alternate the value.
            phasemovement.Terminates = !phasemovement.Terminates;
        }

        /// <summary>
        /// Sets all phases all to Undetected mode for this movement
        /// </summary>
        /// <param name="sender">The object on which this method executes</param>
        /// <param name="args">Command event arguments</param>
        private static void OnSetUndetectedAllPhasesExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            if (!(sender is FrameworkElement) ||
                !((sender as FrameworkElement).DataContext is Phasemovement_vehicle   ))
                return;
            var phasemov = (sender as FrameworkElement).DataContext as Phasemovement_vehicle;
            // Every phase in the sequence that owns this phase is visited, including this phase
            // itself.
            foreach (var phase in phasemov.Phase.Sequence.Phases)
            {
                // Rows are matched by the same Movement_vehicle_ltr, so only this movement changes
                // in each phase. Phases with no row for it are left untouched.
                foreach (var phaseMovVeh in
                         phase.Phasemovement_vehicles.Where(i => i.Movement_vehicle_ltr == phasemov.Movement_vehicle_ltr))
                {
                    phaseMovVeh.Undetected = true;
                }
            }
        }

        /// <summary>
        /// Sets all phases back to detected mode for this movement
        /// </summary>
        /// <param name="sender">The object on which this method executes</param>
        /// <param name="args">Command event arguments</param>
        private static void OnSetDetectedAllPhasesExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            if (!(sender is FrameworkElement) ||
                !((sender as FrameworkElement).DataContext is Phasemovement_vehicle   ))
                return;
            var phasemov = (sender as FrameworkElement).DataContext as Phasemovement_vehicle;
            // This mirrors the set-undetected handler over the same phases and rows, but clears
            // the flag.
            foreach (var phase in phasemov.Phase.Sequence.Phases)
            {
                foreach (var phaseMovVeh in
                         phase.Phasemovement_vehicles.Where(i => i.Movement_vehicle_ltr == phasemov.Movement_vehicle_ltr))
                {
                    phaseMovVeh.Undetected = false ;
                }
            }
        }
        #endregion
    }
}
