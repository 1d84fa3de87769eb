// Stand-in for Infragistics.Win.UltraWinTabControl (the Infragistics WinForms controls are not
// served by any registry here). Built on the WinForms TabControl and written from SendOrder's
// tabs: pages added to Controls, tabs tying a key and a text to a page, tabs removed and renamed.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
	public enum ViewStyle { Default, Office2003 }

	/// <summary>
	/// The page a tab shows.
	/// </summary>
	public class UltraTabPageControl : TabPage
	{
		private UltraTab tab;

		public UltraTab Tab
		{
			get{return tab;}
		}

		internal void SetTab(UltraTab tab)
		{
			this.tab = tab;
		}
	}

	/// <summary>
	/// The page for controls that every tab shows; it gets no tab of its own.
	/// </summary>
	public class UltraTabSharedControlsPage : TabPage
	{
	}

	public class UltraTab
	{
		private string key;
		private string text;
		private UltraTabPageControl tabPage;

		public string Key
		{
			get{return key;}
			set{key = value;}
		}

		public string Text
		{
			get{return text;}
			set
			{
				text = value;
				if (tabPage != null)
					tabPage.Text = value;
			}
		}

		public UltraTabPageControl TabPage
		{
			get{return tabPage;}
			set
			{
				tabPage = value;
				tabPage.SetTab(this);
				tabPage.Text = text;
			}
		}
	}

	/// <summary>
	/// The tabs in order. A missing key gives null from [key].
	/// </summary>
	public class UltraTabsCollection
	{
		private UltraTabControl control;
		private ArrayList tabs = new ArrayList();

		internal UltraTabsCollection(UltraTabControl control)
		{
			this.control = control;
		}

		public int Count
		{
			get{return tabs.Count;}
		}

		public UltraTab this[int index]
		{
			get{return (UltraTab)tabs[index];}
		}

		public UltraTab this[string key]
		{
			get
			{
				foreach (UltraTab tab in tabs)
					if (tab.Key == key)
						return tab;
				return null;
			}
		}

		public bool Exists(string key)
		{
			return this[key] != null;
		}

		public void AddRange(UltraTab[] tabs)
		{
			this.tabs.AddRange(tabs);
			control.ShowTabs();
		}

		public void Remove(UltraTab tab)
		{
			tabs.Remove(tab);
			control.ShowTabs();
		}
	}

	/// <summary>
	/// Shows one tab page per tab, in the order of Tabs, under the tabs' texts.
	/// </summary>
	public class UltraTabControl : TabControl, ISupportInitialize
	{
		private UltraTabsCollection tabs;
		private UltraTabSharedControlsPage sharedControlsPage;
		private DefaultableBoolean showPartialTabs;
		private DefaultableBoolean showTabListButton;
		private ViewStyle viewStyle;

		public UltraTabControl()
		{
			tabs = new UltraTabsCollection(this);
		}

		public UltraTabsCollection Tabs
		{
			get{return tabs;}
		}

		public UltraTabSharedControlsPage SharedControlsPage
		{
			get{return sharedControlsPage;}
			set
			{
				sharedControlsPage = value;
				ShowTabs();
			}
		}

		/// <summary>
		/// Kept as set: tabs that do not fit scroll.
		/// </summary>
		public DefaultableBoolean ShowPartialTabs
		{
			get{return showPartialTabs;}
			set{showPartialTabs = value;}
		}

		/// <summary>
		/// Kept as set: there is no list of the tabs.
		/// </summary>
		public DefaultableBoolean ShowTabListButton
		{
			get{return showTabListButton;}
			set{showTabListButton = value;}
		}

		/// <summary>
		/// Kept as set: the tabs are drawn in the system's style.
		/// </summary>
		public ViewStyle ViewStyle
		{
			get{return viewStyle;}
			set{viewStyle = value;}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			ShowTabs();
		}

		/// <summary>
		/// Makes the tab pages those of the tabs, in their order.
		/// </summary>
		internal void ShowTabs()
		{
			TabPages.Clear();
			for (int i = 0; i < tabs.Count; i++)
				if (tabs[i].TabPage != null)
					TabPages.Add(tabs[i].TabPage);
		}
	}
}
