using System;
using ocean.common;
using elmevio.reportschema.@base;
using elmevio.reportschema.document; // RSChartLabel
using elmevio.sybelia.chart.types;
using elmevio.sybelia.chart.layout.impl.types;
using Math = java.lang.Math;


namespace elmevio.sybelia.chart.layout.impl {
    public class VCTextLayouter 
    {

	private readonly /*@Nullable*/ string text;

	private /*@Nullable*/ RSFont font;

	private readonly Align align;
	private readonly TextMetrics tm;

	private readonly Dim dim; // of the canvas, e.g. title or label
	private readonly bool breakWords;

	private VCTextLayouter(/*final*/ string text,
                               /*final*/ RSFont font,
			       /*final*/ Align align, 
			       /*final*/ TextMetrics tm, 
			       /*final*/ Dim dim,
			       /*final*/ bool breakWords) 
        {	
	    this.text = text;
	    this.font = font;

	    this.align = align;
	    this.tm = tm;

	    this.dim = dim;
	    this.breakWords = breakWords;
	}


	public static VCLabel layout(/*final*/ Dim dim, 
				     /*final*/ string text, 
				     /*final*/ RSFont font,
				     /*final*/ Align align, 
				     /*final*/ TextMetrics tm, 
				     /*final*/ bool breakWords) 
        {	
	    VCTextLayouter layouter = new VCTextLayouter(text, font, align, tm, dim, breakWords);
	    return layouter.doLayout();
	}

	public static VCLabel layoutToFit(/*final*/ Dim dim, 
					  /*final*/ string text, 
					  /*final*/ RSFont font,
					  /*final*/ Align align, 
					  /*final*/ TextMetrics tm, 
					  /*final*/ bool breakWords) 
        {	
	    VCTextLayouter layouter = new VCTextLayouter(text, font, align, tm, dim, breakWords);
	    return layouter.doLayoutToFit();
	}

	private VCLabel doLayout() 
        {	
	    /// split text into lines
	    VCLabelTokens tokenArray = this.tokenize(breakWords);

	    Rect oldrect = this.getTextRect(tokenArray);

	    /// align the []tokenarray_box elements horizontally
	    tokenArray = hAlignTokens(tokenArray, align, oldrect.getW());

	    /// if height of label bigger than canvas height => omit n tokens (remove as much as possible)
	    if (oldrect.getH() > dim.getH()) 
            {
		// Lines are kept from the top while their heights fit. The first line is always kept, even
		// if it alone is too tall.
		tokenArray = this.cropTokens(tokenArray, dim.getH()); //  remove word(s) top down from label tokenArray
		oldrect = this.getTextRect(tokenArray);
	    }

	    long destx;
	    /*final*/ Align palign = this.align;
            if (palign.isLeft())
            {
		destx = 0; // ---xxxx-----
            }
            else if (palign.isCenter())
            {
		destx = (dim.getW() - oldrect.getW())/2; // -----xxxx---
            } 
            else if (palign.isRight()) 
            {
		destx = dim.getW() - oldrect.getW();// ---------xxxx
            }
            else {
		throw Err.errM(palign);
	    }

	    /// aligns label horizontally
	    Rect textrect = getTextRect(tokenArray).setX(destx);

	    // Height is capped at the canvas height, since a single kept line can be taller than the
	    // canvas.
	    long height = Math.min(textrect.getH(), dim.getH());

	    /// the word with the biggest width defines the width
	    /// the long text decides over the height of this canvas
	    VCLabel label = VCLabel.create(0, 0, dim.getW(), height, textrect, tokenArray, this.font, 0d); 
            return label;
	}


	private VCLabel doLayoutToFit() 
        {	
	    /// split text into lines
	    VCLabelTokens tokenArray = this.tokenize(breakWords);
	    Rect oldrect = this.getTextRect(tokenArray);

	    // Only text that overflows the canvas is resized; text that already fits keeps its font,
	    // even if it is small.
	    if (oldrect.getW() > dim.getW() || oldrect.getH() > dim.getH()) 
            {
		bool wordTooLarge = true;
	     
		int curfs = (int) LengthHelper.calcPt(this.font.getFontSize());

		// The search runs between 4pt and the current size, capped at 32pt. It only shrinks text
		// and never grows it past 32.
		int maxfs = Math.min(32, curfs);
		int minfs = 4;

		Length destfs = LengthHelper.createPt(minfs);

		// This is about log2 of the range, plus one. For example, 32 down to 4 gives round(4.81)+1
		// = 6 probes of a binary search.
		int tries = (int)Math.
		    round(Math.log(maxfs - minfs)/Math.log(2.0)) + 1;
		for(int j = 0; j < tries; j++) 
                {
		    int fs = (maxfs + minfs) /2;
		    Length tryfs = LengthHelper.createPt(fs);

		    this.font = this.font.setFontSize(tryfs);
		    tokenArray = this.tokenize(breakWords);
		    oldrect = this.getTextRect(tokenArray);
		    
		    //<--probeFontSize--
		    wordTooLarge =  dim.getW() < oldrect.getW() || dim.getH() < oldrect.getH();
		    /*final*/ bool textTooLow = oldrect.getH() <= dim.getH()*0.8; 
		    
		    if (!wordTooLarge && !textTooLow) 
                    {
			break;
		    }
		    
		    if (wordTooLarge) 
                    { // fit text into label; font size is too big
			maxfs = (maxfs + minfs)/2;
		    } 
                    else { // probable first success; remember fsnewpt
			minfs = (maxfs + minfs)/2;
			// destfs keeps the last size that fit. If the last probe overflowed, that size is
			// used, or 4pt when no probe fit at all.
			destfs = tryfs;
		    }
		    //->probeFontSize-->
		}

		if (wordTooLarge) 
                {
		    this.font = this.font.setFontSize(destfs);
		}
	    }

	    // The final layout always breaks words, so even a single word too wide for the canvas is
	    // cut rather than dropped.
	    return layout(this.dim, text, this.font, align, tm, true); // word are cut if need be
    }


	private VCLabelTokens cropTokens(/*final*/ VCLabelTokens tokenArray, 
			    /*final*/ long height) 
        {	
	    VCLabelTokens tokenfrag = VCLabelTokens.EMPTY;
	    long remainingheight = height;

	    /*for*/ int i=0, n=tokenArray.size();
	    while(i<n) /*forbody*/
            {	
	      /*final*/ VCLabelToken token = tokenArray.get(i);

		remainingheight -= token.getH();
		
		if (remainingheight < 0) 
                {
		    if (i == 0) 
                    {
			tokenfrag = tokenfrag.add(token); // add first token
		    }
		    break;
		} 
                else {
		    tokenfrag = tokenfrag.add(token);
		}
		
	        /*forupdate*/i++;}

	    return tokenfrag;
	}

	private static VCLabelTokens hAlignTokens(/*final*/ VCLabelTokens tokenArray, 
					   /*final*/ Align a, 
					   /*final*/ long width) 
        {	
	    VCLabelTokens destTokens = VCLabelTokens.EMPTY;
	    /*for*/ int i=0, n=tokenArray.size();
	    while(i<n) /*forbody*/
            {	
	      /*final*/ VCLabelToken token = tokenArray.get(i);
	      /*final*/ long tokenw = token.getW();
	    
	      long offsetX;

	      if (a.isLeft())
              {
		  offsetX = 0; // |]text[
              }
	      else if (a.isCenter())
              {
		  offsetX = (width - tokenw)/2; // |] text [|
              }
	      else if (a.isRight())
              {
		  offsetX = width - tokenw; // |[ text ]|
              }
	      else {
		  throw Err.errM(a);
	      }
	    
	      destTokens = destTokens.add(token.setX(offsetX));
	      /*forupdate*/i++;}
	    
	    return destTokens;
	}

        /// calc bounding box from the tokenlist (horizontally hAlignTokens, vertically add)
	private Rect getTextRect(/*final*/ VCLabelTokens tokenArray) 
        {	
	    Rect textrect;
	    if (tokenArray.size() == 0) 
            {
		textrect = Rect.create(0, 0, 0, 0);
	    } 
            else {
		long maxTokenW = 0, height = 0, maxheight = 0;
		long startx = 0;
		/*for*/ int i=0, n=tokenArray.size();
                while(i<n)
                /*forbody*/{	
		    /*final*/ VCLabelToken t = tokenArray.get(i);
		    // maxheight starts at 0 and token y values are never negative, so the box top stays at
		    // 0. The same holds for startx with left-aligned tokens.
		    maxheight = Math.min(maxheight, t.getY());
		    
		    maxTokenW = Math.max(maxTokenW, t.getW());
		    height += t.getH();
		    startx = Math.min(startx, t.getX());
		/*forupdate*/i++;}
		
		textrect = Rect.create(startx, maxheight, maxTokenW, height);
	    }

	    return textrect;
	}

	/// split Text into lines 
	private VCLabelTokens tokenize(bool breakWords) 
        {
	    VCLabelTokens tokens = VCLabelTokens.EMPTY;
	    long y = 0; // y pos
	    int tmpix = 0;

	    int textLength = text.Length;
	    for(int fromIndex = 0; fromIndex < textLength; fromIndex=tmpix) 
            { 
		/// each iteration creates a Token

		/// fromIndex always at the start of a word

		tmpix = getTextBreak(text, fromIndex, font, dim.getW(), breakWords);

		// If not even one character fits the width, the loop stops and the rest of the text is
		// dropped, not laid out.
		if (tmpix == fromIndex) 
                { /// can't fit anymore; rest gets omitted
		    break;
		}

		/*final*/ string str = trimTrailingSpaces(text.Substring(fromIndex, tmpix-fromIndex));
		// Skipping the spaces keeps each next line starting at a word, not with blanks.
		tmpix = omitSpaces(tmpix); // eats spaces at the end of str
		
		/*final*/ Dim bounds = stringMetrics(str);
		/*final*/ long stringbase = tm.getTextMeasure(str, font).getBase();

		/*final*/ VCLabelToken token = VCLabelToken.create(0, y, bounds.getW(), bounds.getH(), str, stringbase);

		tokens = tokens.add(token);
		y += (bounds.getH());
	    } 		//--- /*forbody*/ ---

	    /// lrline: text lines positions relative from (0,0)

	    return tokens;
	}

	private int getTextBreak(/*final*/ string text, 
				 /*final*/ int fromIndex,
				 /*final*/ RSFont font, 
				 /*final*/ long width,
				 /*final*/ bool breakWords) 
        {	
	    int idx = fromIndex;

	    /*final*/ int tmpix = tm.getTextBreakIx(text, fromIndex, font, width); // get the breakposition
	    idx = tmpix;

	    string toBreak = text.Substring(fromIndex, tmpix-fromIndex); // from fromIndex to tmpix

	    if (tmpix < text.Length) /*then*/  // get breakpos between words
            {
	    
		int lastSpc = toBreak.LastIndexOf(' '); 

		if (lastSpc != -1) // if substring contains a physical blank
                { 
		    // The break moves back to the last space inside the run that fits, unless the whole
		    // rest of the text already fits.
		    idx = (fromIndex + lastSpc); // set the breakpos to the whitespace
		} 
                else if (!breakWords) // if substring "Hello" from "Hello world.."
                {  
		    // Without word breaking, a word that is too long runs to its end and overflows the
		    // width, rather than being split.
		    idx = this.getEndOfWord(fromIndex); // find the end of the word
		} 
                /* else -- break word */
	    }

	    return idx;
	}

	private int /*@NotNull*/ getEndOfWord(/*final*/ int i) 
        {	
	    int eow = text.IndexOf(' ', i);

	    int destpos = eow == -1 ? text.Length : eow;
	    return destpos;
	}

	private int /*@NotNull*/ omitSpaces(/*final*/ int i) 
        {	/*for*/ int j = i;
	    while(j < text.Length && text[j] == /*' '*/0x0020) /*forbody*/
            {
	      /*forupdate*/j++;}

	    return j;
	}

	private static /*@NotNull*/ string trimTrailingSpaces(/*final*/ string s) 
        {	
	    int i = s.Length - 1;
	    while(i >= 0 && s[i] == /*' '*/0x0020) 
            {
		i--;
	    }
	    // A string made only of spaces is returned unchanged, since i ends at -1.
	    string news = i !=-1 ? s.Substring(0, i+1) : s;
	    return news;
	}

	private Dim/*@NotNull*/ stringMetrics(/*final*/ string s) 
        {	/*final*/ long w = tm.getTextMeasure(s, font).getWidth();
	    /*final*/ long h = tm.getTextMeasure(s, font).getHeight();

	    /*final*/ Dim ret = Dim.create(w, h); 
	    return ret;
	}
    }

}
