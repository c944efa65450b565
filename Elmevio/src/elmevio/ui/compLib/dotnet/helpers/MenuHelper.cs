/*
 * Builds WinForms MenuItem trees from the framework's Menu and Action models and keeps each item
 * in step with those models. createMenu turns actions into ActionMenuItem wrappers and separators
 * into "-" items, and fills SubMenuItem wrappers recursively. Every wrapper goes into the caller's
 * MultiDisposer, which detaches the model listeners when disposed. Listeners push label, check and
 * enabled changes through the control's queue, and a MenuDrawAgent measures and paints owner-drawn
 * items. Duplicate sibling mnemonics are logged, and the later label loses its first '&'.
 */
using elmevio.log.fact;
using elmevio.log.types;
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Action = elmevio.ui.compLib.@base.Action;
using Menu = elmevio.ui.compLib.@base.Menu;
using Disposable = ocean.common.Disposable;
using ImageSet = elmevio.ui.framework.ImageSet;
using Proc = ocean.common.Proc;
using ProcDelegate = ocean.delegates.ProcDelegate;
using ProcDispatcher = ocean.common.ProcDispatcher;
using ProcHandler = ocean.delegates.ProcHandler;

namespace elmevio.ui.compLib.dotnet.helpers
{
    /// <summary>
    /// Static-only helper; nothing here keeps state between calls.
    /// </summary>
    public class MenuHelper
    {
        private MenuHelper()
        {
        }

        /// <summary>
        /// Wraps one action in an ActionMenuItem, appends its item to m and returns the wrapper so
        /// the caller can later detach its model listeners. Owner drawing is switched on only when
        /// an image set is given; the MeasureItem and DrawItem handlers are attached regardless,
        /// but WinForms raises those events only for owner-drawn items.
        /// </summary>
        public static Disposable addAction(System.Windows.Forms.Menu m,
                                           Action a,
                                           ImageSet ims,
                                           Proc focusTransferOrNull,
                                           Control ctrl)
        {
            MenuHelper.ActionMenuItem ami = new MenuHelper.ActionMenuItem(a,
                                                          focusTransferOrNull,
                                                          ctrl);

            System.Windows.Forms.MenuItem comp = ami.getComp();

            MenuHelper.MenuDrawAgent mda =
                new MenuHelper.MenuDrawAgent(ims, a);

            if (ims != null)
            {
                comp.OwnerDraw = true;
            }

            comp.MeasureItem +=
                new MeasureItemEventHandler(mda.PopupMenuOnMeasureItem);

            comp.DrawItem += new DrawItemEventHandler(mda.PopupMenuOnDrawItem);

            m.MenuItems.Add(comp);

            return ami;
        }

        /// <summary>
        /// Builds the items for a form's main menu bar, where top-level submenus keep the default
        /// system drawing.
        /// </summary>
        public static System.Windows.Forms.MenuItem[] createMainMenu(Menu menu,
                                                                    ImageSet imageSet,
                                                                    ocean.common.MultiDisposer disp,
                                                                    System.Windows.Forms.Control ctrl)
        {
            return createMenu(menu, imageSet, disp, true, ctrl);
        }

        /// <summary>
        /// Builds the items for a popup menu, where top-level submenus are owner-drawn too when an
        /// image set is given.
        /// </summary>
        public static System.Windows.Forms.MenuItem[] createMenu(Menu menu,
                                                                ImageSet imageSet,
                                                                ocean.common.MultiDisposer disp,
                                                                System.Windows.Forms.Control ctrl)
        {
            return createMenu(menu, imageSet, disp, false, ctrl);
        }

        /// <summary>
        /// Returns one MenuItem per entry of menu, in order, so the array length equals
        /// items.size(); an empty menu yields an empty array. Action and submenu wrappers are all
        /// registered with disp, and an entry that is neither submenu, action nor separator throws.
        /// </summary>
        private static System.Windows.Forms.MenuItem[] createMenu(Menu menu,
                                                                ImageSet imageSet,
                                                                ocean.common.MultiDisposer disp,
                                                                bool main,
                                                                System.Windows.Forms.Control ctrl)
        {
            // The same ItemArray is indexed twice here: its size sets the array length, and each
            // slot is then filled at its own index.
            Menu.ItemArray items = menu.getItems();
            System.Windows.Forms.MenuItem[] mitems =
                new System.Windows.Forms.MenuItem[items.size()];

            for (int i = 0, n = items.size(); i < n; ++i)
            {
                Menu.Item item = items.get(i);

                if (item.isSubMenu())
                {
                    Menu.SubMenu sub = item.asSubMenu();
                    // The focus-transfer proc of this top-level menu is handed down to every
                    // action inside the nested submenus.
                    mitems[i] = createSubMenu(sub.getTitleM(),
                                              sub.getItems(),
                                              imageSet,
                                              disp,
                                              menu.tryGetFocusTransfer(),
                                              ctrl);

                    // Submenus get a draw agent with no icon and a constant-false selected model,
                    // so they never show a checkmark; only their enabled model changes how they
                    // look.
                    if (!main)
                    {
                        MenuHelper.MenuDrawAgent mda =
                            new MenuHelper.MenuDrawAgent(imageSet, sub.getEnabledM());

                        if (imageSet != null)
                        {
                            mitems[i].OwnerDraw = true;
                        }

                        mitems[i].MeasureItem +=
                            new MeasureItemEventHandler(mda.PopupMenuOnMeasureItem);

                        mitems[i].DrawItem +=
                            new DrawItemEventHandler(mda.PopupMenuOnDrawItem);
                    }
                }
                else if (item.isAction())
                {
                    MenuHelper.ActionMenuItem ami =
                        new MenuHelper.ActionMenuItem(item.asAction(),
                                      menu.tryGetFocusTransfer(),
                                      ctrl);

                    // Registered before use, so disposing disp later detaches this item's label,
                    // selected and enabled listeners.
                    disp.add(ami);
                    mitems[i] = ami.getComp();

                    MenuHelper.MenuDrawAgent mda =
                        new MenuHelper.MenuDrawAgent(imageSet, item.asAction());

                    // Unlike in addAction, top-level actions are owner-drawn even when imageSet is
                    // null; the agent then reserves a blank 16-pixel slot at the left for the
                    // checkmark.
                    mitems[i].OwnerDraw = true;

                    mitems[i].MeasureItem +=
                        new MeasureItemEventHandler(mda.PopupMenuOnMeasureItem);

                    mitems[i].DrawItem +=
                        new DrawItemEventHandler(mda.PopupMenuOnDrawItem);
                }
                else if (item.isSeparator())
                {
                    // WinForms renders an item whose text is "-" as a separator line.
                    mitems[i] = new MenuHelper.MyMenuItem("-");
                }
                else
                {
                    throw ocean.common.Err.err();
                }
            }

            // Runs after every slot is filled, because the check compares siblings with each other
            // and recurses into submenus that were already built.
            validateMnemonics(mitems);
            return mitems;
        }

        /// <summary>
        /// Builds one submenu item and its children recursively, all sharing focusTransferOrNull
        /// and ctrl. Nested submenus are owner-drawn whenever an image set exists, the same as
        /// top-level popup submenus.
        /// </summary>
        private static System.Windows.Forms.MenuItem createSubMenu(ocean.models.Model nameM,
                                                                 Menu.ItemArray items,
                                                                 ImageSet imageSet,
                                                                 ocean.common.MultiDisposer disp,
                                                                 Proc focusTransferOrNull,
                                                                 Control ctrl)
        {
            MenuHelper.SubMenuItem smi = new MenuHelper.SubMenuItem(nameM, ctrl);

            for (int i = 0, n = items.size(); i < n; ++i)
            {
                Menu.Item item = items.get(i);

                if (item.isAction())
                {
                    // addAction appends the child directly to the submenu's own item collection
                    // and returns the wrapper so it can be disposed.
                    Disposable auxDisp = addAction(smi.getComp(),
                                                          item.asAction(),
                                                          imageSet,
                                                          focusTransferOrNull,
                                                          ctrl);

                    disp.add(auxDisp);
                }
                else if (item.isSubMenu())
                {
                    Menu.SubMenu sub = item.asSubMenu();
                    System.Windows.Forms.MenuItem mitem =
                        createSubMenu(sub.getTitleM(),
                                      sub.getItems(),
                                      imageSet,
                                      disp,
                                      focusTransferOrNull,
                                      ctrl);

                    MenuHelper.MenuDrawAgent mda =
                        new MenuHelper.MenuDrawAgent(imageSet, sub.getEnabledM());

                    if (imageSet != null)
                    {
                        mitem.OwnerDraw = true;
                    }

                    mitem.MeasureItem +=
                        new MeasureItemEventHandler(mda.PopupMenuOnMeasureItem);

                    mitem.DrawItem +=
                        new DrawItemEventHandler(mda.PopupMenuOnDrawItem);

                    smi.add(mitem);
                }
                else if (item.isSeparator())
                {
                    smi.addSeparator();
                }
                else
                {
                    throw ocean.common.Err.err();
                }
            }

            // Registered after its children, so the MultiDisposer receives the child wrappers
            // before the submenu's own wrapper.
            disp.add(smi);
            return smi.getComp();
        }

        /// <summary>
        /// Removes the first '&amp;' so the label no longer defines a mnemonic. Null stays null,
        /// and a label with no '&amp;', or with '&amp;' only as its last character, is returned
        /// unchanged. For example "Save &amp;As" becomes "Save As" and "&amp;Open" becomes "Open".
        /// </summary>
        private static String cleanLabel(String s)
        {
            if (s == null)
            {
                return null;
            }

            int pos = s.IndexOf('&');

            if (pos < 0 || pos == s.Length - 1)
            {
                return s;
            }
            else if (pos == 0)
            {
                return s.Substring(1);
            }
            else
            {
                return s.Substring(0, pos) + s.Substring(pos + 1);
            }
        }

        /// <summary>
        /// Entry point for a top-level array; validateIList takes both an array and a submenu's
        /// MenuItems collection.
        /// </summary>
        private static void validateMnemonics(System.Windows.Forms.MenuItem[] items)
        {
            validateIList(items);
        }

        /// <summary>
        /// Checks each pair of siblings once, the earlier one at i against every later one at j.
        /// When two share a mnemonic, the collision is logged and the later item's label loses its
        /// first '&amp;', while the earlier keeps it: "&amp;File" followed by "&amp;Find" leaves
        /// "&amp;File" and "Find".
        /// </summary>
        private static void validateIList(IList items)
        {
            for (int i = 0, n = items.Count; i < n; ++i)
            {
                System.Windows.Forms.MenuItem item = (System.Windows.Forms.MenuItem)items[i];

                // Children are checked first and only among themselves, never against the items at
                // this level.
                if (((System.Windows.Forms.Menu)item).IsParent)
                {
                    validateIList(((System.Windows.Forms.Menu)item).MenuItems);
                }

                // Mnemonic is the access-key character WinForms derives from the '&' in Text, or 0
                // when the text has none.
                char mne = item.Mnemonic;

                if (mne != (char)0)
                {
                    for (int j = (i + 1); j < n; ++j)
                    {
                        System.Windows.Forms.MenuItem other = (System.Windows.Forms.MenuItem)items[j];

                        // Each later duplicate is handled on its own, so three siblings on 'F'
                        // leave only the first with its '&'.
                        if (other.Mnemonic == mne)
                        {
                            ElmevioLogFact.getInstance().log(InfoMsgType.createMnemonicCollision(),
                                      "duplicate mnemonic: " + item.Text +
                                      " and " + other.Text);

                            // For MyMenuItem the caption field, which the owner-draw handler
                            // paints, is cleaned too, and Text is rebuilt as caption plus shortcut
                            // so the shortcut suffix is kept.
                            if (other is MenuHelper.MyMenuItem)
                            {
                                MenuHelper.MyMenuItem omi = (MenuHelper.MyMenuItem)other;

                                omi.caption = cleanLabel(omi.caption);
                                omi.Text = omi.caption + omi.shortcut;
                            }
                            else
                            {
                                other.Text = cleanLabel(other.Text);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps a MyMenuItem's Text and caption in step with a label model holding a String;
        /// notifications come through the given dispatcher.
        /// </summary>
        class MenuLabelListener
        {
            private readonly ocean.models.Model m;
            private readonly MyMenuItem menu;
            private readonly Disposable dispose;
            private bool disposing = false;

            public MenuLabelListener(MyMenuItem menu,
                                     ocean.models.Model m,
                                     ProcDispatcher queue)
            {
                this.m = m;
                this.menu = menu;
                // The returned handle is what Dispose uses to detach this listener.
                this.dispose = m.addListener(queue, new ProcDelegate(new ProcHandler(this.labelChanged)));
            }

            /// <summary>
            /// Text is the label followed by the fixed shortcut suffix, while caption holds the
            /// label alone for owner drawing.
            /// </summary>
            public void labelChanged()
            {
                // After Dispose, a notification that still reaches this callback leaves the item
                // unchanged.
                if (disposing)
                {
                    return;
                }

                menu.Text = (String)this.m.get() + menu.shortcut;

                // Only owner-drawn items need caption, since their painted text comes from it
                // rather than from Text; OwnerDraw is switched off and back on around the update.
                if (menu.OwnerDraw)
                {
                    menu.OwnerDraw = false;
                    menu.caption = (String)this.m.get();
                    menu.OwnerDraw = true;
                }
            }

            public void Dispose()
            {
                // Set before detaching, so any callback that runs later returns at once.
                disposing = true;
                dispose.dispose();
            }
        }

        /// <summary>
        /// Mirrors a model onto the item's check state; the model must hold a BoolOption, or the
        /// cast throws.
        /// </summary>
        class MenuSelectedListener
        {
            private readonly ocean.models.Model m;
            private readonly System.Windows.Forms.MenuItem menu;
            private readonly Disposable dispose;
            private bool disposing = false;

            public MenuSelectedListener(System.Windows.Forms.MenuItem menu,
                                        ocean.models.Model m,
                                        ProcDispatcher queue)
            {
                this.m = m;
                this.menu = menu;
                this.dispose = m.addListener(queue, new ProcDelegate(new ProcHandler(this.selectedChanged)));
            }

            public void selectedChanged()
            {
                if (disposing)
                {
                    return;
                }

                elmevio.ui.framework.types.BoolOption selected =
                    (elmevio.ui.framework.types.BoolOption)this.m.get();

                // Checked follows isTrue(), so any BoolOption that is not true shows unchecked.
                menu.Checked = selected.isTrue();
            }

            public void Dispose()
            {
                disposing = true;
                dispose.dispose();
            }
        }

        /// <summary>
        /// Mirrors a model holding a java.lang.Boolean onto the item's Enabled property.
        /// </summary>
        class MenuEnabledListener
        {
            private readonly ocean.models.Model m;
            private readonly System.Windows.Forms.MenuItem menu;
            private readonly Disposable dispose;
            private bool disposing = false;

            public MenuEnabledListener(System.Windows.Forms.MenuItem menu,
                                       ocean.models.Model m,
                                       ProcDispatcher queue)
            {
                this.m = m;
                this.menu = menu;
                this.dispose = m.addListener(queue, new ProcDelegate(new ProcHandler(this.enabledChanged)));
            }

            public void enabledChanged()
            {
                if (disposing)
                {
                    return;
                }

                menu.Enabled = ((java.lang.Boolean)this.m.get()).booleanValue();
            }

            public void Dispose()
            {
                disposing = true;
                dispose.dispose();
            }
        }

        /// <summary>
        /// MenuItem that stores its caption and shortcut suffix separately; Text is their
        /// concatenation, while owner drawing paints the two in separate places.
        /// </summary>
        class MyMenuItem : System.Windows.Forms.MenuItem
        {
            /// <summary>
            /// Suffix appended to Text; empty for items built with the one-argument constructor,
            /// such as separators and submenu titles.
            /// </summary>
            public readonly String shortcut;

            /// <summary>
            /// Public and mutable because the label listener and the mnemonic check rewrite it.
            /// </summary>
            public String caption;
            public MyMenuItem(String caption,
                              EventHandler handler,
                              String shortcut)
                : base(caption + shortcut, handler)
            {
                this.shortcut = shortcut;
                this.caption = caption;
            }

            public MyMenuItem(String caption)
                : base(caption)
            {
                this.shortcut = "";
                this.caption = caption;
            }
        }

        /// <summary>
        /// Owns one MyMenuItem for an action and the listeners that keep its label, check state and
        /// enabled state current. dispose detaches the listeners but leaves the item in its menu.
        /// </summary>
        class ActionMenuItem : Disposable
        {
            private readonly Action a;
            private readonly MyMenuItem comp;
            private readonly MenuLabelListener mll;
            private readonly MenuSelectedListener msl;
            private readonly MenuEnabledListener mel;
            private readonly Proc focusTransferOrNull;
            /// <summary>
            /// dispose and getComp take this same lock; the item reference itself is readonly.
            /// </summary>
            private readonly ocean.common.Monitor sync =
                new ocean.common.Monitor();

            public ActionMenuItem(Action a,
                                  Proc focusTransferOrNull,
                                  Control ctrl)
            {
                this.a = a;
                // One dispatcher bound to ctrl is shared by all three listeners, so every model
                // notification for this item goes through ctrl's queue.
                ProcDispatcher queue = new ocean.common.WinFormsQueue(ctrl);
                this.focusTransferOrNull = focusTransferOrNull;

                // The item starts from the label model's current value; later changes arrive
                // through the label listener.
                comp = new MyMenuItem((String)a.label.get(),
                                 new EventHandler(this.doMenuClicked),
                                 Action.getShortcutStr(a));

                mll = new MenuLabelListener(comp, a.label, queue);

                // Only actions with a selected model get check-state tracking; otherwise msl stays
                // null and dispose skips it.
                if (a.selectedOrNull != null)
                {
                    msl = new MenuSelectedListener(comp,
                                                   a.selectedOrNull,
                                                   queue);
                    // Applies the current check state now instead of waiting for the first change
                    // notification.
                    msl.selectedChanged();
                }

                mel = new MenuEnabledListener(comp, a.enabled, queue);
                // Same initial sync for the enabled state.
                mel.enabledChanged();
            }

            /// <summary>
            /// Listeners are detached in the order label, selected, enabled; the item keeps
            /// whatever state it had last.
            /// </summary>
            public void dispose()
            {
                lock (this.sync)
                {
                    mll.Dispose();

                    if (msl != null)
                    {
                        msl.Dispose();
                    }

                    mel.Dispose();
                }
            }

            public System.Windows.Forms.MenuItem getComp()
            {
                lock (this.sync)
                {
                    return comp;
                }
            }

            /// <summary>
            /// Click handler: refreshes the owning form when the item sits in a form's main menu,
            /// runs the action, and then hands focus on if a focus-transfer proc was supplied.
            /// </summary>
            private void doMenuClicked(object sender, EventArgs e)
            {
                // Update paints the form's invalid areas synchronously, so they are repainted
                // before the action's handler runs; items outside a main menu skip this step.
                if (comp.GetMainMenu() != null &&
                        comp.GetMainMenu().GetForm() != null)
                {
                    comp.GetMainMenu().GetForm().Update();
                }

                a.handler.run();

                // Runs after the handler, so focus moves only after the action has finished.
                if (focusTransferOrNull != null)
                {
                    focusTransferOrNull.run();
                }
            }
        }

        /// <summary>
        /// Owns a submenu's MyMenuItem and the listener for its title. Children are appended
        /// through add and addSeparator and are not disposed here.
        /// </summary>
        class SubMenuItem : Disposable
        {
            private readonly MyMenuItem comp;
            private readonly MenuLabelListener mll;
            private readonly ocean.models.Model labelM;
            private readonly ocean.common.Monitor sync =
                new ocean.common.Monitor();

            public SubMenuItem(ocean.models.Model labelM, Control ctrl)
            {
                this.labelM = labelM;

                ProcDispatcher queue = new ocean.common.WinFormsQueue(ctrl);

                // Submenu titles get no shortcut suffix and no click handler.
                comp = new MyMenuItem((String)labelM.get());
                mll = new MenuLabelListener(comp, labelM, queue);
            }

            public void dispose()
            {
                lock (this.sync)
                {
                    mll.Dispose();
                }
            }

            public System.Windows.Forms.MenuItem getComp()
            {
                lock (this.sync)
                {
                    return comp;
                }
            }

            public void add(System.Windows.Forms.MenuItem menuItem)
            {
                comp.MenuItems.Add(menuItem);
            }

            public void addSeparator()
            {
                System.Windows.Forms.MenuItem separator = new MenuHelper.MyMenuItem("-");
                comp.MenuItems.Add(separator);
            }
        }

        /// <summary>
        /// Measures and paints one owner-drawn item: a 16-pixel icon or checkmark column on the
        /// left, the caption with its '&amp;' underline, and the shortcut aligned to the right. The
        /// enabled and selected models are read again on every paint.
        /// </summary>
        class MenuDrawAgent
        {
            private ImageSet ims;
            private ocean.models.Model enabled;
            private ocean.models.Model selected;
            private Image img;

            /// <summary>
            /// Edge length in pixels of the glyph bitmaps and of the blank image.
            /// </summary>
            private static int ICON_DIM = 16;

            /// <summary>
            /// Renders a system menu glyph into a 16x16 bitmap and makes its white pixels
            /// transparent, so only the glyph shows over the menu background.
            /// </summary>
            private static System.Drawing.Bitmap mkTransparentGlyph(MenuGlyph glyph)
            {
                System.Drawing.Bitmap result = new System.Drawing.Bitmap(ICON_DIM, ICON_DIM);
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(result);

                ControlPaint.DrawMenuGlyph(g, 0, 0,
                                            ICON_DIM, ICON_DIM, glyph);
                result.MakeTransparent(System.Drawing.Color.White);

                return result;
            }           
            
            /// <summary>
            /// Built once, when the class is initialized, and shared by every agent.
            /// </summary>
            private static readonly System.Drawing.Bitmap checkImage = mkTransparentGlyph(MenuGlyph.Checkmark);
            private static System.Drawing.Bitmap arrowImage = mkTransparentGlyph(MenuGlyph.Arrow);

            /// <summary>
            /// Blank bitmap shared by all agents; PopupMenuOnDrawItem compares it by reference to
            /// mean that the item has no icon.
            /// </summary>
            private static readonly Image EMPTY_IMAGE = new System.Drawing.Bitmap(ICON_DIM, ICON_DIM);

            /// <summary>
            /// Uses the action's icon from the image set when both exist, and the blank image
            /// otherwise; selected is null when the action has no selected model.
            /// </summary>
            public MenuDrawAgent(ImageSet ims, Action a)
            {
                this.ims = ims;

                // The action's image entry supplies an index, which picks the bitmap from the set.
                if (ims != null && a.image.isImage())
                {
                    img = ims.getImage(a.image.asImage().getIndex());
                }
                else
                {
                    img = EMPTY_IMAGE;
                }

                enabled = a.enabled;
                selected = a.selectedOrNull;
            }

            /// <summary>
            /// For submenus: no icon, and a constant false selected model, so a checkmark is never
            /// drawn.
            /// </summary>
            public MenuDrawAgent(ImageSet ims, ocean.models.Model enabled)
            {
                this.ims = ims;
                img = EMPTY_IMAGE;
                this.enabled = enabled;
                selected = new ocean.models.ConstModel(
                                  elmevio.ui.framework.types.BoolOption.createFalse());
            }

            /// <summary>
            /// Sizes the item as its Text width, which includes the shortcut suffix, plus the image
            /// width, measured with the system menu font and a 1000-pixel wrap width. For example,
            /// text measuring 80.3 pixels with a 16-pixel image gives an ItemWidth of ceil(96.3) =
            /// 97.
            /// </summary>
            public void PopupMenuOnMeasureItem(Object obj,
                                               MeasureItemEventArgs miea)
            {
                MenuItem item = (MenuItem)obj;
                Font menuFont = SystemInformation.MenuFont;
                StringFormat format = new StringFormat(
                                              StringFormat.GenericDefault);
                SizeF labelSize;

                labelSize = miea.Graphics.MeasureString(item.Text,
                                                        menuFont,
                                                        1000,
                                                        format);

                // Height comes only from the system menu height minus one, so every item gets the
                // same height whatever its text or image.
                float height = SystemInformation.MenuHeight - 1;
                float imageWidth = img.Width;
                float width = labelSize.Width + imageWidth;

                miea.ItemHeight = (int)Math.Ceiling(height);
                miea.ItemWidth = (int)Math.Ceiling(width);
            }

            /// <summary>
            /// DrawItemState.Selected has the value 1, so this is true when the item is
            /// highlighted.
            /// </summary>
            private bool IsSelectedItem(DrawItemEventArgs diea)
            {
                return 0x0001 ==
                        (int)(diea.State & DrawItemState.Selected);
            }

            /// <summary>
            /// White text on the highlight, and the system menu text color otherwise.
            /// </summary>
            private Brush CreateBrush(DrawItemEventArgs diea)
            {
                if (IsSelectedItem(diea))
                {
                    return new SolidBrush(Color.White);
                }
                else
                {
                    return SystemBrushes.FromSystemColor(SystemColors.MenuText);
                }
            }

            /// <summary>
            /// Draws the checkmark glyph into rectImg. On a highlighted item a remap table swaps
            /// white and black pixels, to match the white text brush used for highlighted items.
            /// </summary>
            private void DrawImage(DrawItemEventArgs diea,
                                   System.Drawing.Graphics g,
                                   System.Drawing.Rectangle rectImg)
            {
                if (IsSelectedItem(diea))
                {
                    System.Drawing.Imaging.ColorMap[] colorMap =
                                            new System.Drawing.Imaging.ColorMap[2];

                    System.Drawing.Imaging.ColorMap colorMap1 =
                                    new System.Drawing.Imaging.ColorMap();

                    colorMap1.OldColor = Color.White;
                    colorMap1.NewColor = Color.Black;
                    colorMap[0] = colorMap1;

                    System.Drawing.Imaging.ColorMap colorMap2 =
                                    new System.Drawing.Imaging.ColorMap();

                    colorMap2.OldColor = Color.Black;
                    colorMap2.NewColor = Color.White;
                    colorMap[1] = colorMap2;

                    System.Drawing.Imaging.ImageAttributes imgAttr =
                                    new System.Drawing.Imaging.ImageAttributes();

                    imgAttr.SetRemapTable(colorMap);
                    g.DrawImage(checkImage,
                                            rectImg,
                                            0,
                                            0,
                                            rectImg.Width, rectImg.Height,
                                            GraphicsUnit.Pixel,
                                            imgAttr);
                }
                else
                {
                    g.DrawImage(checkImage, rectImg);
                }
            }

            /// <summary>
            /// Paints the background, caption, shortcut and the icon or checkmark. The image slot
            /// is the left part of the bounds, sized to img, and the label rectangle is shifted
            /// right by the image width. Enabled and disabled items differ only in the brush and in
            /// how the image slot is filled.
            /// </summary>
            public void PopupMenuOnDrawItem(Object obj,
                                            DrawItemEventArgs diea)
            {
                MyMenuItem mitem = (MyMenuItem)obj;
                System.Drawing.Graphics g = diea.Graphics;
                Font menuFont = SystemInformation.MenuFont;
                int imageWidth = img.Width;
                int imageHeight = img.Height;
                System.Drawing.Rectangle labelRect = diea.Bounds;
                // Both rectangles start as copies of the item bounds.
                System.Drawing.Rectangle rectImg = diea.Bounds;

                rectImg.Width = imageWidth;
                rectImg.Height = imageHeight;
                labelRect.X += rectImg.Width;

                // A copy of the event arguments with SystemColors.Menu as the back color, so
                // DrawBackground fills a plain item with the menu color and a highlighted item
                // with the system highlight.
                DrawItemEventArgs diea1 = new DrawItemEventArgs(g,
                                                  menuFont,
                                                  diea.Bounds,
                                                  diea.Index,
                                                  diea.State,
                                                  diea.ForeColor,
                                                  SystemColors.Menu);

                diea1.DrawBackground();

                StringFormat format = new StringFormat(
                                              StringFormat.GenericDefault);

                format.LineAlignment = StringAlignment.Center;

                // The enabled model must hold a java.lang.Boolean; it is read on each paint, so
                // the look follows the model.
                bool bEnabled = ((java.lang.Boolean)(enabled.get())).booleanValue();
                Brush menuBrush;
                SizeF shortcutSize;

                if (bEnabled)
                {
                    menuBrush = CreateBrush(diea);
                    // Show renders '&' as an underline under the next character; it is switched
                    // off before the shortcut is drawn.
                    format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
                    g.DrawString(mitem.caption,
                                 menuFont,
                                 menuBrush,
                                 labelRect,
                                 format);

                    // With prefix handling off, an '&' in the shortcut text is drawn literally.
                    format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;

                    shortcutSize = g.MeasureString(mitem.shortcut, menuFont);
                    int shortcutWidth = (int)Math.Ceiling(shortcutSize.Width);
                    // The shortcut box ends at labelRect.Width: with bounds 150 pixels wide and a
                    // 40-pixel shortcut, x = 150 - 40 = 110. LineAlignment centers it vertically.
                    System.Drawing.Rectangle shortcutRect =
                        new System.Drawing.Rectangle(labelRect.Width - shortcutWidth,
                                     labelRect.Y,
                                     shortcutWidth,
                                     labelRect.Height);

                    g.DrawString(mitem.shortcut,
                                 menuFont,
                                 menuBrush,
                                 shortcutRect,
                                 format);

                    // With no icon, the slot shows the checkmark only when a selected model exists
                    // and is true.
                    if (img == EMPTY_IMAGE)
                    {
                        if (selected != null)
                        {
                            bool bSelected = ((elmevio.ui.framework.types.BoolOption)selected.get()).isTrue();

                            if (bSelected)
                            {
                                DrawImage(diea, g, rectImg);
                            }
                        }
                    }
                    else
                    {
                        // With an icon, a selected item gets a faint highlight square behind it,
                        // using alpha 35 of 255 over SystemColors.Highlight and outlined in the
                        // full highlight color.
                        bool bSelected = selected != null && ((elmevio.ui.framework.types.BoolOption)selected.get()).isTrue() == true;

                        if (bSelected)
                        {
                            System.Drawing.Color SelectColor = System.Drawing.Color.FromArgb(35,
                                                SystemColors.Highlight);
                            System.Drawing.Brush SelectBrush = new SolidBrush(SelectColor);
                            System.Drawing.Pen SelectPen = new Pen(SystemColors.Highlight);

                            g.FillRectangle(SelectBrush, rectImg);
                            g.DrawRectangle(SelectPen, rectImg);
                        }

                        // Drawn at its own size, since rectImg was sized to the image.
                        g.DrawImage(img, rectImg);
                    }
                }
                else
                {
                    // Disabled items use gray text for both caption and shortcut and never show a
                    // checkmark.
                    menuBrush = SystemBrushes.FromSystemColor(SystemColors.GrayText);
                    format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
                    g.DrawString(mitem.caption,
                                 menuFont,
                                 menuBrush,
                                 labelRect,
                                 format);

                    format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;

                    shortcutSize = g.MeasureString(mitem.shortcut, menuFont);
                    int shortcutWidth = (int)Math.Ceiling(shortcutSize.Width);
                    System.Drawing.Rectangle shortcutRect =
                        new System.Drawing.Rectangle(labelRect.Width - shortcutWidth,
                                     labelRect.Y,
                                     shortcutWidth,
                                     labelRect.Height);

                    g.DrawString(mitem.shortcut,
                                 menuFont,
                                 menuBrush,
                                 shortcutRect,
                                 format);

                    // An icon is drawn in the system's disabled style; the blank image slot stays
                    // empty.
                    if (img != EMPTY_IMAGE)
                    {
                        ControlPaint.DrawImageDisabled(g, img, rectImg.X, rectImg.Y, SystemColors.Menu);
                    }
                }
            }
        }
    }
}
