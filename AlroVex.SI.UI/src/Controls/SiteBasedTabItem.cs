/*
 * A content control tied to a Site that keeps a tab header string built from TabName and the
 * site's name. Setting Site moves the SitenameChanged subscription from the old site to the new
 * one and rebuilds the header, which is rebuilt again whenever the site raises that event. When
 * loaded, it tries to give keyboard focus to its content. Subclasses can override header and
 * site-change behaviour.
 */
namespace AlroVex.SI.UI.Controls {
	using AlroVex.SI.Data;

	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Documents;
	using System.Windows.Input;
	using System.Windows.Media.TextFormatting;

	public class SiteBasedTabItem : ContentControl {

		static SiteBasedTabItem() {
			// Makes the theme style keyed by this type apply instead of the ContentControl
			// default.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(SiteBasedTabItem), new FrameworkPropertyMetadata(typeof(SiteBasedTabItem)));
		}

		public SiteBasedTabItem() {
			this.Loaded += new RoutedEventHandler(SiteBasedTabItem_Loaded);
		}

		public virtual void FocusOnContent() {
			if (this.IsVisible) {
				// Content that is not an IInputElement becomes null here, so no element is given
				// focus within the main window.
				FocusManager.SetFocusedElement(Application.Current.MainWindow, Content as IInputElement);
			}
		}

		#region Dependency Properties

		/// <summary>
		/// Changes are routed through SitePropertyChanged so event subscriptions follow the current
		/// site.
		/// </summary>
		public static readonly DependencyProperty SiteProperty = DependencyProperty.Register("Site", typeof(Site), typeof(SiteBasedTabItem), new UIPropertyMetadata(null, new PropertyChangedCallback(SitePropertyChanged)));
		public Site Site {
			get { return (Site)GetValue(SiteProperty); }
			set { SetValue(SiteProperty, value); }
		}
		public static readonly DependencyProperty TabNameProperty = DependencyProperty.Register("TabName", typeof(string), typeof(SiteBasedTabItem), new UIPropertyMetadata(string.Empty));
		public string TabName {
			get { return (string)GetValue(TabNameProperty); }
			set { SetValue(TabNameProperty, value); }
		}
		public static readonly DependencyProperty TabHeaderStringProperty = DependencyProperty.Register("TabHeaderString", typeof(string), typeof(SiteBasedTabItem), new UIPropertyMetadata(string.Empty));
		/// <summary>
		/// Read-only from outside; only this class sets it through SetValue.
		/// </summary>
		public string TabHeaderString { get { return (string)GetValue(TabHeaderStringProperty); } }

		/// <summary>
		/// Resolved once, when the type is first used; if the resource is missing this stays null.
		/// </summary>
		private static string stringTitleTemplate = Application.Current.TryFindResource("stringTabItemTitleTemplate") as string;

		private static void SitePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
			(obj as SiteBasedTabItem).SitePropertyChanged(args);
		}

		private void SiteBasedTabItem_Loaded(object sender, RoutedEventArgs e) {
			FocusOnContent();
		}

		private void Site_SitenameChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
			this.SetValue(TabHeaderStringProperty, string.Format(stringTitleTemplate, TabName, Site.Name));
		}

		protected virtual string getHeaderSiteTypeStr() {
			if (Site == null) { return string.Empty; }
			string siteTypeStr = TryFindResource("enumIntersectionType_" + Site.Sitetype) as string;
		

			if (!Site.IsSignals) {
				return siteTypeStr;
			}

			// Controltype 1 picks the enum text for 1; otherwise Units 1 picks the pretimed header
			// and any other value picks fixed time.
			string controlTypeStr = (Site.SiteSignalised.Controltype == 1 ? TryFindResource("enumTextSignalControlType_" + 1)
				: Site.Units == 1 ? TryFindResource("reportHeaderSignalControlPretimed") : TryFindResource("reportHeaderSignalControlFixedTime")) as string;
			return string.Format(TryFindResource("reportHeaderInputSignalisedSite") as string, siteTypeStr, controlTypeStr);
		}

		protected virtual void SitePropertyChanged(DependencyPropertyChangedEventArgs args) {
			// Detaches from the previous site so its later name changes no longer rewrite this
			// tab's header.
			if (args.OldValue != null) {
				(args.OldValue as Site).SitenameChanged -= Site_SitenameChanged;
			}
			// When Site is cleared, the header keeps its last value.
			if (Site == null) { return; }
			this.SetValue(TabHeaderStringProperty, string.Format(stringTitleTemplate, TabName, Site.Name));
			Site.SitenameChanged += new System.ComponentModel.PropertyChangedEventHandler(Site_SitenameChanged);
		}

		protected virtual void Hyperlink_Click(object sender, RoutedEventArgs e) {
			if (sender is Hyperlink) {
				System.Diagnostics.Process.Start((sender as Hyperlink).NavigateUri.AbsoluteUri);
			}
		}
		#endregion
	}
}
