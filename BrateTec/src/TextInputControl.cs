/*
 * Edits one report parameter in a text box and turns the typed text back into a parameter. The
 * constructor loads the parameter's current value, places the box using the base class's layout
 * constants and hooks the Validating event. Bad decimal or date input then cancels validation,
 * which keeps focus in the box, and shows a message in the given language. getValue returns the
 * parameter with the typed text, normalised through EditHelper.toDateString for date types.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrateTec.ds;

namespace BrateTec
{
  public class TextInputControl : InputControl
  {
    private System.Windows.Forms.TextBox textBox;
    private System.ComponentModel.IContainer components = null;

    private String lang;

    /// <summary>
    /// lang is used only to pick the language of the validation messages.
    /// </summary>
    public TextInputControl( RepParam param, String lang)
    : base(param) 
    {
      this.lang = lang;

      // InitializeComponent must run first, since it creates textBox, which the following lines
      // configure.
      InitializeComponent();
      
      textBox.Text = param.getValue();
      textBox.Validating += new CancelEventHandler(validate);
      // These settings replace the designer's location and width with the base class's shared
      // layout values.
      textBox.Left  = X_CORD;
      textBox.Width = INPUT_WIDTH;
    }
    
    /// <summary>
    /// The method starts from result. A date whose text EditHelper.toDateString turns into an empty
    /// string is not stored, so the parameter keeps its previous value.
    /// </summary>
    public override RepParam getValue()
    {
      RepParam res = result;

      String res_s = textBox.Text;
      if( res_s != null)
      {
        if( result.getType().isDatetime())
        {
          res_s = EditHelper.toDateString( res_s);
          if( res_s.Length > 0)
            res = res.setValue( res_s);
        }
        else 
          res = res.setValue( res_s);
      }
      
      return res;
    }
    
    private void validate( Object sender, CancelEventArgs e)
    {
      String s = textBox.Text;
      if( s == null)
      {
        e.Cancel = true;
        EditHelper.noFieldMsg( result.getName(), lang);
      }
      else
      {
        RepParamType t = result.getType();
        if( t.isDecimal())
        {
          try
          {
            // Only whether the text parses matters, and the parsed number is discarded. For
            // example, "abc" cancels validation.
            Double.Parse( s);
          }
          catch( Exception)
          {
            e.Cancel = true;
            EditHelper.wrongNumberMsg( result.getName(), lang);
          }
        }
        else if( t.isDatetime())
        {
          // An empty result from EditHelper.toDateString is taken to mean the text is not a valid
          // date.
          if( EditHelper.toDateString( s).Length == 0)
          {
            EditHelper.wrongDateMsg( result.getName(), lang);
            e.Cancel = true;
          }
        }
        else if( t.isText())
        {
        }
        else
          ocean.common.Err.errM( t);
      }
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.textBox = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // textBox
      // 
      this.textBox.Location = new System.Drawing.Point(256, 6);
      this.textBox.Name = "textBox";
      this.textBox.Size = new System.Drawing.Size(232, 20);
      this.textBox.TabIndex = 1;
      this.textBox.Text = "";
      this.Controls.Add(this.textBox);
      this.Name = "TextInputControl";
      this.Controls.SetChildIndex(this.textBox, 0);
      this.ResumeLayout(false);

    }
  }
}
