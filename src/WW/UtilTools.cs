/*
 * Static helpers for parsing delimited strings from table data into numbers, vectors, typed pairs
 * and grids, and for joining int arrays back into strings. They also convert between world
 * positions on the ground plane and integer map coordinates, using fixed scale and offset fields.
 * The map-to-world direction adds a per-story offset taken from GameData during story fights.
 * Other helpers build delegates or call methods by class and method name through reflection,
 * adjust UI buttons and layers, and pick random names or check sensitive words from cached tables.
 * Those tables must be loaded into GameData first, except system_tips, which getTipsStr loads the
 * first time it is needed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace WW
{
    public static class UtilTools
    {
        /// <summary>
        /// With singleScale, one world unit becomes 1 / 0.1 × 3 = 30 map units on each axis.
        /// </summary>
        private static float scaleX = 0.1f;
        private static float scaleY = 0.1f;
        private static float singleScale = 3f;
        private static float mapXScale = 18;
        private static float mapYScale = 34;
        /// <summary>
        /// World-space offsets added before scaling, so that world (-0.9, 1.7) maps to map (0, 0).
        /// </summary>
        private static float mapX = 0.9f;
        private static float mapY = 1.7f;
        /// <summary>
        /// Lazily filled cache of system_tips keyed by Key. It stays null until the first call to
        /// getTipsStr.
        /// </summary>
        private static Dictionary<string, system_tips> tipsData = null;

        public static bool IsEnumDefined(Type enumType, int value)
        {
            // The unboxing cast to int below needs the enum's underlying type to be int; any other
            // underlying type throws InvalidCastException.
            var enumValue = (Enum)Enum.ToObject(enumType, value);
            var underlyingType = Enum.GetUnderlyingType(enumType);
            // True only if value names a defined member and converting it back gives the same
            // number.
            return Enum.IsDefined(enumType, enumValue) && ((int)Convert.ChangeType(enumValue, underlyingType)) == value;
        }

        public static Vector3 getDisVec3(GameObject itGOB, Vector3 v3, float width, float height)
        {
            // Moves the origin to the screen centre, using integer halves of the screen size. For
            // example, on a 1920×1080 screen, (100, 50) becomes (-860, -490).
            v3.x -= Screen.width / 2;
            v3.y -= Screen.height / 2;
            Vector3 v3Dis = v3;
            // Compares the centred x with the full screen width. When the sum goes past it, the
            // box is moved left by its own width.
            if (v3Dis.x + width > Screen.width)
            {
                v3Dis.x -= width;
            }

            // Only a point below the bottom edge (y under -540 on a 1080-high screen) is raised by
            // height. Other points keep the centred y.
            if ((int)v3.y < -(Screen.height / 2))
            {
                v3Dis.y = v3.y + height;
            }
            else
            {
                v3Dis.y = v3.y;
            }

            return v3Dis;
        }

        public static Vector3 getMouseVector3()
        {
            Vector3 v3 = new Vector3(0, 0, 0);

            // On Android and iPhone the position is read only while at least one touch is down;
            // otherwise (0,0,0) is returned. On other platforms the mouse position is always
            // returned.
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                if (Input.touchCount > 0)
                {
                    v3.x = Input.mousePosition.x;
                    v3.y = Input.mousePosition.y;
                    foreach (Touch touch in Input.touches)
                    {
                    }
                }
            }
            else
            {
                v3.x = Input.mousePosition.x;
                v3.y = Input.mousePosition.y;
            }

            return v3;
        }

        public static int[,] splitMapInt(string str, char split1, char split2)
        {
            // The column count comes from the first row. Every later row needs at least that many
            // ints, or the copy throws IndexOutOfRangeException, and any extra ints are ignored.
            string[] arrStr = UtilTools.splitStrs(str, split1);
            int[] arrInt = UtilTools.splitInts(arrStr[0], split2);
            int sizeA = arrStr.Length;
            int sizeB = arrInt.Length;
            int[,] arr = new int[sizeA, sizeB];
            for (int i = 0; i < sizeA; i++)
            {
                int[] ints = UtilTools.splitInts(arrStr[i], split2);
                for (int j = 0; j < sizeB; j++)
                {
                    arr[i, j] = ints[j];
                }
            }

            int multiplier = 3; // 每个元素将被扩展为3x3
            // Each cell becomes a 3×3 block. For example, a 2×2 grid becomes 6×6, and cell (0,1)
            // fills rows 0–2 and columns 3–5.
            int[,] newArr = new int[sizeA * multiplier, sizeB * multiplier];

            for (int i = 0; i < sizeA; i++)
            {
                for (int j = 0; j < sizeB; j++)
                {
                    int currentValue = arr[i, j];

                    // 填充新数组以扩展3x3
                    for (int k = 0; k < multiplier; k++)
                    {
                        for (int l = 0; l < multiplier; l++)
                        {
                            newArr[i * multiplier + k, j * multiplier + l] = currentValue;
                        }
                    }
                }
            }

            return newArr;
        }

        public static string[] splitStrs(this string info, char split = ',', StringSplitOptions option = StringSplitOptions.RemoveEmptyEntries)
        {
            // RemoveEmptyEntries is the default, so "1,,2" gives ["1","2"]. A null string throws
            // NullReferenceException.
            return info.Split(new char[] { split }, option);
        }

        public static List<int[]> splitListIntArr(string info, char split1 = '|', char split2 = '#')
        {
            List<int[]> arrLis = new List<int[]>();

            // Outer entries are split by split1 and inner ones by split2. For example, "1#2|3#4"
            // gives [[1,2],[3,4]].
            string[] arrStr = splitStrs(info, split1);
            foreach (string s in arrStr)
            {
                int[] arrInt = splitInts(s, split2);
                arrLis.Add(arrInt);
            }

            return arrLis;
        }

        public static int[] splitInts(this string info, char split = ',', StringSplitOptions option = StringSplitOptions.RemoveEmptyEntries)
        {
            // int.Parse throws FormatException on any entry that is not an integer.
            return Array.ConvertAll<string, int>(splitStrs(info, split, option), s => int.Parse(s));
        }
         



        // 将鼠标坐标映射到Map坐标
        public static Vector2 mouseXYToMapXY(Vector3 fromXY)
        {
            // Uses x and z, which treats the world position as a point on the ground plane.
            return UtilTools.mouseXYToMapXY(fromXY.x, fromXY.z);
        }
          
        // 将鼠标坐标映射到Map坐标
        public static Vector2 mouseXYToMapXY(Vector2 fromXY)
        {
            return UtilTools.mouseXYToMapXY(fromXY.x, fromXY.y);
        }

        // 将鼠标坐标映射到地图坐标
        public static Vector2 mouseXYToMapXY(float fromX, float fromY, float moveX = 0, float moveY = 0)
        {
            // The moveX and moveY parameters are not read here.
            float x = fromX + mapX;

            float y = 0;

            if (fromY > 0)
            {
                y = mapY - fromY;
            }
            else
            {
                y = mapY - fromY;
            }


            // Example: world (0.1, 0.7) gives x = 1.0 and y = 1.7 − 0.7 = 1.0, and each scales by
            // 1 / 0.1 × 3 = 30 to give map (30, 30). The y axis is flipped.
            int tox = Mathf.RoundToInt(x / scaleX * singleScale);
            int toy = Mathf.RoundToInt(y / scaleY * singleScale);
            return new Vector2(tox, toy);
        }

        // 将地图坐标映射到鼠标坐标
        public static Vector2 mapXYToMouseXY(Vector2 fromXY)
        {
            return UtilTools.mapXYToMouseXY(fromXY.x, fromXY.y);
        }

        public static Vector2 mapXYToMouseXY(float fromX, float fromY, float moveX = 0, float moveY = 0)
        {
            // Inverse of mouseXYToMapXY. Map (30, 30) gives x = 30 × 0.1 / 3 − 0.9 = 0.1.
            float x = fromX * scaleX / singleScale - mapX;

            float y = 0;

            // Map y above 34 × 3 = 102 is only scaled, without the flip about mapY. Below that, 30
            // gives −(1.0 − 1.7) = 0.7, which round-trips back to world 0.7.
            if (fromY > mapYScale * singleScale)
            {
                y = fromY * scaleY / singleScale;
            }
            else
            {
                y = fromY * scaleY / singleScale;
                y = -(y - mapY);
            }

            if (GameVariable.storyFight)
            {
                // getTableByID<T> queries the database on a cache miss. The story row for
                // storyCurrentId must exist, because its offset is read with no null check.
                info_story data = GameData.getInstance.getTableByID<info_story>(TABLE_NAME.info_story, GameVariable.storyCurrentId);
                // The offset's x and z are added to the result's x and y, which are ground-plane
                // coordinates.
                moveX = data.FUCoordinateOff.x;
                moveY = data.FUCoordinateOff.z;

                x += moveX;
                y += moveY;
            }


            return new Vector2(x, y);
        }
        public static Vector3 mapToVec3(float fromX, float fromY)
        {
            // Places the converted point on the ground plane at y = 0.
            Vector2 toXY = mapXYToMouseXY(fromX, fromY);
            return new Vector3(toXY.x, 0, toXY.y);
        }
        public static string quKouHaoVector3(Vector3 vec)
        {
            // Strips the parentheses from Vector3's string form and leaves the comma-separated
            // components.
            string str = vec.ToString();
            str = str.Replace("(", "");
            str = str.Replace(")", "");

            return str;
        }
        public static Vector3 splitVector3(this string info, char split = ',', StringSplitOptions option = StringSplitOptions.RemoveEmptyEntries)
        {
            // Floats are parsed with the invariant culture. With fewer than three values the
            // result is the zero vector; values past the third are ignored.
            float[] m_f = splitFloats(info, split, option);
            if (m_f != null && m_f.Length >= 3)
            {
                return new Vector3(m_f[0], m_f[1], m_f[2]);
            }
            return new Vector3(0, 0, 0);
        }

        public static Vector3 splitVector3Ver(string info, char split = '|', StringSplitOptions option = StringSplitOptions.RemoveEmptyEntries)
        {
            float[] m_f = splitFloats(info, split, option);
            if (m_f != null && m_f.Length >= 3)
            {
                return new Vector3(m_f[0], m_f[1], m_f[2]);
            }
            return new Vector3(0, 0, 0);
        }

        public static Quaternion splitQuaternion4(string info, char split = ',', StringSplitOptions option = StringSplitOptions.RemoveEmptyEntries)
        {
            float[] m_f = splitFloats(info, split, option);
            if (m_f != null && m_f.Length >= 4)
            {
                return new Quaternion(m_f[0], m_f[1], m_f[2], m_f[3]);
            }
            // The fallback is all zeros, not the identity rotation.
            return new Quaternion(0, 0, 0, 0);
        }

        public static Vector4 splitVector4Ver(string info, char split = '|', StringSplitOptions option = StringSplitOptions.RemoveEmptyEntries)
        {
            float[] m_f = splitFloats(info, split, option);
            if (m_f != null && m_f.Length >= 4)
            {
                return new Vector4(m_f[0], m_f[1], m_f[2], m_f[3]);
            }
            // The three-argument constructor leaves w at 0, so the fallback is (0,0,0,0).
            return new Vector4(0, 0, 0);
        }

        public static Vector4 splitVector4(string info, char split = ',', StringSplitOptions option = StringSplitOptions.RemoveEmptyEntries)
        {
            float[] m_f = splitFloats(info, split, option);
            if (m_f != null && m_f.Length >= 4)
            {
                return new Vector4(m_f[0], m_f[1], m_f[2], m_f[3]);
            }
            return new Vector4(0, 0, 0);
        }

        public static bool[] splitBools(string info, char split = ',', StringSplitOptions option = StringSplitOptions.RemoveEmptyEntries)
        {
            // Only an entry that is exactly "1" becomes true; "true", "2" and any other text
            // become false.
            return Array.ConvertAll<string, bool>(splitStrs(info, split, option), s => s == "1");
        }

        public static long[] splitLongs(string info, char split = ',', StringSplitOptions option = StringSplitOptions.RemoveEmptyEntries)
        {
            return Array.ConvertAll<string, long>(splitStrs(info, split, option), s => long.Parse(s));
        }

        public static float[] splitFloats(string info, char split = ',', StringSplitOptions option = StringSplitOptions.RemoveEmptyEntries)
        {
            // The invariant culture keeps "1.5" parsing the same on devices whose locale uses a
            // comma as the decimal mark.
            return Array.ConvertAll<string, float>(splitStrs(info, split, option), s => float.Parse(s, CultureInfo.InvariantCulture));
        }

        public static double[] splitDoubles(string info, char split = ',', StringSplitOptions option = StringSplitOptions.RemoveEmptyEntries)
        {
            return Array.ConvertAll<string, double>(splitStrs(info, split, option), s => double.Parse(s, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Needs at least two entries, or indexing throws. The first value is cast to int as the
        /// type, so "2.9|1.5" with float gives type 2 and value 1.5. Any T other than int, bool,
        /// long, float or double returns null.
        /// </summary>
        public static TypeValue splitTypeValueSingle<T>(string info, char split1 = '|')
        {
            Type key = typeof(T);

            if (key == typeof(int))
            {
                int[] arrInt = splitInts(info, split1);
                return new TypeValue(arrInt[0], arrInt[1]);
            }
            else if (key == typeof(bool))
            {
                int[] arrInt = splitInts(info, split1);
                // For bool, the second entry counts as true only when it equals 1.
                return new TypeValue(arrInt[0], arrInt[1] == 1);
            }
            else if (key == typeof(long))
            {
                long[] arrLong = UtilTools.splitLongs(info, split1);
                return new TypeValue((int)arrLong[0], arrLong[1]);
            }
            else if (key == typeof(float))
            {
                float[] arrFloat = UtilTools.splitFloats(info, split1);
                return new TypeValue((int)arrFloat[0], arrFloat[1]);
            }
            else if (key == typeof(double))
            {
                double[] arrDouble = UtilTools.splitDoubles(info, split1);
                return new TypeValue((int)arrDouble[0], arrDouble[1]);
            }
            return null;
        }

        /// <summary>
        /// Same two-level split as splitListIntArr, but the inner entries stay strings.
        /// </summary>
        public static List<string[]> splitListStrArr(string info, char split1 = '|', char split2 = '#')
        {
            List<string[]> arrLis = new List<string[]>();

            string[] arrStr = splitStrs(info, split1);
            foreach (string s in arrStr)
            {
                string[] arrInt = splitStrs(s, split2);
                arrLis.Add(arrInt);
            }

            return arrLis;
        }

        public static List<TypeValueArray> splitTypeValueArrayList(string info, char split1 = '|', char split2 = '#')
        {
            List<TypeValueArray> arrLis = new List<TypeValueArray>();

            string[] arrStr = splitStrs(info, split1);
            foreach (string s in arrStr)
            {
                // Each outer entry, split by split2, becomes one TypeValueArray.
                TypeValueArray xx = splitTypeValueArray(s, split2);
                if (xx != null)
                {
                    arrLis.Add(xx);
                }
            }

            return arrLis;
        }

        public static TypeValueArray splitTypeValueArray(string info, char split1 = '|')
        {
            return new TypeValueArray(UtilTools.splitStrs(info, split1));
        }

        public static List<TypeValueFloat> splitTypeValueFloat(string info, char split1 = '|', char split2 = '#')
        {
            List<TypeValueFloat> arr = new List<TypeValueFloat>();
            string[] arrStr = splitStrs(info, split1);
            foreach (string s in arrStr)
            {
                // Each outer entry, split by split2, becomes one TypeValueFloat built from all its
                // floats.
                TypeValueFloat tmp = splitTypeValueFloatSingle(s, split2);
                if (tmp != null)
                {
                    arr.Add(tmp);
                }
            }

            return arr;
        }

        public static TypeValueFloat splitTypeValueFloatSingle(string info, char split1 = '|')
        {
            if (info == null)
            {
                return null;
            }
            return new TypeValueFloat(UtilTools.splitFloats(info, split1));
        }

        /// <summary>
        /// Example with T = int: "3#100|4#5" gives two pairs, (3, 100) and (4, 5). Entries for
        /// which splitTypeValueSingle returns null are dropped.
        /// </summary>
        public static List<TypeValue> splitTypeValue<T>(string info, char split1 = '|', char split2 = '#')
        {
            List<TypeValue> arrLis = new List<TypeValue>();

            string[] arrStr = splitStrs(info, split1);
            foreach (string s in arrStr)
            {
                TypeValue tmp = splitTypeValueSingle<T>(s, split2);
                if (tmp != null)
                {
                    arrLis.Add(tmp);
                }
            }

            return arrLis;
        }

        public static System.Delegate AddListenerEventMono<T>(string className, string methodName)
        {
            // Type.GetType with a plain name finds types only in the calling assembly or mscorlib.
            // If no object of that type is loaded in the scene, obj is null and the next line
            // throws.
            object obj = GameObject.FindObjectOfType(Type.GetType(className));
            // GetMethod finds public methods only. It throws AmbiguousMatchException when the name
            // is overloaded.
            System.Reflection.MethodInfo methodInfo = obj.GetType().GetMethod(methodName);
            // The delegate is bound to the scene object, and the method's signature must be
            // compatible with T or CreateDelegate throws.
            Delegate dele = Delegate.CreateDelegate(typeof(T), obj, methodInfo);

            return dele;
        }

        public static System.Delegate AddListenerEvent<T>(string className, string methodName)
        {
            // Each call creates a new instance through the parameterless constructor and binds the
            // delegate to it.
            object obj = Activator.CreateInstance(Type.GetType(className));
            System.Reflection.MethodInfo methodInfo = obj.GetType().GetMethod(methodName);
            Delegate dele = Delegate.CreateDelegate(typeof(T), obj, methodInfo);
            return dele;
        }

        public static object GetMonthod(string className, string methodName, object[] _parameters)
        {
            object obj = Activator.CreateInstance(Type.GetType(className));
            System.Reflection.MethodInfo methodInfo = obj.GetType().GetMethod(methodName);
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public;
            object _target = obj;
            object[] _args = _parameters;
            // Invokes the method on a new instance with the given arguments and returns its
            // result, which is null for a void method.
            object _returnValue = methodInfo.Invoke(_target, flags, Type.DefaultBinder, _args, null);
            return _returnValue;
        }

        public static Dictionary<object, object> ConvertFromObject(object obj)
        {
            // Only an exact Dictionary<object, object> is returned. Any other type, including
            // other dictionary types, gives null.
            if (obj is Dictionary<object, object>)
                return (Dictionary<object, object>)obj;
            return null;
        }

        public static int getMaxPage(int Count, int A_single_page)
        {
            int max_page = 1;
            // Examples with a page size of 5: 10 items give 2 pages, 11 give 3, and 0 gives 1. A
            // page size of 0 throws DivideByZeroException.
            if (Count > 0 && Count % A_single_page == 0)
            {

                max_page = Count / A_single_page;
            }
            else
            {

                max_page = Count / A_single_page + 1;
            }
            return max_page;
          
        }

        //设置一个物体及子物体图层的方法
        public static void setLayer(GameObject gob, layer setlayer)
        {
            //获得物体下面所有子物体
            Transform[] allChildren = gob.GetComponentsInChildren<Transform>();
            Log.warn("all " + allChildren.Length);

            //遍历前面获取的所有子物体的数组、赋值图层
            foreach (Transform child in allChildren)
            {
                Log.warn("setLayer " + child.name + " " + child.gameObject.layer);
                // Unity layers range from 0 to 31. The children array includes gob itself but
                // leaves out inactive children.
                child.gameObject.layer = (int)setlayer;
                Log.warn("setLayer2 " + child.name + " " + child.gameObject.layer);
            }
        }
        public static string getRandName(sex_type sex)
        {
            string str = "";
            //创建随机数
            System.Random random = new System.Random();

            if (sex == sex_type.lady)
            {
                // Depends on the name tables being loaded already. An empty table makes Next(1, 0)
                // throw ArgumentOutOfRangeException.
                Dictionary<int, IReadSql> info_role_name_Women = GameData.getInstance.getTableAllData<info_role_name_women>(TABLE_NAME.info_role_name_women);
                
                // The upper bound is exclusive, so keys from 1 to Count − 1 are drawn. If the
                // drawn key is absent, this part of the name stays empty.
                int randKey = random.Next(1, info_role_name_Women.Count);
                if (info_role_name_Women.ContainsKey(randKey))
                {
                    str = ((info_role_name_women)info_role_name_Women[randKey]).Name;
                }

            }
            else
            {
                Dictionary<int, IReadSql> info_role_name_Man = GameData.getInstance.getTableAllData<info_role_name_man>(TABLE_NAME.info_role_name_man);
                int randKey = random.Next(1, info_role_name_Man.Count);
                if (info_role_name_Man.ContainsKey(randKey))
                {
                    str = ((info_role_name_man)info_role_name_Man[randKey]).Name;
                }

            }
            
            Dictionary<int, IReadSql> info_role_name_First = GameData.getInstance.getTableAllData<info_role_name_first>(TABLE_NAME.info_role_name_first);
            int randKey2 = random.Next(1, info_role_name_First.Count);
            
            if (info_role_name_First.ContainsKey(randKey2))
            {
                // The first-name part goes in front of the part that depends on sex.
                str = ((info_role_name_first)info_role_name_First[randKey2]).Name + str;
            }

            Log.warn(str);
            return str;
        }
        public static bool checkSensitive(string str)
        {
            bool able = true;
            Dictionary<int, IReadSql> system_word_sensitive = GameData.getInstance.getTableAllData<system_word_sensitive>(TABLE_NAME.system_word_sensitive);
            // A case-sensitive substring test against every word. The first match shows the tip
            // and returns false, and an empty or unloaded table lets every string pass.
            foreach (IReadSql obj in system_word_sensitive.Values)
            {
                system_word_sensitive reqData = (system_word_sensitive)obj;
                if (str.Contains(reqData.Name))
                {
                    UtilTips.showSysTips("wordSensitiveTips");
                    return false;
                }
               
            }
            return able;
        }
        public static system_tips getTipsStr(string key)
        {
            if (tipsData == null)
            {
                // Runs only once. A duplicate Key in system_tips makes Add throw
                // ArgumentException.
                GameData.getInstance.loadTableAll<system_tips>(TABLE_NAME.system_tips);
                tipsData = new Dictionary<string, system_tips>();

                Dictionary<int, IReadSql> data = GameData.getInstance.getTableAllData<system_tips>(TABLE_NAME.system_tips);
                foreach (IReadSql obj in data.Values)
                {
                    system_tips reqData = (system_tips)obj;
                    tipsData.Add(reqData.Key, reqData);
                }
            }

            // Throws KeyNotFoundException for a key with no row.
            return tipsData[key];
        }

        public static void addComponentScrollView(GameObject itRoot)
        {
            // Covers itRoot and its active descendants, adding a UIDragScrollView to each one that
            // lacks it.
            Transform[] arrTramnsform = itRoot.GetComponentsInChildren<Transform>();
            foreach (Transform s in arrTramnsform)
            {
                if (s.GetComponent<UIDragScrollView>()==null)
                {
                    s.gameObject.AddComponent<UIDragScrollView>();
                }
                
            }

        }

       

        public static bool checkStrNull(this string str)
        {
            // True for null or "". A string of spaces counts as not empty.
            if (str == null || str == "" || str.Length==0)
            {
                return true;
            }
            return false;
        }
        //将二维数组类型的数据转化为字符串
        public static string getStrByIntArr(List<int[]> list, char ver, char ver2)
        {
            string str = null;
            foreach (int[] arr in list)
            {
                string tmpStr = null;
                foreach (int val in arr)
                {
                    if (tmpStr == null)
                    {
                        tmpStr = val.ToString();
                    }
                    else
                    {
                        tmpStr = tmpStr + ver2.ToString() + val;
                    }
                }

                if (str == null)
                {
                    str = tmpStr.ToString();
                }
                else
                {
                    str = str + ver.ToString() + tmpStr;
                }
            }

            return str;
        }

        //将数组类型的数据转化为字符串
        public static string getStrByIntArr(int[] intArr, char ver)
        {
            // For example, [1,2,3] with ',' gives "1,2,3", and an empty array gives null.
            string str = null;
            foreach (int val in intArr)
            {
                if (str == null)
                {
                    str = val.ToString();
                }
                else
                {
                    str = str + ver.ToString() + val;
                }
            }

            return str;
        }

        /// <summary>
        /// Marks the button as selected: the Image is hidden, child 0 is shown and the colour from
        /// the hex string is applied to the Text on child 1. The button needs at least two children
        /// laid out this way.
        /// </summary>
        public static void BUTChoose(Button MyZuBut, string text)
        {
            MyZuBut.GetComponent<Image>().enabled = false;
            MyZuBut.transform.GetChild(0).gameObject.SetActive(true);
            MyZuBut.transform.GetChild(1).GetComponent<Text>().color = GameColor.HexToColor(text);
        }

        public static void BUTWeiChoose(Button MyZuBut, string text)
        {
            // The reverse of BUTChoose: the Image is shown, child 0 is hidden and the label is
            // recoloured.
            MyZuBut.GetComponent<Image>().enabled = true;
            MyZuBut.transform.GetChild(0).gameObject.SetActive(false);
            MyZuBut.transform.GetChild(1).GetComponent<Text>().color = GameColor.HexToColor(text);
        }

           

        public static void BUTChoose(Button MyZuBut, string text, string nameBut)
        {
            MyZuBut.GetComponent<Image>().enabled = false;
            MyZuBut.transform.GetChild(0).gameObject.SetActive(true);
            MyZuBut.transform.GetChild(1).GetComponent<Text>().color = GameColor.HexToColor(text);
            // Same as the two-argument overload, and also replaces the label text.
            MyZuBut.transform.GetChild(1).GetComponent<Text>().text = nameBut;
        }

        public static void BUTWeiChoose(Button MyZuBut, string text, string nameBut)
        {
            MyZuBut.GetComponent<Image>().enabled = true;
            MyZuBut.transform.GetChild(0).gameObject.SetActive(false);
            MyZuBut.transform.GetChild(1).GetComponent<Text>().color = GameColor.HexToColor(text);
            // Same as the two-argument overload, and also replaces the label text.
            MyZuBut.transform.GetChild(1).GetComponent<Text>().text = nameBut;
        }
    }
}
