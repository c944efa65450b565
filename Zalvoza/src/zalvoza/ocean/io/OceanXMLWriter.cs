using System;
using zalvoza.ocean.datatypes;
using zalvoza.ocean.io;
using zalvoza.ocean.common;
using zalvoza.ocean.util;
using zalvoza.ocean.model;

namespace zalvoza.ocean.io {

public class OceanXMLWriter {
  private readonly XMLWriter xml;

  private readonly java.io.Writer out_renamed;

  public OceanXMLWriter(XMLWriter xml) {
    this.xml = xml;
    out_renamed = xml.getWriter();
  }

  /// <exception cref="java.io.IOException" />
  public static void writeXML(java.io.File f, zalvoza.ocean.datatypes.ImmObj obj, string type) {
    java.io.OutputStream out_renamed = new java.io.FileOutputStream(f);
    string enc = "UTF-8";
    java.io.BufferedWriter bufOut = new java.io.BufferedWriter(new java.io.OutputStreamWriter(out_renamed, enc));
    XMLWriter xml = new XMLWriter(bufOut);
    xml.writeXMLDeclaration(enc);
    bufOut.write("<oceanobject ");
    xml.writeAttr("type", type);
    bufOut.write(">");
    new OceanXMLWriter(xml).write(obj);
    bufOut.write("</oceanobject>");
    bufOut.close();
  }

  /// <exception cref="java.io.IOException" />
  public virtual void write(zalvoza.ocean.datatypes.ImmObj obj) {
    if (obj is zalvoza.ocean.datatypes.ImmIDMap) {
      out_renamed.write("<idmap>");
      this.writeIDMap(((zalvoza.ocean.datatypes.ImmIDMap)obj));
      out_renamed.write("</idmap>");
    }
    else {
      if (obj is zalvoza.ocean.datatypes.ImmInt) {
        out_renamed.write("<int>");
        this.writeInt(((zalvoza.ocean.datatypes.ImmInt)obj));
        out_renamed.write("</int>");
      }
      else {
        if (obj is zalvoza.ocean.datatypes.ImmFloat) {
          out_renamed.write("<float>");
          this.writeFloat(((zalvoza.ocean.datatypes.ImmFloat)obj));
          out_renamed.write("</float>");
        }
        else {
          if (obj is zalvoza.ocean.datatypes.ImmRecord) {
            out_renamed.write("<record>");
            this.writeRecord(((zalvoza.ocean.datatypes.ImmRecord)obj));
            out_renamed.write("</record>");
          }
          else {
            if (obj is zalvoza.ocean.datatypes.ImmArray) {
              out_renamed.write("<array>");
              this.writeArray(((zalvoza.ocean.datatypes.ImmArray)obj));
              out_renamed.write("</array>");
            }
            else {
              if (obj is zalvoza.ocean.datatypes.ImmString) {
                out_renamed.write("<string>");
                this.writeString(((zalvoza.ocean.datatypes.ImmString)obj));
                out_renamed.write("</string>");
              }
              else {
                if (obj is zalvoza.ocean.datatypes.ImmCol) {
                  out_renamed.write("<col>");
                  this.writeCol(((zalvoza.ocean.datatypes.ImmCol)obj));
                  out_renamed.write("</col>");
                }
                else {
                  if (obj is zalvoza.ocean.datatypes.ImmBlob) {
                    out_renamed.write("<blob>");
                    this.writeBlob(((zalvoza.ocean.datatypes.ImmBlob)obj));
                    out_renamed.write("</blob>");
                  }
                  else {
                    if (obj is zalvoza.ocean.datatypes.ImmPair) {
                      out_renamed.write("<pair>");
                      this.writePair(((zalvoza.ocean.datatypes.ImmPair)obj));
                      out_renamed.write("</pair>");
                    }
                    else {
                      Err.err("Cannot handle XML writing object " + obj);
                    }
                  }
                }
              }
            }
          }
        }
      }
    }
  }

  /// <exception cref="java.io.IOException" />
  private void writeBlob(zalvoza.ocean.datatypes.ImmBlob blob) {
    java.io.InputStream inStream = blob.openBufferedStream();
    Base64.Encoder.copyToBase64(inStream, out_renamed);
    inStream.close();
  }

  /// <exception cref="java.io.IOException" />
  private void writeCol(zalvoza.ocean.datatypes.ImmCol col) {
    zalvoza.ocean.datatypes.ImmArray ids = col.getIDs();
    for (int i = 0; i < ids.size(); i++) {
      string id = ids.get(i).asString();
      out_renamed.write("<elem id=\"");
      xml.writeAttrValue(id);
      out_renamed.write("\">");
      write(col.get(id));
      out_renamed.write("</elem>");
    }
  }

  /// <exception cref="java.io.IOException" />
  private void writeRecord(zalvoza.ocean.datatypes.ImmRecord record_renamed) {
    java.util.Iterator i = record_renamed.getIterator();
    while (i.hasNext()) {
      zalvoza.ocean.adt.PersistentMapEntry entry = ((zalvoza.ocean.adt.PersistentMapEntry)i.next());
      out_renamed.write("<field name=\"");
      out_renamed.write(((string)entry.key));
      out_renamed.write("\">");
      write((zalvoza.ocean.datatypes.ImmObj)entry.value);
      out_renamed.write("</field>");
    }
  }

  /// <exception cref="java.io.IOException" />
  private void writeInt(zalvoza.ocean.datatypes.ImmInt i) {
    out_renamed.write("" + i.asLong());
  }

  /// <exception cref="java.io.IOException" />
  private void writeFloat(zalvoza.ocean.datatypes.ImmFloat i) {
    out_renamed.write("" + java.lang.Double.toString(i.asDouble()));
  }

  /// <exception cref="java.io.IOException" />
  private void writeIDMap(zalvoza.ocean.datatypes.ImmIDMap map) {
    java.util.Iterator i = map.getIterator();
    while (i.hasNext()) {
      zalvoza.ocean.adt.PersistentMapEntry entry = ((zalvoza.ocean.adt.PersistentMapEntry)i.next());
      out_renamed.write("<elem id=\"");
      xml.writeAttrValue(((string)entry.key));
      out_renamed.write("\">");
      write((zalvoza.ocean.datatypes.ImmObj)entry.value);
      out_renamed.write("</elem>");
    }
  }

  /// <exception cref="java.io.IOException" />
  private void writeArray(zalvoza.ocean.datatypes.ImmArray arr) {
    for (int i = 0; i < arr.size(); i++) {
      out_renamed.write("<elem>");
      write(arr.get(i));
      out_renamed.write("</elem>");
    }
  }

  /// <exception cref="java.io.IOException" />
  private void writeString(zalvoza.ocean.datatypes.ImmString str) {
    xml.writeString(str.asString());
  }

  /// <exception cref="java.io.IOException" />
  private void writePair(zalvoza.ocean.datatypes.ImmPair p) {
    out_renamed.write("<first>");
    write(p.first);
    out_renamed.write("</first>");
    out_renamed.write("<second>");
    write(p.second);
    out_renamed.write("</second>");
  }
}
}
