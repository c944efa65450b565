/*
 * Reads the program's command-line arguments. getArgsType classifies each argument by its file
 * extension or, when it has none, by an exact flag match. The public methods scan the array for a
 * repository argument, a database or language name that follows its flag, -ttfs directory lists,
 * user-mode and SQL-logging switches, and the configuration settings. Scanning methods skip null
 * entries. The private helpers throw Err.err() when a classified kind is not one they list.
 */
using System;
using elmevio.ui.appLogic.appargs.types;
using ocean.common;

namespace elmevio.ui.appLogic.helpers
{
    public class ArgsHelper
    {

        /// <summary>
        /// Anything with an extension is matched only against the extension list,
        /// case-insensitively, so "data.REP" and "-r" both give a repository type, while an
        /// argument such as "mydb" or "x.txt" stays unknown. Flags are compared exactly and are
        /// case-sensitive.
        /// </summary>
        public static ArgsType getArgsType(string args)
        {
            ArgsType obj = ArgsType.createUnknown();
            string s1 = tryGetExtension(args);
            if (s1 != null)
            {
                if (string.Equals(s1, "grs", StringComparison.OrdinalIgnoreCase))
                    obj = ArgsType.createGrs();
                if (string.Equals(s1, "ufn", StringComparison.OrdinalIgnoreCase))
                    obj = ArgsType.createUfn();
                if (string.Equals(s1, "rep", StringComparison.OrdinalIgnoreCase))
                    obj = ArgsType.createRepository();
                if (string.Equals(s1, "conf", StringComparison.OrdinalIgnoreCase))
                    obj = ArgsType.createConfig();
            }
            else
            {
                if (args == "-d")
                    obj = ArgsType.createDb();
                if (args == "-l")
                    obj = ArgsType.createLang();
                if (args == "-r")
                    obj = ArgsType.createRepository();
                if (args == "-u")
                    obj = ArgsType.createUserMode();
                if (args == "-confReadOnly")
                    obj = ArgsType.createConfReadOnly();
                if (args == "-logSql")
                    obj = ArgsType.createLogSql();
                if (args == "-ttfs")
                    obj = ArgsType.createTtfs();
                if (args == "-q")
                    obj = ArgsType.createQuietMode();
            }
            return obj;
        }

        private static string tryGetExtension(string fileName)
        {
            // The dot must not be the first character: ".grs" yields null and counts as no
            // extension, "a.grs" yields "grs", and "a." yields an empty extension, which
            // isFileName still reports as a file name.
            int dotIndex = fileName.LastIndexOf('.');
            if (dotIndex > 0)
                return fileName.Substring(dotIndex + 1);
            else
                return null;
        }

        public static bool isFileName(string args)
        {
            return tryGetExtension(args) != null;
        }

        public static bool getRepositoryStatus(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                string s = args[i];
                if (s != null && isRepository(s))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only for the repository type; every other kind known here yields false, and
        /// a kind outside that list throws.
        /// </summary>
        private static bool isRepository(string argCur)
        {
            ArgsType type = getArgsType(argCur);
            if (type.isRepository())
                return true;
            if (!type.isGrs() && !type.isUfn() && !type.isDb() && !type.isLang() && !type.isUnknown() && !type.isUserMode() && !type.isLogSql() && !type.isTtfs() && !type.isConfig() && !type.isQuietMode() && !type.isConfReadOnly())
            {
                throw Err.err();
            }
            else
            {
                return false;
            }
        }

        public static string tryGetDbNameFromArgs(string[] args)
        {
            // The loop stops one short of the end because each argument is paired with the one
            // after it; e.g. {"-d", "mydb"} gives "mydb", while {"-d", "-l"} or a trailing "-d"
            // gives null. The first match wins.
            for (int i = 0; i < args.Length - 1; i++)
            {
                string s = args[i];
                if (s != null)
                {
                    ArgsType argstype = getArgsType(s);
                    string s1 = args[i + 1];
                    string s2 = tryGetDbNameFromArgs(s1, argstype);
                    if (s2 != null)
                        return s2;
                }
            }

            return null;
        }

        private static string tryGetDbNameFromArgs(string sOrNull, ArgsType type)
        {
            if (sOrNull != null)
            {
                ArgsType argstype = getArgsType(sOrNull);
                // The value is accepted only when the following argument is itself unclassified,
                // so a flag or a known file type right after -d is not taken as a database name.
                if (type.isDb() && argstype.isUnknown())
                    return sOrNull;
                if (!type.isGrs() && !type.isUfn() && !type.isDb() && !type.isLang() && !type.isUnknown() && !type.isRepository() && !type.isUserMode() && !type.isLogSql() && !type.isTtfs() && !type.isConfig() && !type.isQuietMode() && !type.isConfReadOnly())
                    throw Err.err();
            }
            return null;
        }

        public static string tryGetLangNameFromArgs(string[] args)
        {
            // Same pairing as for the database name, keyed on the -l flag; the first language
            // value found is returned.
            for (int i = 0; i < args.Length - 1; i++)
            {
                string s = args[i];
                if (s != null)
                {
                    ArgsType argstype = getArgsType(s);
                    string s1 = args[i + 1];
                    string s2 = tryGetLangNameFromArgs(s1, argstype);
                    if (s2 != null)
                        return s2;
                }
            }

            return null;
        }

        private static string tryGetLangNameFromArgs(string sOrNull, ArgsType type)
        {
            if (sOrNull != null)
            {
                ArgsType argstype = getArgsType(sOrNull);
                if (type.isLang() && argstype.isUnknown())
                    return sOrNull;
                if (!type.isGrs() && !type.isUfn() && !type.isDb() && !type.isUnknown() && !type.isLang() && !type.isRepository() && !type.isUserMode() && !type.isLogSql() && !type.isTtfs() && !type.isConfig() && !type.isQuietMode() && !type.isConfReadOnly())
                    throw Err.err();
            }
            return null;
        }

        public static ArgsDirs getTtfsFromArgs(string[] args)
        {
            ArgsDirs argsdirs = ArgsDirs.EMPTY;
            // Unlike the name lookups, every -ttfs occurrence contributes, and their directory
            // lists are concatenated in argument order.
            for (int i = 0; i < args.Length - 1; i++)
            {
                string s = args[i];
                if (s != null)
                {
                    ArgsType argstype = getArgsType(s);
                    string s1 = args[i + 1];
                    ArgsDirs argsdirs1 = tryGetTtfsFromArgs(s1, argstype);
                    if (argsdirs1 != null)
                        argsdirs = argsdirs.concat(argsdirs1);
                }
            }

            return argsdirs;
        }

        private static ArgsDirs tryGetTtfsFromArgs(string sOrNull, ArgsType type)
        {
            if (sOrNull != null)
            {
                ArgsType argstype = getArgsType(sOrNull);
                if (type.isTtfs() && argstype.isUnknown())
                    return getArgsDirs(sOrNull);
                if (!type.isGrs() && !type.isUfn() && !type.isDb() && !type.isTtfs() && !type.isLang() && !type.isUnknown() && !type.isRepository() && !type.isUserMode() && !type.isLogSql() && !type.isConfig() && !type.isQuietMode() && !type.isConfReadOnly())
                    throw Err.err();
            }
            return null;
        }

        private static ArgsDirs getArgsDirs(string arg)
        {
            ArgsDirs argsdirs = ArgsDirs.EMPTY;
            int pos = 0;
            // Splits on semicolons, keeping only pieces longer than one character. For "ab;;cd":
            // the piece "ab" (length 2) is added, the empty piece between the semicolons is
            // skipped, pos ends at 4 and the tail "cd" is added because 4 < 5.
            for (int semicollon = arg.IndexOf(';', pos); semicollon != -1; semicollon = arg.IndexOf(';', pos))
            {
                if (semicollon - pos > 1)
                    argsdirs = argsdirs.add(arg.Substring(pos, semicollon - pos));
                pos = semicollon + 1;
            }

            // The tail after the last semicolon is kept only when at least two characters remain,
            // matching the length rule inside the loop.
            if (pos < arg.Length - 1)
                argsdirs = argsdirs.add(arg.Substring(pos));
            return argsdirs;
        }

        public static ArgsValue getArgValue(string[] args)
        {
            // Both switches start off and are only ever turned on, so their position and
            // repetition in the arguments do not matter.
            ArgsValue argsvalue = ArgsValue.create(false, false);
            for (int i = 0; i < args.Length; i++)
            {
                string s = args[i];
                if (s != null)
                    argsvalue = updateRes(argsvalue, getArgsType(s));
            }

            return argsvalue;
        }

        private static ArgsValue updateRes(ArgsValue res, ArgsType type)
        {
            if (type.isUserMode())
                res = res.setUserMode(true);
            else if (type.isLogSql())
                res = res.setLogSql(true);
            else
            if (!type.isGrs() && !type.isUfn() && !type.isDb() && !type.isLang() && !type.isUnknown() && !type.isRepository() && !type.isTtfs() && !type.isConfig() && !type.isQuietMode() && !type.isConfReadOnly())
                throw Err.err();
            return res;
        }

        public static ConfigInfo getConfigInfoFromArgs(string[] args, string defConfigPath)
        {
            // Defaults are the given path in read-write mode; arguments are applied left to right,
            // so later ones win where they touch the same setting.
            ConfigInfo configinfo = ConfigInfo.create(defConfigPath, ConfigMode.createReadWrite(), true);
            for (int i = 0; i < args.Length; i++)
            {
                string s1 = args[i];
                if (s1 != null)
                    configinfo = updateConfigInfo(configinfo, s1);
            }

            return configinfo;
        }

        private static ConfigInfo updateConfigInfo(ConfigInfo config, string argCur)
        {
            ArgsType type = getArgsType(argCur);
            // Naming a .conf file turns quiet mode off while -q turns it on, so {"-q", "x.conf"}
            // ends not quiet and {"x.conf", "-q"} ends quiet; -confReadOnly switches the mode to
            // read-only whatever its position.
            if (type.isConfig())
                config = config.setConfigFile(argCur).setQuietMode(false);
            else
            if (type.isQuietMode())
                config = config.setQuietMode(true);
            else
            if (type.isConfReadOnly())
                config = config.setConfigMode(ConfigMode.createReadOnly());
            else
            if (!type.isGrs() && !type.isUfn() && !type.isDb() && !type.isUnknown() && !type.isLang() && !type.isRepository() && !type.isUserMode() && !type.isLogSql() && !type.isTtfs() && !type.isLang())
                throw Err.err();
            return config;
        }
    }
}
