/*
 * Dialog that saves the current site of the owning main window as a user template. When its
 * template is applied, it takes a copy of the site without output, fills the title and description
 * boxes from that copy, and preselects a template category from the site type. OK serializes the
 * copy with DataContractSerializer into a memory stream. It passes the stream to the resource
 * manager with the entered title, description, chosen category index and model signature, then
 * closes. Cancel closes without saving anything.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.Resources;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Interaction logic for AddToTemplatesDialog.xaml
    /// </summary>
    public partial class AddToTemplatesDialog : GeneralPurposeModelDialog
    {
        /// <summary>
        /// Set in OnApplyTemplate only when the owner is a MainWindow; the OK command serializes
        /// it.
        /// </summary>
        private Site siteNoOutput;

        public AddToTemplatesDialog()
        {
            this.InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            if (this.Owner != null)
                if (this.Owner is MainWindow)
                {

                    // Take a copy of the current site without its output
                    this.siteNoOutput = (this.Owner as MainWindow).Project.CurrentSite.CloneAndRemoveOutput();

                    // Show default Title and Description
                    this.textboxTemplateTitle.Text = this.siteNoOutput.Name;
                    this.textboxTemplateDescription.Text = this.siteNoOutput.Description;

                    // Turbo roundabouts default to Custom Intersections.
                    switch ((enumSIIntersectionTypes)this.siteNoOutput.Sitetype)
                    {
                        case enumSIIntersectionTypes.PriorityIntersection:
                            comboboxTemplateType.SelectedValue = enumTemplateTypes.PriorityIntersections;
                            break;
                        case enumSIIntersectionTypes.RoundaboutIntersection:
                            comboboxTemplateType.SelectedValue = enumTemplateTypes.RoundaboutIntersections;
                            break;
                        case enumSIIntersectionTypes.SignalisedIntersection:
                        case enumSIIntersectionTypes.DesignIntersection:
                        case enumSIIntersectionTypes.DesignRoundaboutIntersection:
                        case enumSIIntersectionTypes.DesignTurboIntersection:
                            comboboxTemplateType.SelectedValue = enumTemplateTypes.SignalisedIntersections;
                            break;
                        case enumSIIntersectionTypes.TurboIntersection:
                            comboboxTemplateType.SelectedValue = enumTemplateTypes.CustomIntersections;
                            break;
                        case enumSIIntersectionTypes.UserIntersection:
                            comboboxTemplateType.SelectedValue = enumTemplateTypes.UserIntersections;
                            break;
                        default:
                            break;
                    }
                }
        }

        private void commandOk_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(Site));
                siteNoOutput.LoadAll();
                serializer.WriteObject(stream, siteNoOutput);

                // It's a MANDATORY step to set stream to beginning (0) = otherwise argument may be not available for reading
                stream.Position = 0;

                // The stream is disposed when the using block ends, so AddUserTemplate must read
                // it during this call. The category is passed as the combobox's selected index,
                // while OnApplyTemplate preselects it by value.
                SIResourceManager.AddUserTemplate(this.textboxTemplateTitle.Text, this.textboxTemplateDescription.Text, this.comboboxTemplateType.SelectedIndex, siteNoOutput.Modelsignature, true, stream);
            }

            // The dialog closes only after the template has been added.
            this.Close();
        }

        /// <summary>
        /// Cancel discards the copied site and closes without adding a template.
        /// </summary>
        private void commandCancel_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.Close();
        }
    }
}
