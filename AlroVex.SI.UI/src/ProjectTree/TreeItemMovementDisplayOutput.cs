/*
 * Represents one movement display as a project-tree node that opens a tab. CreateTabContent makes
 * a MovementDisplayTabItem named after the display's title, and DoBindings binds that tab's
 * movement-display property to the Display object. Display must be set before CreateTabContent
 * runs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using AlroVex.SI.Resources;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.TabItems;

namespace AlroVex.SI.UI.ProjectTree
{
    class TreeItemMovementDisplayOutput : TreeItemTabContentBase
    {
        #region Fields

        MovementDisplay _display;

        #endregion

        #region Constructor

        public TreeItemMovementDisplayOutput()
        {
            this.LeftImageSource = Application.Current.TryFindResource("imageMovementsBlueOutputIcon") as ImageSource;
        }
        #endregion

        #region Public Properties

        public MovementDisplay Display
        {
            get { return _display; }
            set { _display = value; }
        }
                
        #endregion

        #region Overrides
        public override SiteBasedTabItem CreateTabContent()
        {
            var tabContent = new MovementDisplayTabItem();

            // Reads Title directly, so a null Display throws here.
            tabContent.TabName = _display.Title;

            return tabContent;
        }

        protected override void DoBindings()
        {
            base.DoBindings();

            // Source is the Display object itself with no Path, so the tab property receives the
            // whole object.
            Binding b = new Binding
            {
                Source = Display
            };

            BindingOperations.SetBinding(TabContent, MovementDisplayTabItem.MovementDisplayInfoProperty, b);
        }

        #endregion
    }
}
