/*
 * Holds everything a report preview needs: a data set, several built-in report definitions as raw
 * bytes with their display names, an initial definition, a file path and a list of report
 * parameters. The constructor checks its arguments and then adds two more parameters, the
 * application name and a timestamp. After that, callers read the values through plain getters. The
 * language code picks between the Config_en and Config texts on each lookup.
 */
using System;

using ocean.common;

using BrateTec.ds;

namespace BrateTec {

public class PreviewContext 
{
    public PreviewContext(DataSet dataSet, byte[][] buildInGRS, string[] buildInGRSNames, byte[] initialGRS, RepParams parameters, string ctxPath, string lang) {
        // lang is not passed to Err.errN. Every helper calls lang.Equals on it, so a null lang
        // fails inside addAllParams before the constructor finishes.
        this.lang = lang;

        Err.errN(buildInGRS);
        Err.errN(buildInGRSNames);
        Err.errN(dataSet);
        Err.errN(ctxPath);
        Err.errN(initialGRS);
        Err.errN(parameters);
        // Both arrays are indexed by the same ix in getBuildInGRS and getBuildInGRSName, so their
        // lengths must match.
        Err.ensure(buildInGRS.Length == buildInGRSNames.Length);
        this.dataSet = dataSet;
        this.buildInGRS = buildInGRS;
        this.buildInGRSNames = buildInGRSNames;
        this.initialGRS = initialGRS;
        this.path = ctxPath;
        this.parameters = addAllParams(parameters, lang);
    }

    /// <summary>
    /// Adds a text parameter holding the application name and a datetime parameter holding the
    /// local time in "yyyy-MM-dd HH:mm:ss" form. The time is taken once, at construction.
    /// </summary>
    private static RepParams addAllParams(RepParams pars, string lang) {
        return pars.add(RepParam.create(getAppParamName(lang), getAppName(lang), RepParamType.createText()))
                   .add(RepParam.create(getDateParamName(lang), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), RepParamType.createDatetime()));
    }

    private static string getDateParamName(string lang) {
        // string.Equals is ordinal and case-sensitive, so only exactly "en" selects Config_en;
        // "EN" or any other value falls back to Config.
        if (lang.Equals("en")) {
            return Config_en.DATE_PARAM_NAME;
        } else {
            return Config.DATE_PARAM_NAME;
        }
    }

    private static string getAppName(string lang) {
        if (lang.Equals("en")) {
            return Config_en.APP_NAME;
        } else {
            return Config.APP_NAME;
        }
    }

    private static string getAppParamName(string lang) {
        if (lang.Equals("en")) {
            return Config_en.APP_NAME_PARAM_NAME;
        } else {
            return Config.APP_NAME_PARAM_NAME;
        }
    }

    public DataSet getDataSet() {
        return dataSet;
    }

    /// <summary>
    /// The name comes from configuration rather than from the constructor, so it depends only on
    /// lang.
    /// </summary>
    public string getInitialGRSName() {
        if (lang.Equals("en")) {
            return Config_en.INITIAL_GRS_NAME;
        } else {
            return Config.INITIAL_GRS_NAME;
        }
    }

    public byte[] getInitialGRS() {
        return initialGRS;
    }

    public byte[] getBuildInGRS(int ix) {
        Err.ensure(ix >= 0 && ix < buildInGRS.Length);
        return buildInGRS[ix]; 
    }

    public string getBuildInGRSName(int ix) {
        Err.ensure(ix >= 0 && ix < buildInGRSNames.Length);
        return buildInGRSNames[ix]; 
    }

    /// <summary>
    /// Returns the stored array itself, so changes made by the caller show up in this context.
    /// </summary>
    public string[] getBuildInGRSNames() {
        return buildInGRSNames;
    }

    public string getCtxPath() {
        return path;
    }

    public RepParams getGrsParameters() {
        return parameters;
    }

    private readonly DataSet dataSet;
    private readonly byte[][] buildInGRS;
    private readonly byte[] initialGRS;
    private readonly string[] buildInGRSNames;
    private readonly string path;
    private readonly RepParams parameters;
    private string lang;
}
}
