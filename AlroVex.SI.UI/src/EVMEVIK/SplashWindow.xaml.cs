/*
 * Shows startup progress: each assignment to Stage moves the progress bar to a fixed fraction for
 * that stage and replaces the message text with a resource picked by the stage's numeric value.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVMEVIK
{
    public partial class SplashWindow : Window
    {
        public SplashWindow()
        {
            InitializeComponent();
        }

        private SplashWindowProgressStages _stage;
        public SplashWindowProgressStages Stage
        {
            get { return _stage; }
            set
            {
                _stage = value;
                switch (_stage)
                {
                    case SplashWindowProgressStages.ResourcesLoaded:
                        progressBar1.Value = 0.45;
                        break;
                    case SplashWindowProgressStages.MainWindowCreated:
                        progressBar1.Value = 0.85;
                        break;
                    case SplashWindowProgressStages.MainWindowShown:
                        progressBar1.Value = 1.00;
                        break;
                    // Any stage not listed above, including the enum's default value, resets the
                    // bar to 0.15.
                    default:
                        progressBar1.Value = 0.15;
                        break;
                }

                // The key is built from the stage's integer value, so a stage equal to 2 looks up
                // "stringStartupMsgStage_2"; a missing or non-string resource leaves the text
                // null.
                msgTextBlock.Text = TryFindResource(string.Format("stringStartupMsgStage_{0}", (int)_stage)) as string;
            }
        }
    }
}
