// STAND-IN for Microsoft.Office.Interop.Excel (Excel is a host program): being written.
namespace Microsoft.Office.Interop.Excel
{
    public class Application { }
    public class Workbook { }
    public class Worksheet { }
}
