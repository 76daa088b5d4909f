// Build aid for the Excel stand-in (see ExcelMailerRef.csproj): in these three namespaces the
// interop declarations' [TypeIdentifier] binds to this plain attribute instead of the one that
// makes the compiler hide them.
namespace Microsoft.Office.Interop.Excel
{
    class TypeIdentifierAttribute : System.Attribute
    {
        public TypeIdentifierAttribute() { }
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }
}

namespace Microsoft.Office.Core
{
    class TypeIdentifierAttribute : Microsoft.Office.Interop.Excel.TypeIdentifierAttribute
    {
        public TypeIdentifierAttribute() { }
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }
}

namespace Extensibility
{
    class TypeIdentifierAttribute : Microsoft.Office.Interop.Excel.TypeIdentifierAttribute
    {
        public TypeIdentifierAttribute() { }
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }
}
