/*
 * Lays buttons out in one row, all as wide as the widest preferred width and as tall as the
 * tallest, centred vertically in the area. Buttons keep that width with 10-pixel gaps when they
 * fit, and any leftover space becomes a left margin, halved when centred. With less room the gaps
 * shrink first, and after that every button shrinks. The wizard layout never centres, so when
 * there is room the row sits at the right edge.
 */
using System ;
using ocean.common ;
using elmevio.ui.framework ;
using elmevio.ui.framework.types ;

namespace elmevio.ui.appLogic.layouts {

public class ButtonsLayout:Layout {
 private readonly bool center ;
 private readonly bool wizard ;

 public ButtonsLayout(bool center) {
  this.center=center ;
  this.wizard=false ;
 }

 public ButtonsLayout() : this(true) {
 }
 
 private ButtonsLayout(bool center,bool wizard) {
  this.center=center ;
  this.wizard=wizard ;
 }
 
 public static ButtonsLayout createWizardLayout() {
  ButtonsLayout l=new ButtonsLayout(false,true) ;
  return l ;
 }

 public virtual Dim getPrefSize(LayoutDataArray ldata,Dim area) {
  Dim size=getSize(ldata) ;
  int w=size.getW()+getButtonsSpace(ldata.size()) ;
  Dim r=Dim.create(w,size.getH()) ;
  return r ;
 }

 public virtual RectArray layout(LayoutDataArray ldata,Dim area) {
  Dim size=getSize(ldata) ;
  int aw=area.getW() ;
  int w=size.getW() ;
  int buttonY=Math.Max(0,(area.getH()-size.getH())/2) ;
  int buttonH=Math.Min(area.getH(),size.getH()) ;
  // Example with three buttons whose widest is 80: w is 240 and p is 260. An area 300 wide gives a
  // margin of 40 (20 when centred) and gaps of 10. An area 250 wide gives gaps of (250-240)/2 = 5.
  // An area 200 wide gives no gaps and makes each button 13 narrower, so each is 67 wide.
  int p=w+getButtonsSpace(ldata.size()) ;
  int margin=0 ;
  int space=0 ;
  int sizeMinusW=0 ;
  if (aw>=p) {
   margin=aw-p ;
   if (center)
    margin/=2 ;
   space=10 ;
   }
   else if(aw>=w) {
    space=(aw-w)/(ldata.size()-1) ;  }
   else {
    sizeMinusW=(aw-w)/ldata.size() ;}
  RectArray r=layoutButtons(ldata,buttonY,buttonH,margin,space,sizeMinusW) ;
  return r ;
 }

 private int maxWidth(LayoutDataArray ldata) {
  int r=0 ;
  for(int i=0;i<ldata.size();i++) {
  	 LayoutData ld=ldata.get(i) ;
  	 Dim prefSize=ld.getPrefSize() ;
  	 if (prefSize.getW()>r)
  	  r=prefSize.getW() ;
  	 
  	}
  return r ;
 }

 private RectArray layoutButtons(LayoutDataArray ldata,int buttonY,int buttonH,int margin,int buttonSpace,int buttonMinusW) {
  int x=margin ; // horizontalny posunok zaciatku buttonu
  RectArray r=RectArray.EMPTY ;
  
  int maxWidth=this.maxWidth(ldata)+buttonMinusW ;
  for(int i=0;i<ldata.size();i++) {  
   Rect button=Rect.create(x,buttonY,maxWidth,buttonH) ;   
   r=r.add(button) ;
   if(i==0 && wizard) {
    x=x+maxWidth ;
   }
   else {
    x=x+maxWidth+buttonSpace ;
   }
  }
  return r ;
 }
 
 /// <summary>
 /// Counts the gaps between buttons at 10 pixels each: n-1 gaps normally, or n-2 in the wizard
 /// layout because the first two buttons are placed without a gap.
 /// </summary>
 public virtual int getButtonsSpace(int buttonsCount) {
  int s=1 ;  // vonkajsie medzery
  if (wizard)
   s=2 ;
  int r=10*(buttonsCount-s) ; // vnutorne medzery
  return r ;
 }

 /// vrati aka je velkost buttonov
 public virtual Dim getSize(LayoutDataArray ldata) {
  int w=0,h=0 ;
  int maxWidth=this.maxWidth(ldata) ;
  for(int i=0;i<ldata.size();i++) {
   LayoutData ld=ldata.get(i) ;
   Dim prefSize=ld.getPrefSize() ;
   w=w+maxWidth ;
   h=Math.Max(h,prefSize.getH()) ; }
  Dim r=Dim.create(w,h) ;
  return r ;
 }
} // ButtonLayout

} // layouts
