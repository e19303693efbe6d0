// The start: builds the scenes, loads Scene01, then reads one command a line from standard input
// (click, key, wait, show, load) until its end or until the game quits.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Public members declared by these engine types are skipped by Show, so a component listing
    /// shows only the script's own fields and properties, not inherited ones such as name or
    /// enabled.
    /// </summary>
    static readonly Type[] EngineBases = { typeof(UnityEngine.Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("Scene01");
        // Runs one frame, whose last step builds a requested scene and gives its behaviours Awake
        // and Start, before the first command is read.
        Engine.Frame();
        string line;
        // The loop ends when input runs out, because ReadLine gives null, or once a script has
        // called Application.Quit, which sets Engine.Quit.
        while (!Engine.Quit && (line = Console.ReadLine()) != null)
        {
            // Runs of spaces give no empty words. A blank line gives zero words and is skipped.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 0) Do(words);
        }
    }

    static void Do(string[] words)
    {
        // Joining the word count to the command lets one switch check both name and arity. For
        // example, "show" becomes "show/1" and "show player" becomes "show/2". Any other count
        // falls to the usage message.
        string command = words[0] + "/" + words.Length;
        float seconds = 0;
        // The seconds are always the last word. They are parsed before the switch with the
        // invariant culture, so "0.5" means half a second whatever the machine's locale.
        if ((command == "wait/2" || command == "key/3")
            && !float.TryParse(words[^1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            Console.WriteLine("not a number of seconds: " + words[^1]);
            return;
        }
        switch (command)
        {
            case "click/3":
                Click(words[1], words[2]);
                break;
            case "key/3":
                // Enum.TryParse also accepts numeric text such as "99", which yields an undefined
                // KeyCode, so IsDefined is checked as well.
                if (!Enum.TryParse(words[1], out KeyCode key) || !Enum.IsDefined(key))
                {
                    Console.WriteLine("no key " + words[1]);
                    return;
                }
                // The key stays held for the whole run. GetKeyDown is true only on its first
                // frame, and GetKey is true until Release. "key RightArrow 0.5" holds it for 25
                // frames of 0.02 s.
                Engine.Hold(key);
                Engine.Run(seconds);
                Engine.Release(key);
                break;
            case "wait/2":
                Engine.Run(seconds);
                break;
            case "show/1":
                foreach (GameObject go in Engine.Objects)
                    Console.WriteLine(go.name + (go.activeInHierarchy ? " (active)" : " (inactive)"));
                break;
            case "show/2":
                Show(words[1]);
                break;
            case "load/2":
                // Checked first because Frame looks the scene up by name and would fail on an
                // unknown one.
                if (!Engine.HasScene(words[1]))
                {
                    Console.WriteLine("no scene " + words[1]);
                    return;
                }
                SceneManager.LoadScene(words[1]);
                Engine.Frame();
                break;
            default:
                Console.WriteLine("commands: click OBJECT METHOD | key KEYCODE SECONDS | wait SECONDS | show [OBJECT] | load SCENE");
                break;
        }
    }

    /// <summary>A tap on a UI button: calls the public no-argument method of a component of the active object.</summary>
    static void Click(string name, string method)
    {
        // Only an active object can be clicked. When several share the name, the first active one
        // in scene order is used.
        GameObject target = Engine.Objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        if (target == null)
        {
            // Tells apart a name that exists only on inactive objects from one that does not exist
            // at all.
            Console.WriteLine(Engine.Objects.Any(go => go.name == name) ? name + " is not active" : "no object " + name);
            return;
        }
        foreach (Component component in target.GetComponents<Component>())
        {
            // Type.EmptyTypes limits the search to public overloads with no parameters. Components
            // are tried in order, and only the first that has the method is called.
            MethodInfo handler = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes);
            if (handler == null) continue;
            try
            {
                handler.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                // An exception thrown by the handler is logged, and the frame below still runs.
                Debug.LogException(e.InnerException);
            }
            // One frame after the call lets behaviours created or activated by the handler get
            // Start, and lets Update react.
            Engine.Frame();
            return;
        }
        Console.WriteLine("no method " + method + " on " + name);
    }

    static void Show(string name)
    {
        // Every object with the name is listed, active or not, so duplicates each get their own
        // block.
        GameObject[] found = Engine.Objects.Where(go => go.name == name).ToArray();
        if (found.Length == 0) Console.WriteLine("no object " + name);
        foreach (GameObject go in found)
        {
            Transform at = go.transform;
            Console.WriteLine(name + ": active " + go.activeInHierarchy + ", position " + at.position + ", scale " + at.localScale + ", angles " + at.eulerAngles);
            // Transform is left out because its position, scale and angles were just printed.
            foreach (Component component in go.GetComponents<Component>().Where(c => !(c is Transform)))
            {
                foreach (MemberInfo member in component.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public))
                {
                    // A member other than a field or an unindexed property becomes (void, null),
                    // and Describe then gives null, so methods, events and indexers are not
                    // printed.
                    if (EngineBases.Contains(member.DeclaringType)) continue;
                    (Type type, object value) = member switch
                    {
                        FieldInfo field => (field.FieldType, field.GetValue(component)),
                        PropertyInfo property when property.GetIndexParameters().Length == 0 => (property.PropertyType, property.GetValue(component)),
                        _ => (typeof(void), null)
                    };
                    string text = Describe(value, type);
                    if (text != null) Console.WriteLine(name + "." + component.GetType().Name + "." + member.Name + " = " + text);
                }
            }
        }
    }

    /// <summary>Numbers, bools, strings, vectors and enums as they are; engine objects by name; null for other types.</summary>
    static string Describe(object value, Type type)
    {
        // An engine-typed member prints the referenced object's name, or "null" when it is unset.
        if (typeof(UnityEngine.Object).IsAssignableFrom(type)) return value == null ? "null" : ((UnityEngine.Object)value).name;
        if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(Vector2) || type == typeof(Vector3))
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "null";
        return null;
    }
}
