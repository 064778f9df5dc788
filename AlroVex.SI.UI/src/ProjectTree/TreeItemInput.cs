/*
 * Builds the Input node of the project tree and keeps its child dialogs in step with the bound
 * site. CreateChildTreeItems adds the dialogs once, choosing them from the site's kind and
 * roundabout model settings. While a roundabout site is bound, changes to its roundabout model
 * settings add or remove the two model data dialogs, inserting them after Legs and Lanes so the
 * order matches the first build.
 */
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace AlroVex.SI.UI.ProjectTree
{
	internal class TreeItemInput : TreeItemSiteBase, ITreeItemParent
	{
        #region Protected properties

        /// <summary>
        /// Each lookup scans Items on every read and returns the first child of its type, or null
        /// when none is present.
        /// </summary>
        protected TreeItemRoundaboutNCHRP572ModelDataDialog treeitemRoundaboutNCHRP572ModelDataDialog
        {
            get { return Items.OfType<TreeItemRoundaboutNCHRP572ModelDataDialog>().FirstOrDefault(); }
        }

        protected TreeItemRoundaboutFHWA2000ModelDataDialog treeitemRoundaboutFHWA2000ModelDataDialog
        {
            get { return Items.OfType<TreeItemRoundaboutFHWA2000ModelDataDialog>().FirstOrDefault(); }
        }

        protected TreeItemLegsLanesDialog treeitemLegsLanesDialog
        {
            get { return Items.OfType<TreeItemLegsLanesDialog>().FirstOrDefault(); }
        }
        #endregion



        #region Constructor

        public TreeItemInput()
		{
            Header = Application.Current.TryFindResource("nodeInput") as string;
			LeftImageSource = Application.Current.TryFindResource("imageFolderIcon") as System.Windows.Media.ImageSource;
		}

        #endregion

        protected override void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            base.SitePropertyChanged(args);

            // Detaches from the previous site's roundabout settings so their later changes no
            // longer alter this tree.
            if (args.OldValue != null && (args.OldValue as Data.Site).IsRoundabout)
            {
                (args.OldValue as Data.Site).ModelSettings.ModelSettingsRoundabout.PropertyChanged -=
                    ModelSettingsRoundabout_PropertyChanged;
            }

            // Only roundabout sites are watched; for other sites the children stay as built.
            if (Site != null && Site.IsRoundabout)
            {
                Site.ModelSettings.ModelSettingsRoundabout.PropertyChanged += ModelSettingsRoundabout_PropertyChanged;
            }
        }

        void ModelSettingsRoundabout_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Fhwa_2000_model":
                    if (Site.ModelSettings.ModelSettingsRoundabout.Fhwa_2000_model)
                    {

                        var item = new TreeItemRoundaboutFHWA2000ModelDataDialog();

                        // The new item's Site is bound to this node's current site.
                        Binding binding = new Binding();
                        binding.Source = Site;
                        BindingOperations.SetBinding(item, SiteProperty, binding);

                        // FHWA goes after NCHRP 572 when that item exists, otherwise after Legs
                        // and Lanes; with Legs and Lanes at 1 and NCHRP at 2, FHWA lands at 3.
                        if (treeitemRoundaboutNCHRP572ModelDataDialog != null)
                            Items.Insert(Items.IndexOf(treeitemRoundaboutNCHRP572ModelDataDialog) + 1, item);
                        else
                            Items.Insert(Items.IndexOf(treeitemLegsLanesDialog) + 1, item);
                    }
                    else
                    {
                        Items.Remove(treeitemRoundaboutFHWA2000ModelDataDialog);
                    }
                    break;

                case "Capacity_model":
                    if (Site.ModelSettings.ModelSettingsRoundabout.Capacity_model == 1)
                    {

                        var item = new TreeItemRoundaboutNCHRP572ModelDataDialog();

                        Binding binding = new Binding();
                        binding.Source = Site;
                        BindingOperations.SetBinding(item, SiteProperty, binding);

                        // NCHRP 572 goes directly after Legs and Lanes, pushing an existing FHWA
                        // item down one place so NCHRP stays before FHWA.
                        Items.Insert(Items.IndexOf(treeitemLegsLanesDialog) + 1, item);
                    }
                    else
                    {
                        Items.Remove(treeitemRoundaboutNCHRP572ModelDataDialog);
                    }
                    break;

            }
        }

		#region Public methods

		/// <summary>
		/// Site must be set first, and this only appends to Items, so a second call would add every
		/// child again.
		/// </summary>
		public void CreateChildTreeItems()
		{
			Items.Add(new TreeItemIntersectionDialog());
			Items.Add(new TreeItemLegsLanesDialog());
            if (Site.HasFreeway)
            {   
                Items.Add(new TreeItemFreewayDialog());
            }
			if (Site.IsRoundabout)
			{
                if (Site.ModelSettings.ModelSettingsRoundabout.Capacity_model == 1)
                {
                    Items.Add(new TreeItemRoundaboutNCHRP572ModelDataDialog());
                }

				// Site type 7 gets the metering signals dialog in place of the FHWA model dialog.
				if (Site.Sitetype != 7 && Site.ModelSettings.ModelSettingsRoundabout.Fhwa_2000_model)
				{
					Items.Add(new TreeItemRoundaboutFHWA2000ModelDataDialog());
				}
				if (Site.Sitetype == 7)
				{
					Items.Add(new TreeItemRoundaboutMeteringSignalsDialog());
				}
				// After the model dialogs, so that those inserted later next to Legs and Lanes keep
				// this order.
				Items.Add(new TreeItemRoundaboutBasicDataDialog());
			}
			Items.Add(new TreeItemVehicleVolumesDialog());
			Items.Add(new TreeItemVehicleDefinitionsPathDataDialog());
			Items.Add(new TreeItemVehicleMovementDataDialog());
			// Priorities are added only for sites that are neither roundabout, AWS nor pedestrian
			// crossing.
			if (!Site.IsRoundabout && !Site.IsAWS && !Site.IsPedCrossing)
			{
				Items.Add(new TreeItemPrioritiesDialog());
			}
			if (!Site.IsAWS && !Site.IsPedCrossing)
			{
				Items.Add(new TreeItemGapAcceptanceDialog());
			}
			// Pedestrian data appears for signal and roundabout sites; phasing and timing appear
			// for signal sites only.
			if (Site.IsSignals || Site.IsRoundabout)
			{
				Items.Add(new TreeItemPedestriansDialog());
			}
			if (Site.IsSignals)
			{
				Items.Add(new TreeItemPhasingTimingDialog());
			}
			Items.Add(new TreeItemAdvancedModelSettingsDialog());
			Items.Add(new TreeItemDemandAndSensitivityAnalysisDialog());
		}
		#endregion
	}
}
