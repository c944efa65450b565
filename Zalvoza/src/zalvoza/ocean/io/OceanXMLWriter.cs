/*
 * Writes an ImmObj tree as XML text: each value becomes an element named after its kind, and
 * containers nest their members in elem, field, first and second elements. writeXML opens a UTF-8
 * file, writes the declaration and an oceanobject root carrying a type attribute, and hands the
 * body to an instance whose write recurses through the typed helpers. Tags go straight to the
 * writer underneath XMLWriter, while string content and ID attribute values go through XMLWriter's
 * own methods. Only the nine types tested in write are handled; any other type goes to Err.err.
 */
using System;
using zalvoza.ocean.datatypes;
using zalvoza.ocean.io;
using zalvoza.ocean.common;
using zalvoza.ocean.util;
using zalvoza.ocean.model;

namespace zalvoza.ocean.io {

public class OceanXMLWriter {
  private readonly XMLWriter xml;

  private readonly java.io.Writer @out;

  public OceanXMLWriter(XMLWriter xml) {
    this.xml = xml;
    @out = xml.getWriter();
  }

  /// <exception cref="java.io.IOException" />
  public static void writeXML(java.io.File f, zalvoza.ocean.datatypes.ImmObj obj, string type) {
    java.io.OutputStream @out = new java.io.FileOutputStream(f);
    // The same encoding name drives both the byte conversion and the XML declaration, so the two
    // agree.
    string enc = "UTF-8";
    java.io.BufferedWriter bufOut = new java.io.BufferedWriter(new java.io.OutputStreamWriter(@out, enc));
    XMLWriter xml = new XMLWriter(bufOut);
    xml.writeXMLDeclaration(enc);
    // The root tag is written in pieces so that the type value goes through writeAttr between the
    // opening text and the closing bracket.
    bufOut.write("<oceanobject ");
    xml.writeAttr("type", type);
    bufOut.write(">");
    new OceanXMLWriter(xml).write(obj);
    bufOut.write("</oceanobject>");
    // Closing bufOut flushes the buffered text and closes the file stream beneath it.
    bufOut.close();
  }

  /// <exception cref="java.io.IOException" />
  public virtual void write(zalvoza.ocean.datatypes.ImmObj obj) {
    // Uses the same type-test order as the binary writer, and the first match picks the element
    // name, so ImmInt 7 becomes <int>7</int>.
    if (obj is zalvoza.ocean.datatypes.ImmIDMap) {
      @out.write("<idmap>");
      this.writeIDMap(((zalvoza.ocean.datatypes.ImmIDMap)obj));
      @out.write("</idmap>");
    }
    else {
      if (obj is zalvoza.ocean.datatypes.ImmInt) {
        @out.write("<int>");
        this.writeInt(((zalvoza.ocean.datatypes.ImmInt)obj));
        @out.write("</int>");
      }
      else {
        if (obj is zalvoza.ocean.datatypes.ImmFloat) {
          @out.write("<float>");
          this.writeFloat(((zalvoza.ocean.datatypes.ImmFloat)obj));
          @out.write("</float>");
        }
        else {
          if (obj is zalvoza.ocean.datatypes.ImmRecord) {
            @out.write("<record>");
            this.writeRecord(((zalvoza.ocean.datatypes.ImmRecord)obj));
            @out.write("</record>");
          }
          else {
            if (obj is zalvoza.ocean.datatypes.ImmArray) {
              @out.write("<array>");
              this.writeArray(((zalvoza.ocean.datatypes.ImmArray)obj));
              @out.write("</array>");
            }
            else {
              if (obj is zalvoza.ocean.datatypes.ImmString) {
                @out.write("<string>");
                this.writeString(((zalvoza.ocean.datatypes.ImmString)obj));
                @out.write("</string>");
              }
              else {
                if (obj is zalvoza.ocean.datatypes.ImmCol) {
                  @out.write("<col>");
                  this.writeCol(((zalvoza.ocean.datatypes.ImmCol)obj));
                  @out.write("</col>");
                }
                else {
                  if (obj is zalvoza.ocean.datatypes.ImmBlob) {
                    @out.write("<blob>");
                    this.writeBlob(((zalvoza.ocean.datatypes.ImmBlob)obj));
                    @out.write("</blob>");
                  }
                  else {
                    if (obj is zalvoza.ocean.datatypes.ImmPair) {
                      @out.write("<pair>");
                      this.writePair(((zalvoza.ocean.datatypes.ImmPair)obj));
                      @out.write("</pair>");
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
    // Blob content is streamed out as base64 text inside the blob element.
    Base64.Encoder.copyToBase64(inStream, @out);
    inStream.close();
  }

  /// <exception cref="java.io.IOException" />
  private void writeCol(zalvoza.ocean.datatypes.ImmCol col) {
    zalvoza.ocean.datatypes.ImmArray ids = col.getIDs();
    for (int i = 0; i < ids.size(); i++) {
      string id = ids.get(i).asString();
      // Each column ID goes into an id attribute via writeAttrValue, in getIDs order, with the
      // element wrapping that ID's value.
      @out.write("<elem id=\"");
      xml.writeAttrValue(id);
      @out.write("\">");
      write(col.get(id));
      @out.write("</elem>");
    }
  }

  /// <exception cref="java.io.IOException" />
  private void writeRecord(zalvoza.ocean.datatypes.ImmRecord record) {
    java.util.Iterator i = record.getIterator();
    while (i.hasNext()) {
      zalvoza.ocean.adt.PersistentMapEntry entry = ((zalvoza.ocean.adt.PersistentMapEntry)i.next());
      // Field names go straight to @out between the quotes, while the field's value is written by
      // recursing into write.
      @out.write("<field name=\"");
      @out.write(((string)entry.key));
      @out.write("\">");
      write((zalvoza.ocean.datatypes.ImmObj)entry.value);
      @out.write("</field>");
    }
  }

  /// <exception cref="java.io.IOException" />
  private void writeInt(zalvoza.ocean.datatypes.ImmInt i) {
    // Integers are written as the decimal text of the long value.
    @out.write("" + i.asLong());
  }

  /// <exception cref="java.io.IOException" />
  private void writeFloat(zalvoza.ocean.datatypes.ImmFloat i) {
    // Uses Java's Double.toString text, so 1.5 becomes 1.5 and 1e20 becomes 1.0E20.
    @out.write("" + java.lang.Double.toString(i.asDouble()));
  }

  /// <exception cref="java.io.IOException" />
  private void writeIDMap(zalvoza.ocean.datatypes.ImmIDMap map) {
    java.util.Iterator i = map.getIterator();
    while (i.hasNext()) {
      zalvoza.ocean.adt.PersistentMapEntry entry = ((zalvoza.ocean.adt.PersistentMapEntry)i.next());
      @out.write("<elem id=\"");
      xml.writeAttrValue(((string)entry.key));
      @out.write("\">");
      write((zalvoza.ocean.datatypes.ImmObj)entry.value);
      @out.write("</elem>");
    }
  }

  /// <exception cref="java.io.IOException" />
  private void writeArray(zalvoza.ocean.datatypes.ImmArray arr) {
    // Array elements carry no index, so their position in the output is their order.
    for (int i = 0; i < arr.size(); i++) {
      @out.write("<elem>");
      write(arr.get(i));
      @out.write("</elem>");
    }
  }

  /// <exception cref="java.io.IOException" />
  private void writeString(zalvoza.ocean.datatypes.ImmString str) {
    // String content goes through xml.writeString rather than straight to @out.
    xml.writeString(str.asString());
  }

  /// <exception cref="java.io.IOException" />
  private void writePair(zalvoza.ocean.datatypes.ImmPair p) {
    // A pair always yields exactly one first element and one second element, in that order.
    @out.write("<first>");
    write(p.first);
    @out.write("</first>");
    @out.write("<second>");
    write(p.second);
    @out.write("</second>");
  }
}
}
