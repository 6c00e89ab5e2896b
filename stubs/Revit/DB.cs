// Stand-in for the host's database API (Revit): a document that holds the elements put in it,
// element ids, categories and the few geometry and family types the add-in reads. Not the host.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId : IEquatable<ElementId>
    {
        public ElementId(long value) { Value = value; }

        public long Value { get; }

        public bool Equals(ElementId other) => other is not null && other.Value == Value;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => Value.GetHashCode();
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);
        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
    }

    public class Category
    {
        /// <summary>
        /// The host's Category has no public constructor; here a category is built straight from an
        /// id and a name.
        /// </summary>
        public Category(long id, string name)
        {
            Id = new ElementId(id);
            Name = name;
        }

        public ElementId Id { get; }
        public string Name { get; }
    }

    public class Element
    {
        public ElementId Id { get; internal set; }
        public Document Document { get; internal set; }
        /// <summary>
        /// Settable here, whereas the host's Element.Category is read-only.
        /// </summary>
        public Category Category { get; set; }
        public virtual string Name { get; set; }
    }

    /// <summary>
    /// Holds the elements added to it and gives each a new id.
    /// </summary>
    public class Document
    {
        private readonly List<Element> _elements = new List<Element>();
        private long _nextId = 1000;

        public string Title { get; set; } = "Project";

        public IEnumerable<Element> Elements => _elements;

        /// <summary>
        /// The host has no such Add, since it makes elements through its own creation calls. Here
        /// any element goes in at once, without a transaction, and gets the next id counting up
        /// from 1000.
        /// </summary>
        public T Add<T>(T element) where T : Element
        {
            element.Id = new ElementId(_nextId++);
            element.Document = this;
            _elements.Add(element);
            return element;
        }

        public Element GetElement(ElementId id) => _elements.FirstOrDefault(e => e.Id == id);
    }

    public class ElementSet : List<Element>
    {
    }

    public class XYZ
    {
        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public bool IsAlmostEqualTo(XYZ other) =>
            Math.Abs(X - other.X) < 1e-9 && Math.Abs(Y - other.Y) < 1e-9 && Math.Abs(Z - other.Z) < 1e-9;

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
    }

    public abstract class Curve
    {
        public abstract XYZ GetEndPoint(int index);
    }

    public class Line : Curve
    {
        private readonly XYZ[] _ends;

        private Line(XYZ start, XYZ end) { _ends = new[] { start, end }; }

        public static Line CreateBound(XYZ start, XYZ end) => new Line(start, end);

        public override XYZ GetEndPoint(int index) => _ends[index];
    }

    public class Family : Element
    {
    }

    public class FamilySymbol : Element
    {
        public Family Family { get; set; }
    }

    public class FamilyInstance : Element
    {
        public FamilySymbol Symbol { get; set; }
        public Element Host { get; set; }
    }

    public class Wall : Element
    {
    }

    /// <summary>
    /// A view's name is unique in its document, as in the host: the setter refuses a taken name.
    /// </summary>
    public class View : Element
    {
        private string _name;

        public override string Name
        {
            get => _name;
            set
            {
                if (Document != null && Document.Elements.OfType<View>().Any(v => v != this && v.Name == value))
                    throw new ArgumentException("The name is already in use by another view.");
                _name = value;
            }
        }
    }

    public class Dimension : Element
    {
    }

    public class IndependentTag : Element
    {
    }
}
