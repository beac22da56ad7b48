// Stand-in for Autodesk's Revit API (RevitAPI.dll): transactions, the element collector, exceptions
// and the application. Not the real API. A transaction or group that is rolled back, or disposed
// without being committed, restores the model as it was when it started.
namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Transactions and groups here copy the whole model when they start. They put that copy back
    /// on rollback, or when disposed while still started. A document allows one open Transaction at
    /// a time, counted in Document.OpenTransactions; groups are not counted.
    /// </summary>
    public enum TransactionStatus { Uninitialized, Started, RolledBack, Committed, Pending, Error, Proceed }

    public abstract partial class UndoScope : IDisposable
    {
        private string? _snapshot;
        protected UndoScope(Document document, string name) { Document = document; Name = name; }
        public Document Document { get; }
        public string Name { get; }
        public TransactionStatus Status { get; private set; } = TransactionStatus.Uninitialized;

        protected void Begin()
        {
            if (Status == TransactionStatus.Started) throw new Autodesk.Revit.Exceptions.InvalidOperationException("Already started.");
            _snapshot = Document.Snapshot();
            Status = TransactionStatus.Started;
        }

        protected TransactionStatus End(bool commit)
        {
            if (Status != TransactionStatus.Started) throw new Autodesk.Revit.Exceptions.InvalidOperationException("Not started.");
            if (!commit) Document.Restore(_snapshot!);
            _snapshot = null;
            return Status = commit ? TransactionStatus.Committed : TransactionStatus.RolledBack;
        }

        public virtual void Dispose()
        {
            if (Status == TransactionStatus.Started) End(false);
        }
    }

    public partial class Transaction : UndoScope
    {
        public Transaction(Document document) : this(document, "") { }
        public Transaction(Document document, string name) : base(document, name) { }

        public TransactionStatus Start()
        {
            if (Document.OpenTransactions > 0)
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("A transaction is already open.");
            Begin();
            Document.OpenTransactions++;
            return Status;
        }

        public TransactionStatus Commit() { Document.OpenTransactions--; return End(true); }
        public TransactionStatus RollBack() { Document.OpenTransactions--; return End(false); }

        public override void Dispose()
        {
            if (Status == TransactionStatus.Started) RollBack();
        }
    }

    public partial class TransactionGroup : UndoScope
    {
        public TransactionGroup(Document document) : this(document, "") { }
        public TransactionGroup(Document document, string name) : base(document, name) { }

        public TransactionStatus Start() { Begin(); return Status; }
        public TransactionStatus Commit() => End(true);
        /// <summary>
        /// Assimilate here is the same as Commit; in Revit it merges the group's transactions into
        /// one undo step.
        /// </summary>
        public TransactionStatus Assimilate() => Commit();
        public TransactionStatus RollBack() => End(false);

        public override void Dispose()
        {
            if (Status == TransactionStatus.Started) RollBack();
        }
    }

    /// <summary>Filters the model's elements; it is enumerated lazily and can be narrowed again.</summary>
    public partial class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _elements;

        /// <summary>
        /// Enumerating a collector with no filter applied works in this stub, while Revit throws an
        /// InvalidOperationException for it.
        /// </summary>
        public FilteredElementCollector(Document document) => _elements = document.AllElements.ToList();

        /// <summary>A view's elements: those owned by the view, and model elements it shows.</summary>
        public FilteredElementCollector(Document document, ElementId viewId)
        {
            var view = document.GetElement(viewId) as View ?? throw new Autodesk.Revit.Exceptions.ArgumentException("The id is not a view.");
            _elements = document.AllElements.Where(view.Shows).ToList();
        }

        public FilteredElementCollector(Document document, ICollection<ElementId> ids)
            => _elements = ids.Select(document.GetElement).Where(e => e != null).Cast<Element>().ToList();

        private FilteredElementCollector Narrow(Func<Element, bool> keep) { _elements = _elements.Where(keep); return this; }

        public FilteredElementCollector OfClass(Type type) => Narrow(type.IsInstanceOfType);
        public FilteredElementCollector OfCategory(BuiltInCategory category) => Narrow(e => e.Category?.BuiltInCategory == category);
        public FilteredElementCollector WhereElementIsNotElementType() => Narrow(e => e is not ElementType);
        public FilteredElementCollector WhereElementIsElementType() => Narrow(e => e is ElementType);
        public IList<Element> ToElements() => _elements.ToList();
        public IEnumerator<Element> GetEnumerator() => _elements.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class ElementSet : IEnumerable<Element>
    {
        private readonly List<Element> _items = new();
        public IEnumerator<Element> GetEnumerator() => _items.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Autodesk.Revit.Exceptions
{
    public class ApplicationException : System.Exception { public ApplicationException(string message) : base(message) { } }
    public class ArgumentException : System.ArgumentException { public ArgumentException(string message) : base(message) { } }
    public class InvalidOperationException : System.InvalidOperationException { public InvalidOperationException(string message) : base(message) { } }
    public class ModificationOutsideTransactionException : InvalidOperationException { public ModificationOutsideTransactionException(string message) : base(message) { } }
    public class OperationCanceledException : ApplicationException { public OperationCanceledException(string message) : base(message) { } }
    public class FileNotFoundException : ApplicationException { public FileNotFoundException(string message) : base(message) { } }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType { NonStructural, Beam, Brace, Column, Footing, UnknownFraming }
}

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual, ReadOnly }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode) => Mode = mode;
        public TransactionMode Mode { get; }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    using Autodesk.Revit.DB;

    /// <summary>The host application: opens model files written by Document.SaveAs.</summary>
    public partial class Application
    {
        /// <summary>
        /// Settable here with a fixed default; in Revit VersionNumber is read-only.
        /// </summary>
        public string VersionNumber { get; set; } = "2025";

        public Document OpenDocumentFile(string path)
        {
            if (!File.Exists(path)) throw new Autodesk.Revit.Exceptions.FileNotFoundException("The model file does not exist: " + path);
            return ModelFile.Open(this, path);
        }
    }
}
