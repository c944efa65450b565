/*
 * Fills in report-engine parameters before a run. ParametersHelper reads entity and value
 * parameters from the engine through a ParameterAccessor wrapper and turns them into RepParams. It
 * then passes them to ParametersDialog.updateParametersValues, where a parameter takes its value
 * from a supplied default whose name and type both match. Any parameter still without a value is
 * shown in a modal dialog, one input control per parameter, and the values are read back from
 * those controls. The results are written into the engine by name, and entity parameters are
 * offered as combo lists built from the DataSet's clients, products, invoices or positions.
 */
namespace BrateTec {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using BrateTec.types;
    using elmevio.engine;
    using ocean.common;
    using BrateTec.ds;

    /// <summary>
    /// Okno wyboru parametrów.
    /// </summary>
    public class ParametersDialog : TemplateForm {

        // Wczytywany język
        private string lang;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds one InputControl per parameter and stacks them in contentPanel by adding each
        /// control's height to ypos. Booleans get a checkbox; datetime, decimal and text get a text
        /// box; entities get a combo filled by getElems; any other type throws. dispose later casts
        /// every child of contentPanel to InputControl, so nothing else may be added to that panel.
        /// </summary>
        public ParametersDialog( RepParams toAsk, DataSet ds, string lang ) {
            this.lang = lang;
            InitializeComponent();
            this.Text = MainForm.getAppName( lang );
            setHeaderBitmap();
            int ypos = 0;
            for( int i = 0; i < toAsk.size(); i++ ) {
                var r = toAsk.get( i );

                var at = r.getType();
                InputControl c;
                if( at.isBoolean() )
                    c = new CheckBoxInputControl( r );
                else if( at.isDatetime() || at.isDecimal() || at.isText() )
                    c = new TextInputControl( r, lang );
                else if( at.isEntity() )
                    c = new ComboBoxInputControl( r, getElems( at.asEntity(), ds, lang ) );
                else 
                    throw Err.errM( at );

                // ypos grows by each height, so three controls 30 high are placed at 0, 30 and 60.
                c.Top = ypos;
                c.BackColor = contentPanel.BackColor;
                contentPanel.Controls.Add( c );
                ypos += c.Height;
            }
        }

        /// <summary>
        /// Only "en" replaces the header with an embedded resource found relative to this type's
        /// namespace. Other languages keep the image set in InitializeComponent.
        /// </summary>
        private void setHeaderBitmap() {
            if( lang.Equals( "en" ) ) {
                string name = "parametry_header_en.png";
                Bitmap bmp = new Bitmap( typeof( ParametersDialog ), name );
                headerPicture.Image = bmp;
            }
        }

        /// <summary>
        /// Returns (label, id) pairs for the given entity name and rebuilds es from the value
        /// returned by each add. Client labels are surname then first name. An entity name that
        /// matches none of the four Config constants throws.
        /// </summary>
        private static ComboElems getElems( string entity, DataSet ds, string lang ) {
            ComboElems es = ComboElems.EMPTY;
            if( entity.Equals( Config.CLIENT_ENTITY ) ) {
                var cs =  ds.getClients();
                for( int i = 0; i < cs.size(); i++ ) {
                    var c = cs.get( i );
                    es = es.add( ComboElem.create( c.getNazwisko() + " " + c.getImie(), c.getId() ) );
                }
            }
            else if( entity.Equals( Config.PROD_ENTITY ) ) {
                var cs =  ds.getProducts();
                for( int i = 0; i < cs.size(); i++ ) {
                    var c = cs.get( i );
                    es = es.add( ComboElem.create( c.getNazwa(), c.getId() ) );
                }
            }
            else if( entity.Equals( Config.INV_ENTITY ) ) {
                var invs = ds.getInvoices();
                for( int i = 0; i < invs.size(); i++ ) {
                    var inv = invs.get( i );
                    es = es.add( ComboElem.create( inv.getNumerPelny(), inv.getId() ) );
                }
            }
            else if( entity.Equals( Config.POS_ENTITY ) ) {
                var poss = ds.getPositions();
                for( int i = 0; i < poss.size(); i++ ) {
                    var p = poss.get( i );
                    // The position's product is looked up among all products by id; t is null when
                    // no product has that id.
                    var t = TypeHelper.tryFindByKey( ds.getProducts(), p.getTowarId() );
                    // With no product found, the label uses the localized unknown text and an
                    // empty unit, so 5 of a missing product reads like "<unknown> (5 )". A product
                    // named Bolt with unit pcs gives "Bolt (5 pcs)".
                    string tnazwa = ( t == null ? getUnknown( lang )  : t.getNazwa() );
                    string tjm = ( t == null ? "" : t.getJm() );
                    string fullname = tnazwa + " (" + p.getIlosc() + " " + tjm + ")";
                    es = es.add( ComboElem.create( fullname, p.getId() ) );
                }
            }
            else { // unknown
                throw Err.err();
            }
            return es;
        }

        private static string getUnknown( string lang ) {
            if( lang.Equals( "en" ) ) return Config_en.UNKNOWN;
            else return Config.UNKNOWN;
        }

        /// <summary>
        /// The first default with the same name and an equal type wins. Returning null means "ask
        /// the user", so a matching default whose value is itself null is also asked.
        /// </summary>
        private static string tryGetDefaultValue( RepParam p, RepParams defaultParams ) {
            for( int i = 0; i < defaultParams.size(); i++ ) {
                var def = defaultParams.get( i );
                if( def.getName().Equals( p.getName() )
                          && def.getType().eq( p.getType() ) ) {
                    return def.getValue();
                }
            }
            return null;
        }

        // Uaktualnia wartości parametrów. Mogą zostać pobrane z XML-a lub z formularza. 
        // Default param values are not overwritten.
        public static RepParams updateParametersValues(
                        RepParams repParams, RepParams defaultParams, DataSet ds, string lang ) {
            // Splits the parameters into those filled from defaults and those left to ask. The
            // dialog opens only when at least one is left.
            var toAsk = RepParams.EMPTY;
            var done = RepParams.EMPTY;
            for( int i = 0; i < repParams.size(); i++ ) {
                var p = repParams.get( i );
                string value = tryGetDefaultValue( p, defaultParams );
                if( value != null ) done = done.add( p.setValue( value ) );
                else toAsk = toAsk.add( p );
            }
            if( toAsk.size() > 0 ) toAsk = askUser( toAsk, ds, lang );
            // Defaulted parameters come first and asked ones after, so the order can differ from
            // the engine's. setRepParams writes by name, so this order does not matter there.
            return done.concat( toAsk );
        }

        private static RepParams askUser( RepParams toAsk, DataSet ds, string lang ) {
            var d = new ParametersDialog( toAsk, ds, lang );
            // ShowDialog blocks until the dialog closes. Its DialogResult is not inspected, so the
            // control values are read however the dialog was closed.
            d.ShowDialog();
            return d.dispose();
        }

        /// <summary>
        /// Values are collected before Dispose so the child controls are read while they still
        /// exist. The form cannot be used after this call.
        /// </summary>
        private RepParams dispose() {
            var rs = RepParams.EMPTY;
            foreach( InputControl cmp in contentPanel.Controls ) {
                rs = rs.add( cmp.getValue() );
            }
            Dispose();
            return rs;
        }
    
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// AcceptButton points at exitButton, which is hidden here along with repButton. Only
        /// okButton is shown in the button panel.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( ParametersDialog));
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.AutoScroll = true;
            this.contentPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(181)), ((System.Byte)(175)), ((System.Byte)(166)));
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(635, 320);
            // 
            // exitButton
            // 
            this.exitButton.Name = "exitButton";
            this.exitButton.Visible = false;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Name = "buttonPanel";
            // 
            // okButton
            // 
            this.okButton.FlatStyle = FlatStyle.System;
            this.okButton.Location = new System.Drawing.Point(536, 16);
            this.okButton.Name = "okButton";
            // 
            // repButton
            // 
            this.repButton.FlatStyle = FlatStyle.System;
            this.repButton.Name = "repButton";
            this.repButton.Visible = false;
            // 
            // headerPicture
            // 
            this.headerPicture.Image = (Image)resources.GetObject("headerPicture.Image");
            this.headerPicture.Name = "headerPicture";
            // 
            // ParametersDialog
            // 
            this.AcceptButton = this.exitButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(636, 452);
            this.Name = "ParametersDialog";
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }        
    }

    /// <summary>
    /// Zawiera abstrakcje umożliwiające pobieranie obu typów parametrów bez zbędnej
    /// wiedzy o niższych warstwach.
    /// </summary>
    public class ParametersHelper {

        /// <summary>
        /// The comparison is exact and case-sensitive. Any unrecognized type string, such as
        /// "Decimal" or "string", becomes a text parameter.
        /// </summary>
        private static RepParamType getParameterType( string type ) {
            if( type.Equals( "datetime" ) ) return RepParamType.createDatetime();
            else if( type.Equals( "decimal" ) ) return RepParamType.createDecimal();
            else if( type.Equals( "boolean" ) ) return RepParamType.createBoolean();
            else return RepParamType.createText();
        }

        /// <summary>
        /// Only entity parameters with exactly one key are kept; their type carries the engine's
        /// entity type name for getElems. Others are logged through Err.info and skipped, so they
        /// are neither asked nor written back. Value parameters follow the entity ones.
        /// </summary>
        private static RepParams getRepParameters( ParameterAccessor acc ) {
            var reps = RepParams.EMPTY;
        
            for( int i = 0; i < acc.GetEntityParametersCount(); i++ ) {
                if( acc.GetEntityParameterKeysCount( i ) == 1 ) {
                    reps = reps.add( RepParam.create( acc.GetEntityParameterName( i ),
                                    acc.GetEntityParameterKeyValue( i, 0 ), RepParamType.createEntity( acc.GetEntityParameterType( i ) ) ) );
                }
                else
                    Err.info( "Parametr " + acc.GetEntityParameterName( i ) + " ma niewłaściwą liczbę wartości" );
            }
            for( int i = 0; i < acc.GetValueParametersCount(); i++ ) {
                reps = reps.add( RepParam.create( acc.GetValueParameterName( i ),
                                acc.GetValueParameterValue( i ), getParameterType( acc.GetValueParameterType( i ) ) ) );
            }
            return reps;
        }

        /// <summary>
        /// Each parameter is located in the engine by name; one not found there is skipped without
        /// error. Entity values always go to key index 0, the single key that getRepParameters
        /// required.
        /// </summary>
        private static void setRepParams( ParameterAccessor acc, RepParams parameters ) {
            for( int i = 0; i < parameters.size(); i++ ) {
                var p = parameters.get( i );
                var t = p.getType();
                if( t.isBoolean() || t.isDatetime() || t.isDecimal() || t.isText() ) {
                    int vIx = tryFindValueParamIx( acc, p.getName() );
                    if( vIx != -1 ) acc.SetValueParameterValue( vIx, p.getValue() );
                }
                else if( t.isEntity() ) {
                    int eIx = tryFindEntityParamIx( acc, p.getName() );
                    if( eIx != -1 ) acc.SetEntityParameterKeyValue( eIx, 0, p.getValue() );
                }
                else
                    Err.errM( t );
            }
        }

        /// <summary>
        /// The order is fixed: read the engine's parameters, fill them from defaults or the dialog,
        /// then write the values back.
        /// </summary>
        public static void setEngineParameters(
                    ElmeVioEngine engine, RepParams parameters, DataSet ds, string lang ) {
            ParameterAccessor acc = new EnginAccessor( engine );
            var ps = getRepParameters( acc );
            ps = ParametersDialog.updateParametersValues( ps, parameters, ds, lang );
            setRepParams( acc, ps );
        }

        /// <summary>
        /// Forwards every call unchanged to the engine, so the helper methods depend only on
        /// ParameterAccessor.
        /// </summary>
        private class EnginAccessor : ParameterAccessor {
            private readonly ElmeVioEngine del;
        
            public EnginAccessor( ElmeVioEngine del ) {
                this.del = del;
            }
        
            public int GetEntityParametersCount() {
                return del.GetEntityParametersCount();
            }
        
            public int GetEntityParameterKeysCount( int entityIx ) {
                return del.GetEntityParameterKeysCount( entityIx );
            }
        
            public string GetEntityParameterName( int entityIx ) {
                return del.GetEntityParameterName( entityIx );
            }
        
            public string GetEntityParameterKeyValue( int entityIx, int keyIx ) {
                return del.GetEntityParameterKeyValue( entityIx, keyIx );
            }
        
            public string GetEntityParameterType( int entityIx ) {
                return del.GetEntityParameterType( entityIx );
            }
        
            public int GetValueParametersCount() {
                return del.GetValueParametersCount();
            }
        
            public string GetValueParameterName( int ix ) {
                return del.GetValueParameterName( ix );
            }
        
            public string GetValueParameterValue( int ix ) {
                return del.GetValueParameterValue( ix );
            }
        
            public string GetValueParameterType( int ix ) {
                return del.GetValueParameterType( ix );
            }
        
            public void SetValueParameterValue( int ix, string value ) {
                del.SetValueParameterValue( ix, value );
            }

            public void SetEntityParameterKeyValue( int entityIx, int keyIx, string value ) {
                del.SetEntityParameterKeyValue( entityIx, keyIx, value );
            }
        }

        private interface ParameterAccessor {
            int GetEntityParametersCount();
            int GetEntityParameterKeysCount( int entityIx );
            string GetEntityParameterName( int entityIx );
            string GetEntityParameterKeyValue( int entityIx, int keyIx );
            string GetEntityParameterType( int entityIx );
            int GetValueParametersCount();
            string GetValueParameterName( int ix );
            string GetValueParameterValue( int ix );
            string GetValueParameterType( int ix );
            void SetValueParameterValue( int ix,  string value );
            void SetEntityParameterKeyValue( int entityIx, int keyIx, string value );
        }

        /// <summary>
        /// Linear scan returning the first exact name match, or -1 when none exists.
        /// </summary>
        private static int tryFindValueParamIx( ParameterAccessor acc, string param ) {
            int i = 0, l = acc.GetValueParametersCount();
            for( ; i < l; i++ )
                if( acc.GetValueParameterName( i ).Equals( param ) )
                    return i;
            return -1;
        }
        
        /// <summary>
        /// Same first-match scan over entity parameters; -1 when absent.
        /// </summary>
        private static int tryFindEntityParamIx( ParameterAccessor acc, string param ) {
            int i = 0, l = acc.GetEntityParametersCount();
            for( ; i < l; i++ )
                if( acc.GetEntityParameterName( i ).Equals( param ) )
                    return i;
            return -1;
        }
    }
}
