/*
 * Builds an owner-drawn color picker box that shows the chosen color as a swatch, or the
 * default-color label as text, beside a drop-down arrow. Clicking the box or pressing Up or Down
 * opens a borderless popup form holding a ColorChooser. Creation is posted to the UI thread
 * through createColorCombo, invokeColorCombo, the constructor and getHandle. The selected model
 * holds the ColorChooserContent; its listener and those of the enabled and label models feed the
 * combo and chooser, and a pick flows back through invokerRun into the setter. The popupShown flag
 * is shared by the outer class, MyHandler and Combo, and the disposed flag set by gotoClose turns
 * the listener callbacks into no-ops.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using elmevio.ui.lang;
using elmevio.ui.compLib.types;
using elmevio.logic.intf;
using elmevio.ui.framework;
using elmevio.ui.compLib.dotnet.helpers;

using ocean.common;
using ocean.models;
using ocean.delegates;

using Boolean = java.lang.Boolean;
using DashStyle = System.Drawing.Drawing2D.DashStyle;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Color = System.Drawing.Color;

namespace elmevio.ui.compLib.dotnet.comps
{
	public class ColorCombo
	{
		/// <summary>
		/// Width in pixels of the arrow column at the right of the box; it is also the label font
		/// size and the outline height of the swatch.
		/// </summary>
		private const int LIST_BUTTON_WIDTH = 11;
		/// <summary>
		/// Height of the drawn outlines; getComboLocation also uses it to place the popup 21 pixels
		/// below the box's top.
		/// </summary>
		private const int COMBOHEIGHT = 20;
	
		/// <summary>
		/// Handed to every ColorChooser built, at construction and on each popup opening.
		/// </summary>
		private int colorsInColumn = 8;
		/// <summary>
		/// Every drawing coordinate derives from this width, so setComboWidth must run before Combo
		/// is built, because the Combo constructor sizes itself and places the arrow from it.
		/// </summary>
		private int COMBO_WIDTH = 32;
		private const int DPI = 65536;
		
		/// <summary>
		/// Holds the four listener registrations plus MyDisposer, and is handed to the component
		/// handle in getHandle.
		/// </summary>
		private readonly MultiDisposer disposer;
		
		
		/// <summary>
		/// The setter receives the picked ColorChooserContent; the invoker wraps invokerRun and is
		/// what the ColorChooser calls on a pick.
		/// </summary>
		private readonly ArgProc setter;
		private readonly ArgProc invoker;
		private readonly Proc focusTransfer;
		
		private CCLabel defaultColorLabel;
		private CCLabel moreColorLabel;
		
		private readonly RGBColorOption defaultColor;
		private readonly CCLabels labels;
		private readonly Model selected;
		private readonly Model enabled;
		private readonly Model moreColorLabelModel;
		private readonly Model defaultLabelModel;
		private readonly SSFont font;
		/// <summary>
		/// activeM holds the hover-or-open state and activeF the focus state; both start FALSE, and
		/// Combo repaints or re-sends focus when they change.
		/// </summary>
		private readonly SimpleModel activeM = new SimpleModel(Boolean.FALSE);
		private readonly SimpleModel activeF = new SimpleModel(Boolean.FALSE);

		/// <summary>
		/// sysSelColor is the translucent highlight used as the selected-mode fill, and selColor is
		/// the same value as an RGBAColor for the chooser; both are recomputed when system colors
		/// change.
		/// </summary>
		private Color sysSelColor;
		private RGBAColor selColor;
		
		private Combo combo;
		private ColorChooser colorChooser;
		private readonly ParentComp parentComp;

		private ColorChooserContent content;
		private readonly RGBColors baseColors;
		
		private readonly Dictionary dictionary;
		private readonly MyHandler handler;
		private readonly FontMS fontMS;
		private readonly PopupWindowHelper popupHelper;
		
		/// <summary>
		/// popupShown is cleared by invokerRun, MyHandler.close, popupCancel or a second click, so
		/// the next click opens the popup again.
		/// </summary>
		private bool disposed;
		private bool popupShown;
		
		/// <summary>
		/// Matches invokeColorCombo so its arguments can be posted as an object array.
		/// </summary>
		private delegate CompHandle ColorComboHandle(Model selected, Model enabled, ParentComp pc, ArgProc setter, Proc focusTransfer, RGBColorOption defaultColor, RGBColors baseColors, FontMS fontMS, Model colorOpt, Dictionary dictionary, int comboWidth, bool isToolbarComp);

		public static CompHandle createColorCombo(Model selected, Model enabled, ParentComp pc, ArgProc setter, Proc focusTransfer, RGBColorOption defaultColor, RGBColors baseColors, FontMS fontMS, Model colorOpt, Dictionary dictionary, int comboWidth, bool isToolbarComp)
		{
			ColorComboHandle h = new ColorComboHandle(invokeColorCombo);

			// The array order must match the delegate's parameter order, since postDlg passes it
			// on positionally.
			return (CompHandle) UIThread.postDlg(h, new Object[] { selected, enabled, pc, setter, focusTransfer, defaultColor, baseColors, fontMS, colorOpt, dictionary, comboWidth, isToolbarComp });
		}

		private static CompHandle invokeColorCombo(Model selected, Model enabled, ParentComp pc, ArgProc setter, Proc focusTransfer, RGBColorOption defaultColor, RGBColors baseColors, FontMS fontMS, Model colorOpt, Dictionary dictionary, int comboWidth, bool isToolbarComp)
		{
			return new ColorCombo(selected, enabled, pc, setter, focusTransfer, defaultColor, baseColors, fontMS, colorOpt, dictionary, comboWidth, isToolbarComp).getHandle();
		}
		
		
		/// <summary>
		/// Only raises the width: a request of 24 keeps 32, and 40 gives 40.
		/// </summary>
		private void setComboWidth(int comboWidth)
		{
			if(comboWidth > COMBO_WIDTH) COMBO_WIDTH = comboWidth;
		}

		private ColorCombo(Model selected, Model enabled, ParentComp pc, ArgProc setter, Proc focusTransfer, RGBColorOption defaultColor, RGBColors baseColors, FontMS fontMS, Model colorOpt, Dictionary dictionary, int comboWidth, bool isToolbarComp)
		{
			setComboWidth(comboWidth);
			
			this.dictionary = dictionary;
			
			this.parentComp = pc;
			this.selected = selected;
			this.setter = setter;
			this.enabled = enabled;
			this.focusTransfer = focusTransfer;
			this.fontMS = fontMS;
			popupHelper = new PopupWindowHelper();
			
			// The selected model must already hold a ColorChooserContent here, or the cast throws.
			content =(ColorChooserContent)selected.get();
			this.baseColors = baseColors;
			this.defaultColor = defaultColor;

			invoker = new ArgProcDelegate(new ArgProcHandler(invokerRun));
			
			// The label font is Tahoma, black, with size LIST_BUTTON_WIDTH (11).
			font = SSFont.create(false, false, "Tahoma", LIST_BUTTON_WIDTH, 1, RGBColor.create(0,0,0));
			moreColorLabelModel=dictionary.getMoreColours();
			defaultLabelModel=colorOpt;
			defaultColorLabel = CCLabel.create((String) defaultLabelModel.get(), font);
			moreColorLabel = CCLabel.create((String) moreColorLabelModel.get(), font);
			labels = CCLabels.create(defaultColorLabel, moreColorLabel);
			handler = new MyHandler(this);

			// Computed before the ColorChooser is built, because the chooser takes selColor.
			sysSelColor = getSystemSelectionColor();
			selColor = getSelectionColor(sysSelColor);
			
			colorChooser = new ColorChooser(parentComp, content, invoker, baseColors, fontMS, colorsInColumn, defaultColor, labels.getDefaultLabel(), labels.getMoreColors(), handler, dictionary, selColor);

			combo = new Combo(activeM.getModel(), activeM.getSetter(), activeF.getModel(), activeM.getSetter(), this, isToolbarComp); 
			disposer = new MultiDisposer();

			// One WinFormsQueue bound to the combo is shared by the four listeners registered
			// below.
			WinFormsQueue mainThreadDispatcher = new WinFormsQueue(combo);

			disposer.add(selected.addListener(mainThreadDispatcher, new ProcDelegate(new ProcHandler(DoValueChangedProc)))); 
			Proc proc = new ProcDelegate(new ProcHandler(doEnabledProc));
			// Run once before registering, so the initial enabled value is applied without waiting
			// for a change.
			proc.run();
			disposer.add(enabled.addListener(mainThreadDispatcher, proc));
			disposer.add(moreColorLabelModel.addListener(mainThreadDispatcher, new ProcDelegate(new ProcHandler(DoMoreColorLabelChanged))));
			disposer.add(defaultLabelModel.addListener(mainThreadDispatcher, new ProcDelegate(new ProcHandler(DoDefaultLabelChanged))));

			disposer.add(new MyDisposer(this));
		}

		private Color getSystemSelectionColor()
		{
			// Keeps the highlight's RGB with alpha 90, so a highlight of (0,120,215) becomes
			// (90,0,120,215).
			return Color.FromArgb(90, SystemColors.Highlight);
		}

		private RGBAColor getSelectionColor(Color sysC)
		{
			return RGBAColor.create(sysC.R, sysC.G, sysC.B, sysC.A);
		}

		/// <summary>
		/// Passed to the ColorChooser so it can close the popup without a pick, clearing popupShown
		/// so the next click reopens it.
		/// </summary>
		private class MyHandler : ColorChooser.ColorChooserHandler
		{
			private PopupWindowHelper helper;
			private ColorCombo parent;

			public MyHandler(ColorCombo parent)
			{
				helper = parent.popupHelper;
				this.parent = parent;
			}
			
			public void close()
			{
				helper.ClosePopup();
				parent.popupShown=false;
			}
		}

		/// <summary>
		/// Lets the shared disposer dispose the Combo control along with the listener
		/// registrations.
		/// </summary>
		private class MyDisposer : Disposable
		{
			private readonly ColorCombo parent;
			
			public MyDisposer(ColorCombo parent)
			{
				this.parent = parent;
			}
			public void dispose()
			{
				parent.doDispose();
			}
		}

		private void doDispose()
		{
			combo.dispose();
		}

		/// <summary>
		/// The setter runs first so the model takes the pick before the popup closes and focus
		/// moves on.
		/// </summary>
		private void invokerRun(Object param)
		{
			//we can cast the param as we know that from where this is called, the param is a ColorChooserContent type
			ColorChooserContent param1 = (ColorChooserContent)param;

			setter.run(param1);

			popupHelper.ClosePopup();
			popupShown=false;
			focusTransfer.run();
		}

		private CompHandle getHandle()
		{
			// The preferred size is fixed from the combo's own size, and gotoClose marks the
			// instance disposed when the handle closes.
			Model m = CompHelper.getConstPreferredSizeModel(combo);
			return CompHelper.createHandleWithDisposer(combo, m, disposer, new CompHelper.GotoClose(gotoClose));
		}

		private void gotoClose()
		{
			disposed = true;
		}

		private void doEnabledProc()
		{
			if(disposed) return;

			// The enabled model must hold a java.lang.Boolean; a null would throw at booleanValue.
			Boolean b = (Boolean) this.enabled.get();

			if (b.booleanValue())
			{
				combo.Enabled=true;
			}
			else
			{
				combo.Enabled=false;
			}
		}

		/// <summary>
		/// A focusable control that paints everything itself and opens the chooser popup.
		/// </summary>
		private class Combo : System.Windows.Forms.Control
		{
			/// <summary>
			/// Filled triangles for the arrow; the shadow triangle sits one pixel left and two
			/// pixels up.
			/// </summary>
			private System.Drawing.Point [] polygon ;

			private System.Drawing.Point [] polygonWidhShadow;

			private Disposable disp1;
			private Disposable disp2;

			private Color white = Color.White;
			private Color black= Color.Black;

			private bool mouseEnter = false; 
			private bool selectedC = false;
			private bool focused = false;

			private Model sel;
			private Model focusM;

			private Model content;

			private ArgProc selSetter;
			private ArgProc focusSetter;
			
			private ColorCombo parent;

			/// <summary>
			/// Once set, the queued refresh and focus callbacks return at once.
			/// </summary>
			private bool disposing=false;

			private bool isToolbarComp;
			
			/// <summary>
			/// Divisor that getText applies to font-metric widths after multiplying them by the
			/// font size.
			/// </summary>
			private int DPI = 65536;
			private const int SPACE = 2;

			/**
			 * constructor
			 */
			public Combo(Model sel, ArgProc selSetter, Model focusM, ArgProc focusSetter, ColorCombo parent, bool isToolbarComp) : base()
			{
				this.sel = sel;
				this.selSetter = selSetter;
				this.focusM = focusM;
				this.focusSetter = focusSetter;
				this.parent = parent;
				this.content = parent.selected;

				this.isToolbarComp = isToolbarComp;

				// The box is as wide and high as it paints itself, so the layout gives it that room.
				this.Size = new Size(parent.COMBO_WIDTH, 21);

				// The arrow sits in the button column drawArrowRect fills, as ToolbarCombo's in its own.
				int x = parent.COMBO_WIDTH - LIST_BUTTON_WIDTH - 1;
				// With COMBO_WIDTH 32, x is 20, so the arrow is (23,10),(29,10),(26,13) and the
				// shadow is (22,8),(28,8),(25,11).
				polygon = new Point[] { new Point(x + 3, 10), new Point(x + 9, 10), new Point(x + 6, 13) };
				polygonWidhShadow = new Point[] { new Point(x + 2, 8), new Point(x + 8, 8), new Point(x + 5, 11) };

				// Selectable lets mouseDown take focus with Select, ResizeRedraw repaints on
				// resize, and UserPaint makes doPaint the only painter.
				SetStyle(ControlStyles.Selectable, true);
				SetStyle(ControlStyles.ResizeRedraw, true);
				SetStyle(ControlStyles.UserPaint, true);

				// The hover, popup and focus state is set by the handlers below; its change repaints.
				disp1 = sel.addListener(new WinFormsQueue(this), new ProcDelegate(new ProcHandler(refresh)));
				disp2 = focusM.addListener(new WinFormsQueue(this), new ProcDelegate(new ProcHandler(changeFocus)));

				Paint += new PaintEventHandler(doPaint);
				MouseDown += new MouseEventHandler(mouseDown);
				MouseEnter += new EventHandler(doMouseEnter);
				MouseLeave += new EventHandler(mouseExit);
				KeyDown += new KeyEventHandler(keyDown);
				GotFocus += new EventHandler(gotFocus);
				LostFocus += new EventHandler(lostFocus);
				SystemColorsChanged += new EventHandler(sysColorsChanged);
				// Lets a click on the box while the popup is open cancel the popup's own close, so
				// mouseDown's toggle handles it.
				parent.popupHelper.PopupCancel += new PopupCancelEventHandler(popupCancel);

				CompHelper.initControl(this);
			}

			public void dispose()
			{
				// Set first so callbacks still queued after disposal do nothing, and both
				// listeners are removed before the control is disposed.
				disposing = true;
				disp1.dispose();
				disp2.dispose();
				base.Dispose();
			}

			private void changeSel()
			{
				if(disposing) return;

				// The box counts as active while hovered, while the popup is open, or while
				// selectedC is set; writing the model repaints through the sel listener.
				if(mouseEnter || (parent.popupShown==true) || (selectedC==true))
				{
					selSetter.run(Boolean.TRUE);
				}
				else
				{
					selSetter.run(Boolean.FALSE);
				}
			}

			private void changeFocus()
			{
				if(disposing) return;

				if(focused)
				{
					focusSetter.run(Boolean.TRUE);
				}
				else
				{
					focusSetter.run(Boolean.FALSE);
				}
			}

			private void refresh()
			{
				if(disposing) return;
				Refresh();
			}

			private void doPaint(object sender, System.Windows.Forms.PaintEventArgs e)
			{
				invokePaint(e.Graphics, base.Size, BackColor);
			}
			/// <summary>
			/// Disabled wins over everything; otherwise any of hover, selectedC, open popup or
			/// focus picks selected mode.
			/// </summary>
			private void invokePaint(System.Drawing.Graphics g, System.Drawing.Size s, System.Drawing.Color bg)
			{
				Color highlight = SystemColors.Highlight; // Just to call the property at the begininning of the function

				if(base.Enabled)
				{
					if(mouseEnter || selectedC || (parent.popupShown==true)|| focused)
					{
						//Draw selected mode
						drawSelected(g, s, bg);
					}
					else
					{
						//Draw Normal mode
						drawNormal(g, s, bg);
					}
				}
				else 
				{
					//disabled
					drawDisabled(g, s, bg);
				}
			}

			/// <summary>
			/// No chosen color is drawn when disabled: only a light gray outline and a light gray
			/// arrow with a transparent shadow.
			/// </summary>
			private void drawDisabled(Graphics g, Size s, Color bg)
			{
				//Draw the rectangle
				//Border
				Color border = Color.LightGray;
				
				//Background
				Color background = bg;
				
				//Invoking the drawn call
				drawBackGroundRect(g, border, background, DashStyle.Solid, ( parent.COMBO_WIDTH - LIST_BUTTON_WIDTH -2 ));
				drawArrowRect(g, background, Color.LightGray, Color.Transparent );
			}

			/// <summary>
			/// The left area is white and the arrow column keeps the control background; the outer
			/// border and divider are drawn only outside a toolbar.
			/// </summary>
			private void drawNormal(Graphics g, Size s, Color bg)
			{
				drawBackGroundRect(g,white, white, DashStyle.Solid, ( parent.COMBO_WIDTH - LIST_BUTTON_WIDTH -2 ));
				drawChosenColor(g, false);
				drawArrowRect(g,bg, black, Color.Transparent);
				
				if (!isToolbarComp) {
					drawBorder(g, Color.FromArgb(90, 0, 0, 0), parent.COMBO_WIDTH - 1);
				}
			}
			/// <summary>
			/// The outline spans the full width here, the arrow column takes the translucent fill
			/// with a gray arrow over a black shadow, and a highlight line marks the divider.
			/// </summary>
			private void drawSelected(Graphics g, Size s, Color bg)
			{
				drawBackGroundRect(g,SystemColors.Highlight, parent.sysSelColor, DashStyle.Solid, (parent.COMBO_WIDTH - 1));
				drawChosenColor(g, true);
				drawArrowRect(g,parent.sysSelColor, Color.Gray, black);
				Pen p = new Pen(new SolidBrush(SystemColors.Highlight));
				g.DrawLine(p, parent.COMBO_WIDTH - LIST_BUTTON_WIDTH - 1, 0, parent.COMBO_WIDTH - LIST_BUTTON_WIDTH - 1, 21);
			}
			private void drawBorder(Graphics g, Color border, int width)
			{
				SolidBrush bor = new SolidBrush(border);
				Pen pencil = new Pen(bor);

				g.DrawRectangle(pencil, 0, 0, width, COMBOHEIGHT);
				g.DrawLine(pencil, parent.COMBO_WIDTH - LIST_BUTTON_WIDTH -1, 0, parent.COMBO_WIDTH - LIST_BUTTON_WIDTH -1 , COMBOHEIGHT);

			}
			
			/// <summary>
			/// The fill always covers only the left area, COMBO_WIDTH-12 by 21, while rectWidth
			/// sets just the outline width: with width 32 the fill is 20 wide and the outline 19 in
			/// normal mode or 31 in selected mode.
			/// </summary>
			private void drawBackGroundRect(Graphics g,
				Color border,
				Color background,
				DashStyle dash,
				int rectWidth)
			{
				Point buf = Point.Empty;
				Rectangle asd = new Rectangle(buf,
					new Size(parent.COMBO_WIDTH - LIST_BUTTON_WIDTH -1, 21)); // buf is 0,0, an empty point

				SolidBrush clean= new SolidBrush(background);
				Pen cleanPencil =new Pen(clean);  
				g.FillRectangle(clean, asd);  

				cleanPencil.Color = border;
				cleanPencil.DashStyle = dash;
				g.DrawRectangle(cleanPencil, 0, 0, rectWidth, COMBOHEIGHT);
			}

			private void drawChosenColor(Graphics g, bool sel)
			{
				// A null color draws nothing; a default color draws the truncated label; an RGB
				// color draws a swatch; any other kind throws through Err.errM.
				ChoosedColor chC =  ((ColorChooserContent)parent.selected.get()).tryGetColor();

				SolidBrush sBrush = new SolidBrush(this.black);
				Pen pencil = new Pen(sBrush);
				
				if (chC != null) {

					if(chC.isDefault())
					{
						// With COMBO_WIDTH 32, w is 32-11-4-1 = 16.
						int w = parent.COMBO_WIDTH - LIST_BUTTON_WIDTH - 2*SPACE - 1;

						string fontn = parent.defaultColorLabel.getFont().getFontName();

						string text = getText(parent.defaultColorLabel, w - 4); 

						int size = parent.defaultColorLabel.getFont().getFontSize();
						Font fon = new Font(fontn, size, FontStyle.Regular, GraphicsUnit.Pixel);

						Rectangle r;

						// In selected mode a gray copy is drawn one pixel right and two pixels
						// down as a shadow, then the black text on top.
						if (sel) {
							sBrush.Color = Color.Gray;

							r = new Rectangle(3 + SPACE, 3+SPACE, w, 21);

							g.DrawString(text, fon, sBrush, r, StringFormat.GenericTypographic);

						} 
						sBrush.Color = this.black;

						r = new Rectangle(3 + SPACE -1 , 3, w, 21);
						g.DrawString(text, fon, sBrush, r, StringFormat.GenericTypographic);
					}
					else if (chC.isRgb())
					{
						RGBColor c = chC.asRgb();
						
						int w = parent.COMBO_WIDTH - LIST_BUTTON_WIDTH - 2*SPACE - 1;
						
						sBrush.Color = Color.FromArgb(c.getR(),c.getG(), c.getB());

						// With w 16, x is (32-11-16)/2 = 2, centering the swatch in the left area.
						int x = (parent.COMBO_WIDTH - LIST_BUTTON_WIDTH- w)/2;

						// Selected mode draws a translucent copy offset down by three, then the
						// full-color swatch one pixel left at y 3 with a translucent outline.
						if (sel) {
							sBrush.Color = Color.FromArgb(90, sBrush.Color);
							
							g.FillRectangle(sBrush, x, 3 + SPACE + 1, w + 1, 12);

							sBrush.Color = Color.FromArgb(90, this.black);
							pencil.Color = sBrush.Color;

							g.DrawRectangle(pencil, x, 3 + SPACE + 1, w + 1, LIST_BUTTON_WIDTH);

							sBrush.Color = Color.FromArgb(c.getR(),c.getG(), c.getB());
							x = (parent.COMBO_WIDTH - LIST_BUTTON_WIDTH - w)/2 - 1;

							g.FillRectangle(sBrush, x, 3, w, 12);

							sBrush.Color = Color.FromArgb(90, this.black);
							pencil.Color = sBrush.Color;

							g.DrawRectangle(pencil, x, 3, w - 1, LIST_BUTTON_WIDTH);
						}
						else
						{
							sBrush.Color = Color.FromArgb(c.getR(),c.getG(), c.getB());

							x = (parent.COMBO_WIDTH - LIST_BUTTON_WIDTH - w)/2;

							g.FillRectangle(sBrush, x, 3 + SPACE - 1, w, 13);

							sBrush.Color = this.black;

							pencil.Color = sBrush.Color;
					
							g.DrawRectangle(pencil, x, 3 + SPACE - 1, w - 1, 12);
						}
					}
					else
					{
						throw Err.errM(chC);
					}
				}
			}

			private string getText(CCLabel defaultColorLabel, int w)
			{
				// The text is cut so it fits in w less room for three dots; the metrics come from
				// the label's font name and style.
				FontMS.FontM fontM = parent.fontMS.getFontMetrics(defaultColorLabel.getFont().getFontName(), defaultColorLabel.getFont().getBold(), defaultColorLabel.getFont().getItalic());

				// The margin is the scaled width of three dots; a label narrower than that
				// collapses to its first character plus a dot, so the text must not be empty in
				// that case.
				double margin = ((3*fontM.getWidth('.')*defaultColorLabel.getFont().getFontSize())/DPI);

				if(margin > w) { //too small combobox, return 2 dots
					return parent.defaultColorLabel.getText().Substring(0,1)+ ".";
				}

				double contW = 0;
				for (int i = 0; i < parent.defaultColorLabel.getText().Length; i++) {

					char ch = (char) parent.defaultColorLabel.getText().ToCharArray(0, parent.defaultColorLabel.getText().Length).GetValue(i);

					// Characters are added while they fit in w minus the margin; with a margin of
					// 6, w of 12 and chars 3 wide, two fit and the third returns those two plus
					// "...".
					if (contW + ((fontM.getWidth(ch)*defaultColorLabel.getFont().getFontSize())/DPI) > (w - margin)) {
						return parent.defaultColorLabel.getText().Substring(0, i) + "...";
					}

					contW += (fontM.getWidth(ch)*defaultColorLabel.getFont().getFontSize())/DPI;
				}

				return defaultColorLabel.getText();
			}

			private void drawArrowRect(Graphics g, Color c, Color arrowC, Color shadow)
			{
				SolidBrush sc = new SolidBrush(c);
				SolidBrush arrowC2 = new SolidBrush(arrowC);
				SolidBrush shadow2 = new SolidBrush(shadow);

				// Fills the arrow column 11 wide and 19 high from y 1; the shadow is painted after
				// the arrow, so where they overlap its color shows unless it is transparent.
				g.FillRectangle(sc, parent.COMBO_WIDTH - LIST_BUTTON_WIDTH - 1,  1, LIST_BUTTON_WIDTH, 19);
				g.FillPolygon(arrowC2, polygon);
				g.FillPolygon(shadow2, polygonWidhShadow);
			}

			//event handlers starting
			private void mouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				// Acts as a toggle: it opens only when the popup is closed and the control is
				// enabled, taking focus first; any other click closes it.
				if(!parent.popupShown && parent.combo.Enabled)
				{
					base.Select();
					parent.popupHelper.ShowPopup(base.FindForm(), getPopupForm(), getComboLocation());
					parent.popupShown = true;
				}
				else
				{
					parent.popupShown = false;
					parent.popupHelper.ClosePopup();
				}
			}
			
		
			/// <summary>
			/// Up and Down are claimed as input keys so keyDown receives them instead of focus
			/// navigation.
			/// </summary>
			protected override bool IsInputKey (System.Windows.Forms.Keys keyData)
			{
				bool ret= true;
				switch (keyData)
				{
					case Keys.Up:
					case Keys.Down:break;
					default:ret=base.IsInputKey(keyData);break;
				}
				
				return ret;
			}



			private void keyDown(System.Object sender, System.Windows.Forms.KeyEventArgs ex)
			{
				// Unlike mouseDown, this opens the popup without checking whether it is already
				// shown.
				if(ex.KeyCode.Equals(System.Windows.Forms.Keys.Down) || ex.KeyCode.Equals(System.Windows.Forms.Keys.Up))
				{
					parent.popupHelper.ShowPopup(base.FindForm(), getPopupForm(), getComboLocation());
					parent.popupShown= true;
				}
			}

			private void gotFocus(System.Object sender, System.EventArgs e)
			{
				this.focused = true;
				changeFocus();
			}

			private void lostFocus(System.Object sender, System.EventArgs e)
			{
				this.focused = false;
				changeFocus();
			}



			private void doMouseEnter(System.Object sender, System.EventArgs e)
			{
				mouseEnter=true; 
				changeSel();

			}
			
			private void mouseExit(System.Object sender, System.EventArgs e)
			{
				mouseEnter=false;
				changeSel();
			}


			/// <summary>
			/// The box's screen rectangle is rebuilt as the popup bounds shifted up by the box
			/// height; a popup at (100,221) with a 32 by 21 box gives (100,200,32,21), matching the
			/// offset from getComboLocation.
			/// </summary>
			private void popupCancel(System.Object sender, PopupCancelEventArgs e)
			{
				Rectangle colorChooserArea = e.Popup.Bounds;
				Point colorChooserLocation = colorChooserArea.Location;
				colorChooserLocation.Y -= base.Size.Height;

				Rectangle comboArea = new Rectangle(colorChooserLocation, base.Size);
				
				if(comboArea.Contains(e.CursorLocation))
				{
					e.Cancel = true;
				}
				else
				{
					parent.popupShown = false;
					changeSel();
				}
			}
		
			/// <summary>
			/// Refreshes both selection colors, pushes the new one to the current chooser and
			/// repaints.
			/// </summary>
			private void sysColorsChanged(Object sender, EventArgs e)
			{
				parent.sysSelColor = parent.getSystemSelectionColor();
				parent.selColor = parent.getSelectionColor(parent.sysSelColor);
				
				parent.colorChooser.setSelectionColor(parent.selColor);
				
				Refresh();
			}

			/// <summary>
			/// Screen point at the box's left edge, just below its outline, where the popup opens.
			/// </summary>
			private Point getComboLocation()
			{
				return PointToScreen(new Point(0, COMBOHEIGHT + 1));
			}
		
			/// <summary>
			/// Builds a new borderless form on each opening, with a fresh ColorChooser built from
			/// the current selected content, and sizes the form to the chooser.
			/// </summary>
			private Form getPopupForm()
			{
				Form f = new Form();
				f.ControlBox = false;
				f.FormBorderStyle = FormBorderStyle.None;
				
				f.MinimizeBox = false;
				f.MaximizeBox = false;
				
				f.ShowInTaskbar = false;

				f.Text="";
				
				parent.content = (ColorChooserContent)parent.selected.get();

				// Refresh the ColorChooser filled at the creation of the parent.
				// it updates the current selected color.
				parent.colorChooser = new ColorChooser(parent.parentComp, parent.content, parent.invoker, parent.baseColors, parent.fontMS,
					parent.colorsInColumn, parent.defaultColor, parent.defaultColorLabel, parent.moreColorLabel,
					parent.handler, parent.dictionary, parent.selColor);

				f.Controls.Add(parent.colorChooser);
				f.Size = parent.colorChooser.Size;
				
				return f;
			}
		}

		/// <summary>
		/// Gives the current chooser the new content and repaints the box so the swatch or label
		/// follows the model.
		/// </summary>
		private void DoValueChangedProc()
		{
			if (disposed) return;

			colorChooser.setContent((ColorChooserContent) selected.get());

			combo.Refresh();
		}

		private void DoMoreColorLabelChanged() {
			if (disposed) return;

			String old = (String) moreColorLabelModel.get();

			// setText returns a new label that is stored back; the chooser gets its own fresh
			// label in the same font.
			moreColorLabel = moreColorLabel.setText(old);

			colorChooser.setMoreColorsLabel(CCLabel.create(old, font));	
		}

		private void DoDefaultLabelChanged(){
			if (disposed) return;

            String old = (String) defaultLabelModel.get();

			// Same pattern as the more-colors label: the stored label is replaced, and getText and
			// drawChosenColor read it on the next paint.
			defaultColorLabel= defaultColorLabel.setText(old);

			colorChooser.setDefaultLabel(CCLabel.create(old, font));	
		}
	}
}
