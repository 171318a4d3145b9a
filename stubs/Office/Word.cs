// Stand-in for Microsoft.Office.Interop.Word, written from the callers in this repo (001_Cthuvien/src/lenh.cs and
// ReportHelper.cs keep a field of type Word.Application and call none of its members). There is no Word here.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>The Word program object; nothing in the repo calls into it.</summary>
    public class Application { }
}
