/*
 * Stand-in for the CAD host's Runtime, Geometry and Colors namespaces: command attributes, runtime
 * classes, points and colours, only the members the plug-in calls.
 */
using System;

namespace Autodesk.AutoCAD.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class CommandClassAttribute : Attribute
    {
        public Type Type { get; }
        public CommandClassAttribute(Type type) { Type = type; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class CommandMethodAttribute : Attribute
    {
        public string GlobalName { get; }
        public CommandMethodAttribute(string name) { GlobalName = name; }
    }

    public class RXClass
    {
        internal readonly Type type;
        internal RXClass(Type type) { this.type = type; }
        public bool IsDerivedFrom(RXClass other) { return other.type.IsAssignableFrom(type); }
    }

    public static class RXObject
    {
        public static RXClass GetClass(Type type) { return new RXClass(type); }
    }
}

namespace Autodesk.AutoCAD.Geometry
{
    public struct Point3d
    {
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double DistanceTo(Point3d p) { return Math.Sqrt((X - p.X) * (X - p.X) + (Y - p.Y) * (Y - p.Y) + (Z - p.Z) * (Z - p.Z)); }
        public override string ToString() { return "(" + X + "," + Y + "," + Z + ")"; }
    }
}

namespace Autodesk.AutoCAD.Colors
{
    public enum ColorMethod { ByBlock = 0xC0, ByLayer = 0xC1, ByAci = 0xC3 }

    public class Color
    {
        public ColorMethod ColorMethod { get; private set; }
        public short ColorIndex { get; private set; }
        /// <summary>
        /// ColorIndex stays 0 for every method in this stub, while AutoCAD gives 256 for ByLayer.
        /// </summary>
        public static Color FromColorMethod(ColorMethod method) { return new Color { ColorMethod = method }; }
        public static Color FromColorIndex(ColorMethod method, short index) { return new Color { ColorMethod = method, ColorIndex = index }; }
    }
}
