// Stand-in for Unity's immediate-mode GUI: each OnGUI pass records what it draws, in order, for the
// console player to print; a click on control k makes that control's call return true in the next pass.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A control recorded in a GUI pass: buttons and toggles are numbered, labels and text areas not.</summary>
    public class Control
    {
        public int number = -1;
        public string kind, text, style;
        public bool on, enabled;
        internal int line;

        public override string ToString()
        {
            var shown = text == "" ? "<" + style + ">" : kind == "toggle" ? text + " <" + style + ">" : text;
            var state = kind == "toggle" ? (on ? "[x] " : "[ ] ") + shown : shown;
            return (number >= 0 ? "[" + number + "] " : kind + ": ") + state + (enabled ? "" : " (disabled)");
        }
    }

    public static class GUI
    {
        public static GUISkin skin;
        public static bool enabled = true;
        public static Color color = new Color(1, 1, 1, 1);
        public static int depth;
        public static Matrix4x4 matrix = Matrix4x4.identity;

        internal static readonly Stack<Rect> areas = new Stack<Rect>();
        internal static int line, lines, numbered;

        /// <summary>
        /// Both Button overloads and Toggle ignore position. Unity tests the mouse against the
        /// rectangle, but here a click picks a control by number, and the call returns true in the
        /// following OnGUI pass.
        /// </summary>
        public static bool Button(Rect position, string text) => Record("button", text, null, false);

        public static bool Button(Rect position, string text, GUIStyle style) => Record("button", text, style, false);

        public static bool Toggle(Rect position, bool value, string text, GUIStyle style) => Record("toggle", text, style, value) != value;

        /// <summary>
        /// Returns the text unchanged, unlike Unity, where the user's typing edits it.
        /// </summary>
        public static string TextArea(Rect position, string text)
        {
            Record("textarea", text, null, false);
            return text;
        }

        /// <summary>
        /// Reports the visible rectangle, clipped to the enclosing area; under a matrix that
        /// RotateAroundPivot made, the texture is a line, reported by its two end points.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image)
        {
            var area = areas.Count > 0 ? areas.Peek() : new Rect(0, 0, Screen.width, Screen.height);
            var x = position.x + area.x;
            var y = position.y + area.y;
            if (matrix.rotated)
            {
                var a = matrix.MultiplyPoint(new Vector3(x, y + position.height / 2, 0));
                var b = matrix.MultiplyPoint(new Vector3(x + position.width, y + position.height / 2, 0));
                Player.drawing.Add(System.FormattableString.Invariant($"line {a.x:0},{a.y:0} to {b.x:0},{b.y:0} width {position.height:0} {color}"));
                return;
            }
            var left = System.Math.Max(x, area.x);
            var top = System.Math.Max(y, area.y);
            var right = System.Math.Min(x + position.width, area.x + area.width);
            var bottom = System.Math.Min(y + position.height, area.y + area.height);
            Player.drawing.Add(System.FormattableString.Invariant(
                $"texture {image.name} at {left:0},{top:0} size {System.Math.Max(0, right - left):0}x{System.Math.Max(0, bottom - top):0}"));
        }

        internal static bool Record(string kind, string text, GUIStyle style, bool on)
        {
            var control = new Control { kind = kind, text = text, style = style?.name, on = on, enabled = enabled, line = line };
            Player.recording.Add(control);
            if (kind == "label" || kind == "textarea")
                return false;
            control.number = numbered++;
            if (!enabled || control.number != Player.pendingClick)
                return false;
            Player.pendingClick = -1;
            return true;
        }
    }

    public class GUILayoutOption { }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect)
        {
            var outer = GUI.areas.Count > 0 ? GUI.areas.Peek() : new Rect(0, 0, 0, 0);
            GUI.areas.Push(new Rect(outer.x + screenRect.x, outer.y + screenRect.y, screenRect.width, screenRect.height));
        }

        public static void EndArea() => GUI.areas.Pop();

        public static void BeginVertical(params GUILayoutOption[] options) { }

        public static void EndVertical() { }

        /// <summary>The controls of one horizontal group print on one line.</summary>
        public static void BeginHorizontal(params GUILayoutOption[] options) => GUI.line = ++GUI.lines;

        public static void EndHorizontal() => GUI.line = 0;

        public static void FlexibleSpace() { }

        public static bool Button(Texture image, params GUILayoutOption[] options) => GUI.Record("button", image.name, null, false);

        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Record("button", text, style, false);

        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Record("label", text, style, false);

        /// <summary>
        /// Width and Height ignore the size and return an empty option, unlike Unity, where the
        /// option fixes the control's width or height; BeginVertical and FlexibleSpace likewise lay
        /// nothing out.
        /// </summary>
        public static GUILayoutOption Width(float width) => new GUILayoutOption();

        public static GUILayoutOption Height(float height) => new GUILayoutOption();
    }

    public static class GUIUtility
    {
        /// <summary>Turns the GUI matrix by angle degrees about the pivot.</summary>
        public static void RotateAroundPivot(float angle, Vector2 pivot)
        {
            var radians = angle / Mathf.Rad2Deg;
            var cos = (float)System.Math.Cos(radians);
            var sin = (float)System.Math.Sin(radians);
            var turn = new Matrix4x4 { rotated = true, m00 = cos, m01 = -sin, m10 = sin, m11 = cos, m03 = pivot.x - cos * pivot.x + sin * pivot.y, m13 = pivot.y - sin * pivot.x - cos * pivot.y };
            GUI.matrix = turn * GUI.matrix;
        }
    }
}
