// Stand-in for Office's shared type library (Microsoft.Office.Core): the ribbon interfaces that
// the add-in uses. Office is not on this machine; stubs/OfficeHost plays its part.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// Implementada pelo add-in que entrega ao Office o XML do seu ribbon
    /// </summary>
    [ComVisible(true)]
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    /// <summary>
    /// Ribbon entregue ao callback onLoad
    /// </summary>
    public interface IRibbonUI
    {
    }

    /// <summary>
    /// Controle para o qual um callback é chamado
    /// </summary>
    public interface IRibbonControl
    {
        string Id { get; }
    }
}
