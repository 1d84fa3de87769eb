/*
 * Each test gets a fresh controller, view and host form from the constructor, since xUnit builds a
 * new instance per test, and Dispose closes the form. Tiles gathers the PrintProductNew tiles of
 * one of the view's three panels (sizes, paper types, margins), and Tile picks one by its
 * description. Raise calls a protected Control handler by reflection, so clicks and hovers need no
 * real input. The controller's ButtonRight1 event bumps nexts, which is how the tests see that
 * Next handed a print on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using fenvavik.CommonControls;
using fenvavik.ProductModel.Products;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace fenvavik.iDesk.Tests
{
	/// <summary>
	/// The print screen as a host builds it: the shipped appearance settings, a Hashtable of
	/// prints, the control shown in a form. 9x13 comes on Mate with and without margin and on
	/// Brillo without; 13x18 only on Brillo without margin.
	/// </summary>
	public class PrintProductTests : IDisposable
	{
		iDeskPrintProductControllerNew controller;
		iDeskPrintProductNew view;
		iDeskPrintProductLocalization locales = new iDeskPrintProductLocalization();
		Form form = new Form();
		/// <summary>
		/// Counts ButtonRight1 raises from the controller, one per Next that found a print.
		/// </summary>
		int nexts;

		/// <summary>
		/// Going by the class summary, IdPapel 1 is Mate and 3 is Brillo, and a non-zero Border
		/// means with margin.
		/// </summary>
		static Print NewPrint(string size, int paper, int border)
		{
			Print print = new Print();
			print.Descripcion = size;
			print.IdPapel = paper;
			print.Border = border;
			return print;
		}

		public PrintProductTests()
		{
			iDeskPrintProductAppearanceNew appearance;
			using (StreamReader reader = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iDeskPrintProductAppearanceNew.xml")))
				appearance = (iDeskPrintProductAppearanceNew)new XmlSerializer(typeof(iDeskPrintProductAppearanceNew)).Deserialize(reader);
			controller = new iDeskPrintProductControllerNew(Path.GetTempPath(), locales, appearance);
			controller.ButtonRight1 += delegate { nexts++; };
			view = (iDeskPrintProductNew)controller.Control;
			Hashtable prints = new Hashtable();
			prints.Add(1, NewPrint("13x18", 3, 0));
			prints.Add(2, NewPrint("9x13", 1, 5));
			prints.Add(3, NewPrint("9x13", 3, 0));
			prints.Add(4, NewPrint("9x13", 1, 0));
			controller.Prints = prints;
			form.ClientSize = view.Size;
			form.Controls.Add(view);
			form.Show();
			controller.Show();
			// DoEvents lets the shown form process its pending messages before the first
			// assertion.
			Application.DoEvents();
		}

		public void Dispose()
		{
			form.Dispose();
		}

		static List<PrintProductNew> Tiles(Panel panel)
		{
			List<PrintProductNew> tiles = new List<PrintProductNew>();
			foreach (Control c in panel.Controls)
				if (c is PrintProductNew)
					tiles.Add((PrintProductNew)c);
			return tiles;
		}

		static PrintProductNew Tile(Panel panel, string description)
		{
			foreach (PrintProductNew tile in Tiles(panel))
				if (tile.ProductDescription == description)
					return tile;
			return null;
		}

		static void Raise(Control control, string method)
		{
			// The named method must be a non-public instance method of Control taking one
			// EventArgs, such as OnClick or OnMouseHover; it raises the event as a real click or
			// hover would.
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void PrintsBuildSizePaperAndMarginTilesWithSizesInOrder()
		{
			List<PrintProductNew> sizes = Tiles(view.pnlProducts);
			// The expected order does not follow insertion order, since 13x18 went in first. The
			// 9x13 tile carries its three prints (keys 2, 3 and 4).
			Assert.Equal(new string[] { "9x13", "13x18" }, sizes.ConvertAll(delegate(PrintProductNew t) { return t.ProductDescription; }).ToArray());
			Assert.Equal(3, sizes[0].ProductList.Count);
			Assert.True(sizes[0].HasWithMargin && sizes[0].HasWithoutMargin);
			Assert.True(!sizes[1].HasWithMargin && sizes[1].HasWithoutMargin);
			Assert.Equal(2, Tiles(view.pnlPrintType).Count);
			Assert.NotNull(Tile(view.pnlPrintType, locales.LocalePaperMate));
			Assert.NotNull(Tile(view.pnlPrintType, locales.LocalePaperBrillo));
			Assert.Equal(2, Tiles(view.pnlPrintMargin).Count);
			// Keys 1, 3 and 4 have Border 0 and fall under no margin; only key 2 has a margin.
			Assert.Equal(3, Tile(view.pnlPrintMargin, locales.LocalePaperNoMargin).ProductList.Count);
			Assert.Single(Tile(view.pnlPrintMargin, locales.LocalePaperMargin).ProductList);
		}

		[Fact]
		public void ChoosingASizeShowsOnlyItsPapersAndMargins()
		{
			PrintProductNew mate = Tile(view.pnlPrintType, locales.LocalePaperMate);
			PrintProductNew margin = Tile(view.pnlPrintMargin, locales.LocalePaperMargin);
			Raise(mate, "OnClick");
			Raise(margin, "OnClick");
			// 13x18 exists only on Brillo without margin, so the Mate and margin tiles chosen just
			// before are hidden and unselected, and the remaining options become selected.
			Raise(Tile(view.pnlProducts, "13x18"), "OnClick");
			Assert.False(mate.Visible || mate.Selected || margin.Visible || margin.Selected);
			Assert.True(Tile(view.pnlPrintType, locales.LocalePaperBrillo).Selected);
			Assert.True(Tile(view.pnlPrintMargin, locales.LocalePaperNoMargin).Selected);
			Raise(Tile(view.pnlProducts, "9x13"), "OnClick");
			Assert.True(mate.Visible && margin.Visible);
		}

		[Fact]
		public void NextHandsOnOnlyAPrintThatExists()
		{
			Raise(Tile(view.pnlPrintType, locales.LocalePaperMate), "OnClick");
			Raise(Tile(view.pnlPrintMargin, locales.LocalePaperMargin), "OnClick");
			view.ButtonRight1.PerformClick();
			Assert.Equal(1, nexts);
			Assert.Equal("9x13", controller.SelectedProduct.Descripcion);
			// With 9x13 as the size, Mate and margin match only key 2 (Border 5); NewPrint sets no
			// Ajuste, so FILL comes from the screen.
			Assert.Equal(5, controller.SelectedProduct.Border);
			Assert.Equal("FILL", controller.SelectedProduct.Ajuste);

			// Brillo with margin: no such print, a message instead
			Raise(Tile(view.pnlPrintType, locales.LocalePaperBrillo), "OnClick");
			int messages = 0;
			// PerformClick blocks while the modal message is open; this Timer ticks inside that
			// message's loop and closes the first open form that is not the host, counting it.
			Timer closer = new Timer();
			closer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f != form) { messages++; f.Close(); break; }
			};
			closer.Start();
			view.ButtonRight1.PerformClick();
			closer.Stop();
			Assert.Equal(1, messages);
			Assert.Equal(1, nexts);
			// No matching print leaves SelectedProduct null and nexts unchanged.
			Assert.Null(controller.SelectedProduct);
		}

		[Fact]
		public void UnselectAllClearsTheChoice()
		{
			// A print is already selected once the screen is shown.
			Assert.NotNull(view.SelectedPrint);
			controller.UnselectAll();
			Assert.Null(controller.SelectedProduct);
			Assert.Null(view.SelectedPrint);
			foreach (Panel panel in new Panel[] { view.pnlProducts, view.pnlPrintType, view.pnlPrintMargin })
				Assert.DoesNotContain(Tiles(panel), delegate(PrintProductNew t) { return t.Selected; });
		}

		[Fact]
		public void HoveringAColumnShowsItsHint()
		{
			Assert.True(view.Contains(view.lbUserInfo));
			// Hovering a panel replaces the hint in lbUserInfo with that column's localized text.
			Raise(view.pnlPrintMargin, "OnMouseHover");
			Assert.Equal(locales.LocaleUserInfo_PrintMargin, view.lbUserInfo.Text);
			Raise(view.pnlPrintType, "OnMouseHover");
			Assert.Equal(locales.LocaleUserInfo_PrintType, view.lbUserInfo.Text);
		}
	}
}
