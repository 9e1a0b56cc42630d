/*
 * Looks up localized text by id in DBMorelanguage and returns the column chosen by idTyep; the
 * getTranslationStrId overloads forward to GetValue and can format the result.
 */
using System;

namespace WW{
    public class GameMoreLanguage
    {
        /// <summary>
        /// 0 selects the chinese column and 1 the english one; any other value makes GetValue
        /// return an empty string.
        /// </summary>
        private static int idTyep = 0;

        public static String getTranslationStrId(int id)
        {
            return GetValue(id);
        }

        /// <summary>
        /// A call with a single string argument binds here rather than to the params overload, so
        /// that string becomes the fallback for a missing id, not a format argument.
        /// </summary>
        public static String getTranslationStrId(int id, String str)
        {
            return GetValue(id, str);

        }

        public static String getTranslationStrId(int id, params object[] args)
        {
            if (args == null || args.Length == 0)
            {
                return GetValue(id);
            }

            // Example: text "Level {0}" with args 5 gives "Level 5"; placeholders that do not
            // match args make string.Format throw FormatException.
            return string.Format(GetValue(id), args);
        }

        public static String GetValue(int id)
        {
            if (DBMorelanguage.Get(id) != null)
            {
                DBMorelanguage db = DBMorelanguage.Get(id);
                if (idTyep == 0)
                {
                    return db.chinese;
                }
                else if (idTyep == 1)
                {
                    return db.english;
                }
            }
            else
            {
                Log.error("多语言错误" + id);
                // A missing id returns a visible marker followed by the id instead of throwing.
                return "多语言错误" + id;
            }
            return "";
        }

        public static String GetValue(int id,string str)
        {
            if (DBMorelanguage.Get(id) != null)
            {
                DBMorelanguage db = DBMorelanguage.Get(id);
                if (idTyep == 0)
                {
                    return db.chinese;
                }
                else if (idTyep == 1)
                {
                    return db.english;
                }
            }
            else
            {
                Log.error("多语言错误" + id);
                // In this overload, a missing id returns the caller's str.
                return str;
            }
            return "";
        }

    }

}
