/*
 * Builds a toolbar button that draws an image, and optionally a text label, by hand onto a
 * MyButtonControl and runs an Action when clicked or when Enter or Space is released. The create
 * overloads hand invokeCreate and its arguments to UIThread.postDlg, and invokeCreate returns the
 * new button's handle. The constructor wires paint and mouse handlers, and also focus and key
 * handlers when no outside focus model is given. It sizes the control and registers listeners on
 * the action's enabled, selected and label models into a MultiDisposer. getHandle packages the
 * control, a constant size model and that disposer, and gotoClose sets the disposing flag that the
 * label and selected listeners check. Mouse, focus, key and selection fields all feed doPaint,
 * which chooses how to draw the button.
 */
namespace elmevio.ui.compLib.dotnet.comps
{
	using elmevio.ui.framework;
	using elmevio.ui.framework.types;
	using elmevio.ui.compLib.dotnet.helpers;
	using elmevio.ui.compLib.dotnet.resources;
	using elmevio.ui.compLib.@base;
	using ocean.common;
	using ocean.delegates;
	using ocean.models;
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Action=elmevio.ui.compLib.@base.Action;
	using Image = System.Drawing.Image;

	public class ToolbarButton
	{
		private delegate CompHandle Create(bool displayLabel,Image image,Action action,Proc
			focusTransfer,Model outsideFocusOrNull);
		/// <summary>
		/// Passes null for the outside focus model, so the button tracks its own focus and takes
		/// keyboard input.
		/// </summary>
		public static CompHandle create(bool displayLabel,Image image,Action action,Proc focusTransfer)
		{
			return (CompHandle)UIThread.postDlg(new
				ToolbarButton.Create(ToolbarButton.invokeCreate),new object[] {
				displayLabel,image,action,focusTransfer,null });
		}
		/// <summary>
		/// outsideFocus must hold a java.lang.Boolean, which hasFocus reads; with it the control is
		/// not a tab stop and gets no key or focus handlers.
		/// </summary>
		public static CompHandle create(bool displayLabel,Image image,Action action,Proc focusTransfer,
			Model outsideFocus)
		{
			return (CompHandle)UIThread.postDlg(new
				ToolbarButton.Create(ToolbarButton.invokeCreate),new object[] {
				displayLabel,image,action,focusTransfer,outsideFocus });
		}

		private static CompHandle invokeCreate(bool displayLabel,Image image,Action action,Proc
			focusTransfer,Model outsideFocusOrNull)
		{
			return new ToolbarButton(displayLabel,image,action,focusTransfer,outsideFocusOrNull).
				getHandle();
		}

		/// <summary>
		/// Height, and base width, in pixels; a label adds its measured width plus 5, so a label
		/// measuring 40 gives a 66 by 21 button.
		/// </summary>
		public const int ButtonWidth=21;
		private readonly Image image;
		private readonly Action action;
		private readonly Control comp;
		private readonly Proc focusTransfer;
		private readonly MultiDisposer disposer;
		private readonly bool displayLabel;
		/// <summary>
		/// Set by gotoClose; once true, label and selection notifications no longer update the
		/// tooltip, the selection or the control.
		/// </summary>
		private bool disposing=false;
		private bool mouseDown=false;
		private bool mouseEnter=false;
		private bool isFocused=false;
		/// <summary>
		/// Set only by pressing Enter, Space or Escape here, so a key release whose press happened
		/// elsewhere is ignored.
		/// </summary>
		private bool actionKeyDown=false;
		private readonly Monitor sync=new Monitor();
		private ToolTip tip=new ToolTip();
		/// <summary>
		/// Stays false unless the action has a selected model.
		/// </summary>
		private BoolOption selected=BoolOption.createFalse();

		private Model outsideFocusOrNull=null;

		private ToolbarButton(bool displayLabel,Image image,Action action,Proc focusTransfer,Model
			outsideFocusOrNull)
		{
			this.image=image;
			this.action=action;
			this.displayLabel=displayLabel;
			this.focusTransfer=focusTransfer;
			this.outsideFocusOrNull=outsideFocusOrNull;
			comp=MyButtonControl.create();
			comp.Paint += new PaintEventHandler(this.doPaint);
			// With an outside focus model the focus look comes from that model, so the control
			// neither tabs in nor handles keys.
			if(this.outsideFocusOrNull==null)
			{
				comp.TabStop=true;
				comp.GotFocus+=new EventHandler(this.doFocusGain);
				comp.LostFocus+=new EventHandler(this.doFocusLost);
				comp.KeyDown+=new KeyEventHandler(this.doKeyDown);
				comp.KeyUp+=new KeyEventHandler(this.doKeyUp);
			}
			else
			{
				comp.TabStop=false;
			}

			comp.MouseDown+=new MouseEventHandler(this.doMouseDown);
			comp.MouseUp+=new MouseEventHandler(this.doMouseUp);
			comp.MouseEnter+=new EventHandler(this.doMouseEnter);
			comp.MouseLeave+=new EventHandler(this.doMouseLeave);
			comp.Click+=new EventHandler(this.doMouseClick);
			int labelWidth=0;
			if(displayLabel)
			{
				// Measured with createFont, the same font drawLabel uses, so the painted label
				// fits the width.
				labelWidth=getLabelWidth(comp,(String)action.label.get())+5;
			}
			comp.Size=new Size((ToolbarButton.ButtonWidth+labelWidth),ToolbarButton.ButtonWidth);
			this.disposer=new MultiDisposer();
			//set the enabled status
			this.disposer.add(CompHelper.addEnableListener(comp,action.enabled));
			// The selected and label listeners below are registered with this dispatcher built on
			// the control.
			ProcDispatcher dispatcher=new WinFormsQueue(comp);
			if(this.action.selectedOrNull!=null)
			{
				Proc doSelectedChangedProc=new ProcDelegate(new ProcHandler(this.doSelectedChanged));
				// Reads the current value before listening, so the first paint already shows the
				// right selection.
				this.selected=(BoolOption)this.action.selectedOrNull.get();
				this.disposer.add(this.action.selectedOrNull.addListener(dispatcher,
					doSelectedChangedProc));
			}

			Proc labelListener=new ProcDelegate(new ProcHandler(this.doLabelChanged));
			// Run once now so the tooltip is set before any label change arrives.
			labelListener.run();
			this.disposer.add(action.label.addListener(dispatcher,labelListener));
		}

		private CompHandle getHandle()
		{
			lock(this.sync)
			{
				Model sizeModel=CompHelper.getConstPreferredSizeModel(this.comp);
				return CompHelper.createHandleWithDisposer(this.comp,sizeModel,this.disposer,new
					CompHelper.GotoClose(this.gotoClose));
			}
		}

		private void gotoClose()
		{
			this.disposing=true;
		}

		private void doLabelChanged()
		{
			if(this.disposing)
			{
				return;
			}
			this.updateTooltip();
			this.comp.Invalidate();
		}

		private void doFocusGain(Object o,EventArgs e)
		{
			this.isFocused=true;
			this.comp.Invalidate();
		}

		private void doFocusLost(Object o,EventArgs e)
		{
			this.isFocused=false;
			this.comp.Invalidate();
		}

		private void doKeyDown(object sender,KeyEventArgs e)
		{
			// MyButtonControl reports these three keys as input keys, so they reach this handler.
			if(e.KeyCode==Keys.Enter||e.KeyCode==Keys.Space||e.KeyCode==Keys.Escape)
			{
				this.actionKeyDown=true;
				e.Handled=true;
			}
		}

		private void doKeyUp(object sender,KeyEventArgs e)
		{
			if(!this.actionKeyDown)
			{
				return;
			}
			this.actionKeyDown=false;
			e.Handled=true;
			// Escape ends the press without running the action, but focus is still transferred and
			// the button repainted.
			if(e.KeyCode==Keys.Enter||e.KeyCode==Keys.Space)
			{
				this.action.run();
			}
			this.focusTransfer.run();
			this.comp.Invalidate();
		}

		private void doSelectedChanged()
		{
			if(this.disposing)
			{
				return;
			}
			if(this.action.selectedOrNull==null)
			{
				//depending on non-existent value
				return;
			}
			this.selected=(BoolOption)this.action.selectedOrNull.get();
			this.comp.Invalidate();
		}

		private void doMouseEnter(object o,EventArgs e)
		{
			this.updateTooltip();
			this.mouseEnter=true;
			this.comp.Invalidate();
		}

		private void doMouseLeave(object o,EventArgs e)
		{
			this.mouseEnter=false;
			this.comp.Invalidate();
		}

		private void doMouseDown(object o,MouseEventArgs e)
		{
			if(e.Button==MouseButtons.Left)
			{
				this.mouseDown=true;
				this.comp.Invalidate();
			}
		}

		private void doMouseUp(object o,MouseEventArgs e)
		{
			if(e.Button==MouseButtons.Left)
			{
				this.mouseDown=false;
				this.comp.Invalidate();
			}
		}

		/// <summary>
		/// A click always runs the action and then transfers focus, unlike the key path, where
		/// Escape skips the action.
		/// </summary>
		private void doMouseClick(object o,EventArgs e)
		{
			this.action.run();
			this.focusTransfer.run();
		}

		private int getLabelWidth(Control control,String text)
		{
			Graphics g=control.CreateGraphics();
			using(Font font=ToolbarButton.createFont())
			{
				SizeF size=g.MeasureString(text,font);
				return (int)size.Width;
			}
		}

		private void doPaint(Object sender,PaintEventArgs e)
		{
			Graphics g=e.Graphics;
			Size size=this.comp.Size;
			Color bg=this.comp.BackColor;
			// Selection and enabled state are read once per paint.
			bool selected=this.selected.isTrue();
			bool enabled=((java.lang.Boolean)action.enabled.get()).booleanValue();

			String buttonLabel=this.displayLabel?(String)this.action.label.get():null;

			// Precedence is disabled, then pressed, then hovered or focused, then selected, then
			// normal.
			if(!enabled)
			{
				ToolbarButton.drawNormalState(g,size,bg,image,true,buttonLabel);
			}
			else if(this.mouseDown)
			{
				Color selColor;
				// While pressed, a pointer still over the button or a selected state gives the
				// stronger alpha 90 tint and a flat image; otherwise alpha 60 and the shadowed
				// image.
				if(this.mouseEnter||selected)
				{
					selColor=Color.FromArgb(90,SystemColors.Highlight);
					ToolbarButton.drawSelectedState(g,size,bg,selColor,image,false,buttonLabel);
				}
				else
				{
					selColor=Color.FromArgb(60,SystemColors.Highlight);
					ToolbarButton.drawSelectedState(g,size,bg,selColor,image,true,buttonLabel);
				}
			}
			else if((this.mouseEnter||hasFocus()))
			{
				Color selColor;
				if(selected)
				{
					selColor=Color.FromArgb(90,SystemColors.Highlight);
				}
				else
				{
					selColor=Color.FromArgb(60,SystemColors.Highlight);
				}
				// The shadowed image shows unless the button is selected and not focused; for
				// example, selected and only hovered gives tint 90 and a flat image.
				bool showFocusRect=!selected||hasFocus();
				ToolbarButton.drawSelectedState(g,size,bg,selColor,image,showFocusRect,buttonLabel);
			}
			else if(selected)
			{
				// A selected button at rest gets the faintest tint, alpha 25, with a flat image.
				Color selColor=Color.FromArgb(25,SystemColors.Highlight);
				ToolbarButton.drawSelectedState(g,size,bg,selColor,image,false,buttonLabel);
			}
			else
			{
				ToolbarButton.drawNormalState(g,size,bg,image,false,buttonLabel);
			}
		}

		private bool hasFocus()
		{
			// The outside model, when given, replaces the control's own focus flag.
			Model outsideFocus=this.outsideFocusOrNull;
			if(outsideFocus==null)
			{
				return this.isFocused;
			}
			return ((java.lang.Boolean)outsideFocus.get()).booleanValue();
		}

		private void updateTooltip()
		{
			// On the Win32Windows platform no tooltip is set or changed.
			if(System.Environment.OSVersion.Platform==PlatformID.Win32Windows)
			{
				return;
			}


			bool enabled=((java.lang.Boolean)this.action.enabled.get()).booleanValue();
			this.tip.RemoveAll();
			String toolTip=(String)this.action.label.get();
			if(toolTip.Length>0)
			{
				this.tip.SetToolTip(this.comp,toolTip);
			}
			else
			{
				this.tip.SetToolTip(this.comp,null);
			}
			// A disabled action keeps its tooltip text but the tooltip is deactivated.
			this.tip.Active=enabled;
		}

		private static void drawNormalState(Graphics g,Size s,Color bg,Image img,bool disImage,String
			label)
		{
			//we assume image is at left-most position
			SizeF rz=img.PhysicalDimension;
			// With a label the image stays at the left edge; without one it is centred, e.g. a 16
			// wide image in a 21 wide button starts at x=2.
			int left=0;
			if(label==null)
			{
				//if there's no label, center button image
				left=(s.Width-(int)rz.Width)/2;
			}
			// Integer division rounds the centring offset down, e.g. (21-16)/2 gives 2.
			int top=(s.Height-(int)rz.Height)/2;
			using(SolidBrush brush=new SolidBrush(bg))
			{
				g.FillRectangle(brush,new Rectangle(Point.Empty,s));
			}
			// The disabled image is drawn with SystemColors.Control as its background colour.
			if(disImage)
			{
				ControlPaint.DrawImageDisabled(g,img,left,top,SystemColors.Control);
			}
			else
			{
				g.DrawImage(img,left,top);
			}

			//draw the label
			ToolbarButton.drawLabel(g,s,disImage,(int)rz.Height,label);
		}

		private static void drawSelectedState(Graphics g,Size s,Color bg,Color selColor,Image img,bool
			disImage,String label)
		{
			//we assume image is at left-most position

			Rectangle r=new Rectangle(Point.Empty,s);
			using(SolidBrush selBrush=new SolidBrush(selColor))
			{
				using(SolidBrush bkBrush=new SolidBrush(bg))
				{
					g.FillRectangle(bkBrush,r);
					// The translucent selection tint is laid over an opaque fill of the control's
					// back colour, so it does not blend with whatever was painted before.
					g.FillRectangle(selBrush,r);
				}
			}
			using(Pen selPen=new Pen(SystemColors.Highlight))
			{
				// Width and height are reduced by one so the outline's right and bottom edges fall
				// inside the control.
				g.DrawRectangle(selPen,r.Left,r.Top,r.Width-1,r.Height-1);
			}

			//then draw the image
			SizeF rz=img.PhysicalDimension;
			int left=0;
			if(label==null)
			{
				left=(s.Width-(int)rz.Width)/2;
			}
			int top=(s.Height-(int)rz.Height)/2;
			
			// With disImage set, a disabled copy is drawn one pixel down and right and the normal
			// image one pixel up and left, giving a shadow; otherwise the image is drawn once at
			// its centred spot.
			int deltaPress=1;
			if(disImage)
			{
				ControlPaint.DrawImageDisabled(g,img,left+deltaPress,top+deltaPress,SystemColors.
					Control);
			}
			else
			{
				deltaPress=0;
			}
			g.DrawImage(img,left-deltaPress,top-deltaPress);

			//draw the label
			ToolbarButton.drawLabel(g,s,false,(int)rz.Height,label);
		}

		/// <summary>
		/// Draws nothing for a null label; text starts 5 pixels past imgWidth, which callers pass
		/// as the image height, and is centred vertically by measured height.
		/// </summary>
		private static void drawLabel(Graphics g,Size s,bool disImage,int imgWidth,String label)
		{
			if(label==null)
			{
				return;
			}
			Color text;
			if(disImage)
			{
				text=Color.Gray;
			}
			else
			{
				text=Color.Black;
			}
			// labels
			using(Font font=ToolbarButton.createFont())
			{
				SizeF textSize=g.MeasureString(label,font);
				int textHeight=(int)textSize.Height;
				int top=(s.Height-textHeight)/2;
				int left=imgWidth+5;
				using(Brush whiteText=new SolidBrush(text))
				{
					g.DrawString(label,font,whiteText,left,top);
				}
			}
		}
		/// <summary>
		/// Callers dispose each font they get here, so a new one is made per call.
		/// </summary>
		private static Font createFont()
		{
			return FontFactory.createFont(Config.TOOLBUTTON_FONT_NAME, Config.TOOLBUTTON_FONT_SIZE,
				GraphicsUnit.Pixel);
		}
	}
}
