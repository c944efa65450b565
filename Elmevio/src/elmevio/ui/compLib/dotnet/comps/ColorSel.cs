/*
 * Builds an owner-drawn combo box for choosing a colour from a palette. Each palette holds fixed
 * colours and ends with a "more colours" entry. The foreground palette has no extra entry; the
 * background palette starts with a transparent entry, and the default palette starts with a
 * default entry. The public create methods hand their arguments to UIThread.postDlg, which runs
 * the matching invokeCreate method. That method builds a ColorSel instance, wires a ListAction
 * with a change handler and a name filter, and returns a ComboBox handle painted by colorPainter.
 * When the user picks an entry, selectColor turns it into a Color and passes it to colorSetter.
 * The painter looks up entries by item index in Colors, so Colors must list the same entries in
 * the same order as the list model.
 */
using System.Windows.Forms;
using System.Drawing;
using elmevio.ui.framework;
using ocean.models;
using ocean.common;
using elmevio.ui.compLib.types;
using Menu=elmevio.ui.compLib.@base.Menu;
using Color=elmevio.ui.compLib.types.Color;
using elmevio.ui.lang;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.dotnet.helpers;
using delegates=ocean.delegates;

namespace  elmevio.ui.compLib.dotnet.comps {
	public  class  ColorSel {
		/// <summary>
		/// A single palette entry. nameM yields the display name as a string. moreColors marks the
		/// entry that opens a colour dialog. transparent marks the entry that produces a
		/// transparent Color.
		/// </summary>
		public class  MyColor {
			public readonly RGB color;
			public readonly Model nameM;
			
			public readonly bool moreColors;
			public readonly bool transparent;
			
			public MyColor(bool moreColors, bool transparent, Model nameM, RGB color) {
				Err.errN(nameM.@get());
				Err.errN(color);
				this.nameM =nameM;
				this.color =color;
				this.moreColors = moreColors;
				this.transparent = transparent;
			}
			
			/// <summary>
			/// Hashes the name string, which matches Equals between two MyColor instances, since
			/// that also compares names.
			/// </summary>
			public override int GetHashCode() {
				return ((string)nameM.@get()).GetHashCode();
			}
			
			/// <summary>
			/// Comparing against a Color lets the list match the selected value to an entry. A
			/// transparent Color matches only transparent entries. A concrete colour matches an
			/// entry whose RGB is equal, and it also matches the moreColors entry for any colour.
			/// For example, RGB(10,20,30) equals no fixed entry but does equal "more colours". A
			/// transparent entry never matches a concrete colour, even though it holds white.
			/// </summary>
			public override bool Equals(object o) {
				if (o is MyColor) {
					MyColor myColor = (MyColor)o;
					return ((string)nameM.@get()).Equals((string)myColor.nameM.@get());
				} else if (o is Color) {
					Color c = (Color)o;
					if (c.isTransparent())
						return transparent;
					if (c.isColor()) {
						RGB rgb = c.asColor();
						return !transparent && (color.Equals(rgb) || moreColors);
					} else
						throw Err.err();
				} else {
					Err.err("Invalid object to equals");
					return false;
				}
			} 
		}
		
		private readonly Menu menu;
		private readonly Model enabled;
		private readonly Proc focusTransfer;
		private readonly Model selectedColor;
		private readonly ParentComp parentComp;
		private readonly ArgProc colorSetter;
		/// <summary>
		/// Keeps the ColorDialog's custom colours from one opening to the next for this instance;
		/// it is null until a dialog is accepted.
		/// </summary>
		private int[] customColors;
		/// <summary>
		/// Holds the painter's copy of the palette. Its objects are distinct from the ones in the
		/// list model, but Equals compares names, so they still match entry for entry. It is set in
		/// getHandle* before ComboBox.create.
		/// </summary>
		private MyColor[] Colors;

		/// <summary>
		/// Six fixed colours, with the moreColors entry last, where colorPainter expects to find
		/// it.
		/// </summary>
		private static MyColor[] FgColors(Dictionary dictionary) {
			return new MyColor[] {
				new MyColor(false, false, dictionary.getWhite(), RGB.create(255, 255, 255)),
				new MyColor(false, false, dictionary.getGray(), RGB.create(172, 168, 164)),
				new MyColor(false, false, dictionary.getBlack(), RGB.create(0, 0, 0)),
				new MyColor(false, false, dictionary.getRed(), RGB.create(222, 0, 0)),
				new MyColor(false, false, dictionary.getGreen(), RGB.create(0, 222, 0)),
				new MyColor(false, false, dictionary.getBlue(), RGB.create(0, 0, 222)),
				new MyColor(true, false, dictionary.getMoreColours(), RGB.create(255, 255, 255))
			};
		}
		
		private static Model colorValuesFg(Dictionary dictionary) {
			ConstModel cm = new ConstModel(FgColors(dictionary));
			return cm;
		}
		
		private static Model colorValuesWithDefault(Dictionary dictionary) {
			ConstModel cm = new ConstModel(colorsWithDefault(dictionary));
			return cm;
		}

		/// <summary>
		/// Same as the foreground palette, with a transparent entry added at index 0, which the
		/// painter draws as text only.
		/// </summary>
		private static MyColor[] BgColors(Dictionary dictionary) {
			return new MyColor[] {
				new MyColor(false, true, dictionary.getTransparent(), RGB.create(255, 255, 255)),
				new MyColor(false, false, dictionary.getWhite(), RGB.create(255, 255, 255)),
				new MyColor(false, false, dictionary.getGray(), RGB.create(172, 168, 164)),
				new MyColor(false, false, dictionary.getBlack(), RGB.create(0, 0, 0)),
				new MyColor(false, false, dictionary.getRed(), RGB.create(222, 0, 0)),
				new MyColor(false, false, dictionary.getGreen(), RGB.create(0, 222, 0)),
				new MyColor(false, false, dictionary.getBlue(), RGB.create(0, 0, 222)),
				new MyColor(true, false, dictionary.getMoreColours(), RGB.create(255, 255, 255))
			};
		}
		
		/// <summary>
		/// Same layout as BgColors, but the first entry is labelled default. It is still flagged
		/// transparent, so choosing it yields a transparent Color.
		/// </summary>
		private static MyColor[] colorsWithDefault(Dictionary dictionary) {
			return new MyColor[] {
				new MyColor(false, true, dictionary.getDefault(), RGB.create(255, 255, 255)),
				new MyColor(false, false, dictionary.getWhite(), RGB.create(255, 255, 255)),
				new MyColor(false, false, dictionary.getGray(), RGB.create(172, 168, 164)),
				new MyColor(false, false, dictionary.getBlack(), RGB.create(0, 0, 0)),
				new MyColor(false, false, dictionary.getRed(), RGB.create(222, 0, 0)),
				new MyColor(false, false, dictionary.getGreen(), RGB.create(0, 222, 0)),
				new MyColor(false, false, dictionary.getBlue(), RGB.create(0, 0, 222)),
				new MyColor(true, false, dictionary.getMoreColours(), RGB.create(255, 255, 255))
			};
		}
		
		private static Model colorValuesBg(Dictionary dictionary) {
			ConstModel cm = new ConstModel(BgColors(dictionary));
			return cm;
		}
		
		
		
		/// <summary>
		/// The argument array must follow the parameter order of the Create delegate, because
		/// postDlg invokes invokeCreateFg with it on the UI thread. The result is returned as a
		/// CompHandle.
		/// </summary>
		public static CompHandle createFg(ParentComp parentComp, Model selectedColor, ArgProc colorSetter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary) { 
			return (CompHandle) UIThread.postDlg(new Create(invokeCreateFg), new object [] { parentComp, selectedColor, colorSetter, enabled, focusTransfer, menu, dictionary});
		}
		
		public static CompHandle createWithDefault(ParentComp parentComp, Model selectedColor, ArgProc colorSetter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary) { 
			return (CompHandle) UIThread.postDlg(new Create(invokeCreateWithDefault), new object [] { parentComp, selectedColor, colorSetter, enabled, focusTransfer, menu, dictionary});
		}
		
		private static CompHandle invokeCreateFg(ParentComp parentComp, Model selectedColor, ArgProc colorSetter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary) { 
			return new ColorSel(parentComp, selectedColor, colorSetter, enabled, focusTransfer, menu).getHandleFg(dictionary);
		}
		
		private static CompHandle invokeCreateWithDefault(ParentComp parentComp, Model selectedColor, ArgProc colorSetter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary) { 
			return new ColorSel(parentComp, selectedColor, colorSetter, enabled, focusTransfer, menu).getHandleWithDefault(dictionary);
		}
		
		public static CompHandle createBg(ParentComp parentComp, Model selectedColor, ArgProc colorSetter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary) { 
			return (CompHandle) UIThread.postDlg(new Create(invokeCreateBg), new object [] { parentComp, selectedColor, colorSetter, enabled, focusTransfer, menu, dictionary});
		}
		
		private static CompHandle invokeCreateBg(ParentComp parentComp, Model selectedColor, ArgProc colorSetter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary) { 
			return new ColorSel(parentComp, selectedColor, colorSetter, enabled, focusTransfer, menu).getHandleBg(dictionary);
		}
		
		/// <summary>
		/// Only stores its collaborators; no palette exists until one of the getHandle methods sets
		/// Colors.
		/// </summary>
		private ColorSel(ParentComp parentComp, Model selectedColor, ArgProc colorSetter, Model enabled, Proc focusTransfer, Menu menu) {
			this.menu = menu;
			this.enabled = enabled;
			this.parentComp = parentComp;
			this.colorSetter = colorSetter;
			this.selectedColor = selectedColor;
			this.focusTransfer = focusTransfer;
		}
		
		/// <summary>
		/// Builds the ListAction from a freshly made background palette. It then sets Colors to
		/// another fresh palette with the same entries in the same order, so the item indices used
		/// by the painter line up with the list.
		/// </summary>
		private CompHandle getHandleBg(Dictionary dictionary) {
			ArgProc asp = new delegates.ArgProcDelegate(new delegates.ArgProcHandler(doSelectedColorChanged));
			
			Filter filter = new delegates.FilterDelegate(new delegates.FilterHandler(colorFilter));
			ListAction la = new ListAction(asp, enabled, selectedColor, colorValuesBg(dictionary), filter);
			Colors = BgColors(dictionary);
			ComboBox.ItemPainter painter = new ComboBox.ItemPainter(colorPainter);
			return ComboBox.create(la, painter, focusTransfer, menu);
		}
		
		private CompHandle getHandleFg(Dictionary dictionary) {
			ArgProc asp = new delegates.ArgProcDelegate(new delegates.ArgProcHandler(doSelectedColorChanged));
			
			Filter filter = new delegates.FilterDelegate(new delegates.FilterHandler(colorFilter));
			ListAction la = new ListAction(asp, enabled, selectedColor, colorValuesFg(dictionary), filter);
			Colors = FgColors(dictionary);
			ComboBox.ItemPainter painter = new ComboBox.ItemPainter(colorPainter);
			return ComboBox.create(la, painter, focusTransfer, menu);
		}
		
		private CompHandle getHandleWithDefault(Dictionary dictionary) {
			ArgProc asp = new delegates.ArgProcDelegate(new delegates.ArgProcHandler(doSelectedColorChanged));
			
			Filter filter = new delegates.FilterDelegate(new delegates.FilterHandler(colorFilter));
			ListAction la = new ListAction(asp, enabled, selectedColor, colorValuesWithDefault(dictionary), filter);
			Colors = colorsWithDefault(dictionary);
			ComboBox.ItemPainter painter = new ComboBox.ItemPainter(colorPainter);
			return ComboBox.create(la, painter, focusTransfer, menu);
		}
		
		/// <summary>
		/// Supplies the entry name as the filter value; anything that is not a MyColor yields an
		/// empty string.
		/// </summary>
		private object colorFilter(object o) {
			if (o is MyColor)
				return (string) ((MyColor)o).nameM.@get();
			else
				return "";
		}
		
		private void doSelectedColorChanged(object o) {
			MyColor myColor = (MyColor)o;
			selectColor(myColor);
		}

		/// <summary>
		/// The moreColors entry opens a ColorDialog seeded with the saved custom colours.
		/// Cancelling returns without calling colorSetter, so nothing is set. Pressing OK stores
		/// the dialog's custom colours for next time. This method never writes selectedColor
		/// itself; colorSetter is its only output.
		/// </summary>
		private void selectColor(MyColor myColor) {
			Color c=null;
			if(myColor.moreColors) {
				using (ColorDialog dlg = new ColorDialog()) {
					dlg.CustomColors=customColors;
					if (dlg.ShowDialog()==DialogResult.OK) {
						c=Color.createColor(ColorHelper.toRGB(dlg.Color));
						customColors=dlg.CustomColors;
					} else return;
				}
			}else if(myColor.transparent)
				c=Color.createTransparent();
			else
				c=Color.createColor(myColor.color);
			colorSetter.run(c);
		}
				
		/// <summary>
		/// Draws one combo item: either the closed edit area or a row in the drop-down.
		/// </summary>
		private void colorPainter(DrawItemEventArgs e) {
			e.DrawBackground();
			// Indices beyond the palette get only the background.
			if (e.Index>=Colors.Length) return;
			MyColor mc = Colors[e.Index];
			// When the edit area shows the last (moreColors) entry, it paints the colour actually
			// held by selectedColor instead of the label. A transparent selection shows
			// Colors[0].color, which is white in these palettes. A null selection leaves only the
			// background.
			if (((e.State & DrawItemState.ComboBoxEdit) != 0) && e.Index == Colors.Length - 1) {
				Color sc = (Color)selectedColor.@get();
				if (sc==null) return;
				if (sc.isTransparent()) {
					System.Drawing.Color c2 = ColorHelper.toColor(Colors[0].color);
					drawColoredRectangle(e, c2);
				} else if (sc.isColor())	{
					System.Drawing.Color c2 = ColorHelper.toColor(sc.asColor());
					drawColoredRectangle(e, c2);
				} else
					throw Err.err();
				return;
			}
			// A transparent or default first entry, and the more-colours entry, are drawn as text.
			// Because && binds tighter than ||, the index-0 test applies only when that entry is
			// transparent.
			if (e.Index==0 && Colors[0].transparent || e.Index == Colors.Length - 1) {
				drawString(e, (string) mc.nameM.@get());
				return;
			}
			System.Drawing.Color c = ColorHelper.toColor(mc.color);

			// In the edit area, a fixed colour fills nearly the whole width.
			if ((e.State & DrawItemState.ComboBoxEdit) != 0) {
				drawColoredRectangle(e, c);
			}else{
				using (Brush br = new SolidBrush(c)) {
					using (Brush brf = new SolidBrush(e.ForeColor)) {
						Rectangle r = e.Bounds;
						// Example with bounds X=0, Y=0, W=150, H=16: the swatch sits at x=10, y=1
						// and is 50 by 14, and the name starts at x=70.
						int cy = r.Y+1, ch = r.Height-2, cx = r.X+10, cw = r.Width/3;
						int x=cx+cw+10;
						e.Graphics.FillRectangle(br, cx, cy, cw, ch); 
						e.Graphics.DrawRectangle(Pens.Black, cx, cy, cw, ch); 
						e.Graphics.DrawString((string) mc.nameM.@get(), e.Font, brf, x, cy, StringFormat.GenericTypographic); 
					}
				}
			}
		} 
		
		/// <summary>
		/// Draws the text 10 pixels in from the left edge, using the item's foreground colour.
		/// </summary>
		private void drawString(DrawItemEventArgs e, string s) {
			using (Brush brf = new SolidBrush(e.ForeColor)) {
				e.Graphics.DrawString(s, e.Font, brf, e.Bounds.X + 10, e.Bounds.Y, StringFormat.GenericTypographic); 
			}
		}
		
		private void drawColoredRectangle(DrawItemEventArgs e, System.Drawing.Color color) {
			using (Brush br = new SolidBrush(color)) {
				Rectangle r = e.Bounds;
				// Leaves a 10-pixel margin on each side; with a width of 150, the swatch runs from
				// x=10 and is 130 wide.
				int cy = r.Y+1, ch = r.Height-2, cx = r.X + 10, cw = r.Width - 20;
				e.Graphics.FillRectangle(br, cx, cy, cw, ch); 
				e.Graphics.DrawRectangle(Pens.Black, cx, cy, cw, ch); 
			}
		}
		
		/// <summary>
		/// The signature matches every invokeCreate method, so UIThread.postDlg can call any of
		/// them with the seven-element argument array.
		/// </summary>
		private delegate CompHandle Create(ParentComp parentComp, Model selectedColor, ArgProc colorSetter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary);
	}
}
