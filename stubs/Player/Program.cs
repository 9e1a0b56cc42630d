// The player program (no Unity here): registers the scene table, loads a scene and runs frames; stdin commands click, drag, type, send, stick, tap, wait, print, quit.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Player
{
    public static class Program
    {
        static readonly ConcurrentQueue<string> commands = new ConcurrentQueue<string>();
        static volatile bool inputEnded;
        static bool quit;

        public static int Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            LoadGameAssembly();
            string table = Path.Combine(AppContext.BaseDirectory, "scenes.txt");
            if (File.Exists(table)) RegisterScenes(table);
            string scene = args.Length > 0 ? args[0] : SceneRegistry.NameAt(0);
            if (scene == null) { Console.Error.WriteLine("usage: Player <SceneName>"); return 2; }
            SceneManager.sceneLoaded += (s, mode) => Console.Out.WriteLine("[scene] " + s.name);
            SceneManager.LoadScene(scene);
            // Input is read once the scene's first frame has run.
            EngineHost.Step();

            Thread reader = new Thread(ReadInput);
            reader.IsBackground = true;
            reader.Start();

            while (!quit && !EngineHost.QuitRequested)
            {
                string line;
                if (commands.TryDequeue(out line))
                {
                    try { Execute(line); }
                    catch (Exception e) { Console.Out.WriteLine("[player] error: " + e.Message); }
                    if (quit) break;
                    EngineHost.Step();
                    continue;
                }
                if (inputEnded && commands.IsEmpty) break;
                EngineHost.RunFor(1.0 / EngineHost.FrameRate);
            }
            EngineHost.Shutdown();
            Console.Out.Flush();
            // The player's end ends the game's own threads too (the HTTP one is not a background thread).
            Environment.Exit(0);
            return 0;
        }

        // Makes sure the game's scripts are loaded so scene tables can name their types.
        static void LoadGameAssembly()
        {
            try { Assembly.Load("Assembly-CSharp"); }
            catch (Exception e) { Console.Out.WriteLine("[player] could not load the game assembly: " + e.Message); }
        }

        // Reads a scene table file (see scenes.txt) into the engine's scene registry; returns the number of scenes.
        public static int RegisterScenes(string path)
        {
            return SceneRegistry.LoadTable(path);
        }

        static void ReadInput()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null) commands.Enqueue(line);
            inputEnded = true;
        }

        // ---- commands ----

        public static void Execute(string raw)
        {
            string line = raw.Trim();
            if (line.Length == 0 || line.StartsWith("#")) return;
            string cmd = Word(ref line);
            EngineHost.RunStarts();
            switch (cmd)
            {
                case "click": Click(Need(Word(ref line))); break;
                case "drag":
                    {
                        GameObject from = Need(Word(ref line));
                        GameObject to = Need(Word(ref line));
                        if (from != null && to != null) Drag(from, to);
                        break;
                    }
                case "type":
                    {
                        GameObject go = Need(Word(ref line));
                        if (go != null) TypeText(go, line);
                        break;
                    }
                case "wait":
                    {
                        double s;
                        if (!double.TryParse(line.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out s)) s = 1;
                        EngineHost.RunFor(s);
                        break;
                    }
                case "print":
                    {
                        string p = line.Trim();
                        if (p.Length == 0) { foreach (GameObject r in EngineHost.Roots()) if (r.activeInHierarchy) Print(r, 0); }
                        else { GameObject go = Need(p); if (go != null) Print(go, 0); }
                        break;
                    }
                case "send":
                    {
                        // An editor-wired button may call into a window it shows, so the object may be inactive.
                        string path = Word(ref line);
                        GameObject go = FindPath(path, true) ?? Need(path);
                        string method = Word(ref line);
                        if (go != null) Send(go, method, line.Length == 0 ? new string[0] : line.Split(' '));
                        break;
                    }
                case "stick":
                    {
                        // Holds the joystick at that path in a direction; "0 0" lets it go.
                        GameObject go = Need(Word(ref line));
                        float x = float.Parse(Word(ref line), System.Globalization.CultureInfo.InvariantCulture);
                        float y = float.Parse(Word(ref line), System.Globalization.CultureInfo.InvariantCulture);
                        if (go != null) go.GetComponent<ETCJoystick>().SetAxis(new Vector2(x, y));
                        break;
                    }
                case "tap":
                    {
                        // Presses the mouse for one frame at the object's point on the screen, as the main camera shows it.
                        GameObject go = Need(Word(ref line));
                        if (go == null) break;
                        Input.mousePosition = Camera.main.WorldToScreenPoint(go.transform.position);
                        Input.PressMouseButton(0);
                        EngineHost.Step();
                        Input.ReleaseMouseButton(0);
                        break;
                    }
                case "seed": UnityEngine.Random.InitState(int.Parse(line.Trim())); break;
                case "quit": quit = true; break;
                default: Console.Out.WriteLine("[player] unknown command: " + cmd); break;
            }
        }

        static string Word(ref string line)
        {
            line = line.TrimStart();
            int sp = line.IndexOf(' ');
            string w = sp < 0 ? line : line.Substring(0, sp);
            line = sp < 0 ? "" : line.Substring(sp + 1);
            return w;
        }

        // "Root/Child/..." from the scene roots (kept-on-load roots included); active objects only, without making placeholders.
        // "Name[n]" is the n-th (from 0) active sibling of that name.
        public static GameObject FindPath(string path, bool inactiveToo = false)
        {
            string[] parts = path.Trim('/').Split('/');
            List<GameObject> current = Named(new List<GameObject>(EngineHost.Roots()), parts[0], inactiveToo);
            for (int i = 1; i < parts.Length && current.Count > 0; i++)
            {
                List<GameObject> next = new List<GameObject>();
                foreach (GameObject g in current)
                {
                    List<GameObject> children = new List<GameObject>();
                    for (int k = 0; k < g.transform.childCount; k++) children.Add(g.transform.GetChild(k).gameObject);
                    next.AddRange(Named(children, parts[i], inactiveToo));
                }
                current = next;
            }
            return current.Count > 0 ? current[0] : null;
        }

        static List<GameObject> Named(List<GameObject> siblings, string part, bool inactiveToo)
        {
            int n = -1, open = part.LastIndexOf('[');
            if (part.EndsWith("]") && open > 0 && int.TryParse(part.Substring(open + 1, part.Length - open - 2), out n)) part = part.Substring(0, open);
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject g in siblings)
                if (g.name == part && (g.activeInHierarchy || inactiveToo)) found.Add(g);
            if (n < 0) return found;
            return n < found.Count ? new List<GameObject> { found[n] } : new List<GameObject>();
        }

        static GameObject Need(string path)
        {
            GameObject go = path.Length == 0 ? null : FindPath(path);
            if (go == null) Console.Out.WriteLine("[player] no active object at " + path);
            return go;
        }

        static object MakePointerEvent(GameObject target)
        {
            Type t = TypeFinder.Find("UnityEngine.EventSystems.PointerEventData");
            if (t == null) return null;
            object ev = null;
            foreach (ConstructorInfo c in t.GetConstructors())
            {
                ParameterInfo[] ps = c.GetParameters();
                // Unity builds PointerEventData with the EventSystem it belongs to, but here null
                // is passed for it. The event holds only the press, click and click-count members
                // set below; its other members keep their default values.
                if (ps.Length == 0) { ev = c.Invoke(null); break; }
                if (ps.Length == 1 && !ps[0].ParameterType.IsValueType) { ev = c.Invoke(new object[] { null }); break; }
            }
            if (ev == null) return null;
            SetMember(ev, "pointerPress", target);
            SetMember(ev, "rawPointerPress", target);
            SetMember(ev, "pointerClick", target);
            SetMember(ev, "clickCount", 1);
            return ev;
        }

        static void SetMember(object o, string name, object value)
        {
            try
            {
                PropertyInfo p = o.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
                if (p != null && p.CanWrite && p.PropertyType.IsInstanceOfType(value)) { p.SetValue(o, value); return; }
                FieldInfo f = o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public);
                if (f != null && f.FieldType.IsInstanceOfType(value)) f.SetValue(o, value);
            }
            catch (Exception) { }
        }

        // Calls handlerMethod on every component of go that implements the named interface (e.g. IPointerClickHandler).
        static void CallHandlers(GameObject go, string interfaceName, string method, object eventData)
        {
            foreach (Component c in go.GetComponents<Component>())
            {
                if (c == null || !go.activeInHierarchy) continue;
                Behaviour b = c as Behaviour;
                if (b != null && !b.enabled) continue;
                foreach (Type i in c.GetType().GetInterfaces())
                {
                    if (i.Name != interfaceName) continue;
                    MethodInfo m = i.GetMethod(method);
                    if (m == null) continue;
                    try { m.Invoke(c, m.GetParameters().Length == 1 ? new object[] { eventData } : null); }
                    catch (TargetInvocationException e) { UnityEngine.Debug.LogException(e.InnerException ?? e); }
                }
            }
        }

        public static void Click(GameObject go)
        {
            if (go == null) return;
            // Handlers are called straight on the named object, with no raycast from a pointer
            // position. An object covering it does not block the click, and only go's own
            // components receive it. Unity's event system sends the click to the first object its
            // raycast hits and passes it up to the nearest parent that handles it.
            CallHandlers(go, "IPointerClickHandler", "OnPointerClick", MakePointerEvent(go));
            if (go.activeInHierarchy) go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }

        // What a button wired in the editor does (scenes and prefabs are not here): calls the named method, with
        // the words given as its arguments, on the first script of the object that has it.
        public static void Send(GameObject go, string method, string[] words)
        {
            bool found = false;
            // The scripts of the object, then the object itself (a button wired to GameObject.SetActive).
            foreach (object c in new List<object>(go.GetComponents<Component>()) { go })
            {
                for (Type t = c.GetType(); t != null && !found; t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        ParameterInfo[] ps = m.GetParameters();
                        if (m.Name != method || ps.Length != words.Length) continue;
                        object[] args = new object[ps.Length];
                        // A GameObject argument is given by its path, as the object a button hands its listener.
                        for (int i = 0; i < ps.Length; i++)
                            args[i] = ps[i].ParameterType == typeof(GameObject) ? FindPath(words[i])
                                : Convert.ChangeType(words[i], ps[i].ParameterType, System.Globalization.CultureInfo.InvariantCulture);
                        // A persistent listener on a Unity button passes at most one argument.
                        // Here any number of words is matched to a method with that many
                        // parameters. The first match is the one called, searching each
                        // component's own type before its base types.
                        try { m.Invoke(c, args); }
                        catch (TargetInvocationException e) { UnityEngine.Debug.LogException(e.InnerException ?? e); }
                        found = true;
                        break;
                    }
                }
            }
            if (!found) Console.Out.WriteLine("[player] no method " + method + " with " + words.Length + " arguments on " + go.name);
        }

        public static void Drag(GameObject from, GameObject to)
        {
            object ev = MakePointerEvent(from);
            if (ev != null) SetMember(ev, "pointerDrag", from);
            // Down, begin-drag, drag, drop, end-drag and up all run inside one call and one frame,
            // with no pointer movement in between. In Unity these events arrive over several
            // frames as the pointer moves.
            CallHandlers(from, "IPointerDownHandler", "OnPointerDown", ev);
            from.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
            CallHandlers(from, "IBeginDragHandler", "OnBeginDrag", ev);
            CallHandlers(from, "IDragHandler", "OnDrag", ev);
            if (to.activeInHierarchy) to.SendMessage("OnMouseEnter", SendMessageOptions.DontRequireReceiver);
            CallHandlers(to, "IDropHandler", "OnDrop", ev);
            CallHandlers(from, "IEndDragHandler", "OnEndDrag", ev);
            CallHandlers(from, "IPointerUpHandler", "OnPointerUp", ev);
            if (from.activeInHierarchy) from.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
        }

        // Sets the text of the input component on go ("text" or "value" string property), then its end-edit/submit notification.
        public static void TypeText(GameObject go, string text)
        {
            Component target = null;
            PropertyInfo prop = null;
            foreach (Component c in go.GetComponents<Component>())
            {
                PropertyInfo p = StringProperty(c, "value") ?? StringProperty(c, "text");
                if (p == null) continue;
                bool input = c.GetType().Name.IndexOf("Input", StringComparison.OrdinalIgnoreCase) >= 0;
                if (target == null || input) { target = c; prop = p; }
                if (input) break;
            }
            if (target == null) { Console.Out.WriteLine("[player] no text input on " + go.name); return; }
            prop.SetValue(target, text);
            // A Unity InputField raises onEndEdit when editing ends and onSubmit only on submit.
            // Here the text is set at once, and only the first of these members that exists and
            // can be invoked is raised.
            foreach (string ev in new[] { "onEndEdit", "onSubmit", "onChange" })
                if (Notify(target, ev, text)) break;
        }

        static PropertyInfo StringProperty(object o, string name)
        {
            PropertyInfo p = o.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
            return p != null && p.PropertyType == typeof(string) && p.CanWrite && p.CanRead ? p : null;
        }

        static bool Notify(Component target, string member, string text)
        {
            object ev = null;
            FieldInfo f = target.GetType().GetField(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null) ev = f.GetValue(target);
            else
            {
                PropertyInfo p = target.GetType().GetProperty(member, BindingFlags.Instance | BindingFlags.Public);
                if (p != null) ev = p.GetValue(target);
            }
            if (ev == null) return false;
            try
            {
                Delegate d = ev as Delegate;
                if (d != null) { d.DynamicInvoke(d.Method.GetParameters().Length == 1 ? new object[] { text } : null); return true; }
                MethodInfo inv = ev.GetType().GetMethod("Invoke", new[] { typeof(string) });
                if (inv != null) { inv.Invoke(ev, new object[] { text }); return true; }
                inv = ev.GetType().GetMethod("Invoke", Type.EmptyTypes);
                if (inv != null) { inv.Invoke(ev, null); return true; }
                if (ev is IList)
                {
                    // NGUI-style list of delegates: EventDelegate.Execute(list).
                    Type ed = TypeFinder.Find("EventDelegate");
                    MethodInfo exec = ed == null ? null : ed.GetMethod("Execute", BindingFlags.Static | BindingFlags.Public, null, new[] { ev.GetType() }, null);
                    if (exec != null) { exec.Invoke(null, new[] { ev }); return true; }
                }
            }
            catch (TargetInvocationException e) { UnityEngine.Debug.LogException(e.InnerException ?? e); return true; }
            return false;
        }

        public static void Print(GameObject go, int depth)
        {
            if (!go.activeInHierarchy) return;
            StringBuilder sb = new StringBuilder();
            sb.Append(' ', depth * 2).Append(go.name);
            foreach (Component c in go.GetComponents<Component>())
            {
                if (c is Transform) continue;
                PropertyInfo p = c.GetType().GetProperty("text", BindingFlags.Instance | BindingFlags.Public);
                if (p == null || p.PropertyType != typeof(string) || !p.CanRead) continue;
                string v;
                try { v = (string)p.GetValue(c); } catch (Exception) { v = "?"; }
                sb.Append("  [").Append(c.GetType().Name).Append(" \"").Append((v ?? "").Replace("\n", "\\n")).Append("\"]");
            }
            Console.Out.WriteLine(sb.ToString());
            Transform t = go.transform;
            for (int i = 0; i < t.childCount; i++) Print(t.GetChild(i).gameObject, depth + 1);
        }
    }
}
