/*
 * Holds shared settings: a default XML scan factory backed by the .NET reader, the Cp65001
 * encoding name, and two compile-time flags set false.
 */
using schema.valmetix.config;
using System;
using java.io;
using com.ms.vjsharp.lang;
using java.awt;
using java.util;
using schema.valmetix.xmlscan.intf;
using schema.valmetix.xmlscan.impl;
using schema.runtime.err;


namespace schema.valmetix.config
{
public class Config
{
  public static readonly XMLScan.Factory DEFAULT_XML_SCAN_FACTORY
      = new DotNetXMLScanFactory();

  /** Constants. */
  public static String UTF_8_ENCODING_NAME = "Cp65001";

  public const bool VERIFY = false, DEBUG = false;
}
}
